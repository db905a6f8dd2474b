using System.Windows.Forms;

namespace VGX_LOADER
{
    /// <summary>ブロック設定 データグリッドビュー クラス</summary>
    public class BlockSetConditionDataGridView : BlockSetDataGridView<BlockSetConditionItem>
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BlockSetConditionDataGridView()
        {
        }
    }
}
