/*
 * Print layout pieces of the function-code window (FuncCodeForm.Print.cs / .Filter.cs): one printed line's
 * texts, the state of the page-by-page drawing, and each column's alignment.
 */
namespace VGX_LOADER
{
    /// <summary>
    /// 印刷する 1 行分の項目
    /// </summary>
    public class PrintItem
    {
        /// <summary>項目ごとの文字列</summary>
        public string[] _text;

        public PrintItem(int count)
        {
            _text = new string[count];
        }
    }

    /// <summary>
    /// 印刷の描画状態
    /// </summary>
    public enum PrintStatus
    {
        HeaderDrawing,          // ヘッダー
        DataHeaderDrawing,      // データ項目
        DataDrawing,            // データ
        CommentDrawing,         // コメント
        NoDrawing,              // 印刷終了
    }

    /// <summary>
    /// 項目の配置
    /// </summary>
    public enum Alignment
    {
        Left,
        Right,
    }
}
