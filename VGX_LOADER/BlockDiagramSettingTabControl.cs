using System.Windows.Forms;

using VGX_LOADER.Properties;


namespace VGX_LOADER
{
    /// <summary>
    /// シーケンスブロック線図機能の搭載画面設定画面のカスタムタブページ郡クラス
    /// </summary>
    /// 
    /// <remarks>
    /// 搭載画面設定のカスタムタブページのリストを保持します
    /// </remarks>
    public class BlockDiagramSettingTabControl 
        : BlockDiagramTabControlBase<BlockDiagramSettingTabPage>
    {
        #region コンストラクタ

        /// <summary>
        /// 搭載画面設定カスタムタブページ郡のインスタンス化
        /// </summary>
        /// 
        /// <remarks>
        /// 搭載画面設定カスタムタブページ郡のインスタンスを生成します
        /// </remarks>
        public BlockDiagramSettingTabControl()
        {
        }

        #endregion

        #region CustomTab生成

        /// <summary>
        /// シーケンスブロック線図タブページを生成する関数
        /// </summary>
        /// 
        /// <param name="nTab">
        /// タブ番号
        /// </param>
        /// 
        /// <returns>
        /// 搭載画面設定タブページクラスのインスタンス
        /// </returns>
        /// 
        /// <remarks>
        /// シーケンスブロック線図タブページを生成します
        /// </remarks>
        override protected BlockDiagramSettingTabPage createTabPage(int nTab)
        {
            return new BlockDiagramSettingTabPage(nTab, MonitorInfo, SetInfo);
        }

        #endregion
    }
}
