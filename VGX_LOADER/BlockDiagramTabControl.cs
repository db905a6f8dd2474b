/*
 * Fills the generic tab-control base with BlockDiagramTabPage pages, each built from its tab
 * number plus the control's shared MonitorInfo and SetInfo, and rebuilds all of them on request.
 */
using System.Windows.Forms;


namespace VGX_LOADER
{
    /// <summary>
    /// シーケンスブロック線図画面のカスタムタブページ郡クラス
    /// </summary>
    /// 
    /// <remarks>
    /// ブロック線図画面（BlockDiagramForm）のモニタ用タブページのリストを保持します
    /// </remarks>
    public class BlockDiagramTabControl
        : BlockDiagramTabControlBase<BlockDiagramTabPage>
    {
        /// <summary>
        /// シーケンスブロック線図タブページを生成する関数
        /// </summary>
        override protected BlockDiagramTabPage createTabPage(int nTab)
        {
            return new BlockDiagramTabPage(nTab, MonitorInfo, SetInfo);
        }

        /// <summary>
        /// 全タブページの表示を設定内容に合わせて作り直す関数
        /// </summary>
        public void updateLayout()
        {
            foreach (BlockDiagramTabPage oPage in getCustomPageList())
            {
                // Each page clears its readouts and condition grid and places them again.
                oPage.updateLayout();
            }
        }
    }
}
