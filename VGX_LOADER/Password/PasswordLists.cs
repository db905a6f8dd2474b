/*
 * The two seed-indexed lists of ExecuteCounter. They hold nothing of their own; ExecuteCounter
 * fills them.
 */
namespace VGX_LOADER.Password
{
    /// <summary>
    /// カウンタ管理位置リスト
    /// </summary>
    public class PositionList : IndexDivideList<int[]>
    {
        // 未登録の時は先頭からの並び (ExecuteCounter.GetPosition)
        public override int[] DefaultValue
        {
            get { return new int[] { 0, 1, 2, 3 }; }
        }

        /// <summary>
        /// シードで選んだ並びを開始位置 nStartPos からの位置にして返す
        /// </summary>
        public int[] GetValue(int nSeed, int nStartPos)
        {
            int[] aiPositions = (int[])GetValue(nSeed).Clone();
            for (int i = 0; i < aiPositions.Length; i++)
            {
                aiPositions[i] += nStartPos;
            }
            return aiPositions;
        }
    }

    /// <summary>
    /// XOR使用情報リスト
    /// </summary>
    public class XorStringList : IndexDivideList<string>
    {
        // 未登録の時はXORしない (ExecuteCounter.GetXorData)
        public override string DefaultValue
        {
            get { return string.Empty; }
        }
    }
}
