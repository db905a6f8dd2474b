/*
 * A generic tab control that builds one tab per configured tab and hosts a custom page of type
 * TPage inside each. It keeps that page in TabPage.Tag, so every lookup (the indexer,
 * SelectedCustomPage and getCustomPageList) reads it back from there. createTabs stores the shared
 * monitor-info and setting-info references, rebuilds all tabs, and asks the derived class for each
 * page through createTabPage. saveAndValidate walks the pages in tab order and stops at the first
 * one that fails. Switching tabs refreshes the newly selected page's UI mask before the normal
 * SelectedIndexChanged event is raised.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace VGX_LOADER
{
    /// <summary>
    /// @brief      シーケンスブロック線図タブコントロールベースクラス
    /// </summary>
    /// 
    /// <remarks>
    /// シーケンスブロック線図のタブコントロール基底クラスです
    /// </remarks>
    public abstract class BlockDiagramTabControlBase<TPage>
        : TabControl
        where TPage : BlockDiagramTabPageBase
    {
        #region メンバー変数

        /// <summary>
        /// 監視内容保持クラス
        /// </summary>
        BlockMonitorInfo    m_oMonitorInfoRef       = null;

        /// <summary>
        /// 搭載画面設定保持クラス
        /// </summary>
        BlockSetInfo        m_oSetInfoRef           = null;

        #endregion

        #region TabPage生成

        /// <summary>
        /// シーケンスブロック線図タブページを生成する関数
        /// </summary>
        /// 
        /// <param name="nTab">
        /// タブ番号
        /// </param>
        /// 
        /// <returns>
        /// シーケンスブロック線図タブページクラスのインスタンス
        /// </returns>
        /// 
        /// <remarks>
        /// シーケンスブロック線図タブページを生成します
        /// </remarks>
        protected abstract TPage createTabPage(int nTab);

        #endregion

        #region プロパティ

        /// <summary>
        /// シーケンスブロック線図タブページを取得するプロパティ
        /// </summary>
        /// 
        /// <param name="nTab">
        /// タブ番号
        /// </param>
        /// 
        /// <returns>
        /// シーケンスブロック線図タブページクラスのインスタンス
        /// </returns>
        /// 
        /// <remarks>
        /// シーケンスブロック線図タブページを取得するプロパティです
        /// </remarks>
        public TPage this[int nTab]
        {
            get
            {
                // Out-of-range indexes yield null rather than an exception, and the 'as' cast also
                // yields null when the tab's Tag is not a TPage, so callers must check for null.
                if (nTab < 0 ||
                   nTab >= this.TabPages.Count) {
                    return null;
                }

                return this.TabPages[nTab].Tag as TPage;
            }
        }

        /// <summary>
        /// 選択されているシーケンスブロック線図タブページを取得するプロパティ
        /// </summary>
        /// 
        /// <returns>
        /// <para>取得成功：選択されているシーケンスブロック線図タブページクラスのインスタンス</para>
        /// <para>取得失敗：null</para>
        /// </returns>
        /// 
        /// <remarks>
        /// 選択されているシーケンスブロック線図タブページを取得するプロパティです
        /// </remarks>
        public TPage SelectedCustomPage
        {
            get
            {
                // SelectedTab is null when the control has no tabs, for example after createTabs
                // runs with NumOfTab equal to 0.
                if (this.SelectedTab != null) {
                    return this.SelectedTab.Tag as TPage;
                }
                return null;
            }
        }

        /// <summary>
        /// 監視内容の保持クラスを取得するプロパティ
        /// </summary>
        /// 
        /// <returns>
        /// 監視内容の保持クラスのインスタンス
        /// </returns>
        /// 
        /// <remarks>
        /// 監視内容の保持クラスを取得するプロパティです
        /// </remarks>
        public BlockMonitorInfo MonitorInfo
        {
            get
            {
                return m_oMonitorInfoRef;
            }
        }

        /// <summary>
        /// 搭載画面設定の保持クラスを取得するプロパティ
        /// </summary>
        /// 
        /// <returns>
        /// 搭載画面設定の保持クラスのインスタンス
        /// </returns>
        /// 
        /// <remarks>
        /// 搭載画面設定の保持クラスを取得するプロパティです
        /// </remarks>
        public BlockSetInfo SetInfo
        {
            get
            {
                return m_oSetInfoRef;
            }
        }

        #endregion

        #region public関数

        /// <summary>
        /// シーケンスブロック線図タブページのリストを取得する関数
        /// </summary>
        /// 
        /// <returns>
        /// リストクラスのインスタンス
        /// </returns>
        /// 
        /// <remarks>
        /// シーケンスブロック線図タブページのリストを取得します
        /// </remarks>
        public SafetyList<TPage> getCustomPageList()
        {
            SafetyList<TPage> listRet = new SafetyList<TPage>();
            foreach (TabPage tabpage in this.TabPages) {
                // Tabs whose Tag is not a TPage are skipped, so the list can be shorter than
                // TabPages, but it keeps tab order.
                if (tabpage.Tag is TPage) {
                    listRet.Add(tabpage.Tag as TPage);
                }
            }

            return listRet;
        }

        /// <summary>
        /// シーケンスブロック線図タブページを生成する関数
        /// </summary>
        /// 
        /// <param name="oMonitorInfo">
        /// 監視内容の保持クラスのインスタンス
        /// </param>
        /// 
        /// <param name="oSetInfo">
        /// 搭載画面設定の保持クラスのインスタンス
        /// </param>
        /// 
        /// <remarks>
        /// シーケンスブロック線図タブページを生成します
        /// </remarks>
        public void createTabs(BlockMonitorInfo oMonitorInfo, 
                               BlockSetInfo oSetInfo)
        {
            // Both references are stored before the loop because createTabPage implementations
            // read MonitorInfo and SetInfo while each page is built.
            m_oMonitorInfoRef = oMonitorInfo;
            m_oSetInfoRef = oSetInfo;

            // Clearing first makes the index of each added tab equal nIdx, which the
            // TabPages[nIdx] lookups below rely on.
            this.TabPages.Clear();
            // NumOfTab from the monitor info sets the tab count, and each tab's caption comes from
            // the setting info for the same index.
            for (int nIdx = 0; nIdx < oMonitorInfo.NumOfTab; nIdx++) {

                this.TabPages.Add(oSetInfo.getDisplayTabName(nIdx));
                
                TPage page = createTabPage(nIdx);
                // Fill docking makes the custom page resize with its tab.
                page.Dock = DockStyle.Fill;
                this.TabPages[nIdx].Controls.Add(page);
                
                //TagにはCustomTabPageを入れて管理する
                this.TabPages[nIdx].Tag = page;
            }
        }

        /// <summary>
        /// カスタムタブページ内全コントロールの入力チェックを行い
        /// 入力内容を保存する関数
        /// </summary>
        /// 
        /// <returns>
        /// <para>入力チェック結果</para>
        /// <para>true：入力値に問題なし</para>
        /// <para>false：入力値に問題あり</para>
        /// </returns>
        /// 
        /// <remarks>
        /// カスタムタブページ内全コントロールの入力チェックを行い、入力内容を保存します。
        /// タブページ内の入力チェックエラーは先頭からひとつだけ通知ダイアログを表示します。
        /// </remarks>
        public bool saveAndValidate()
        {
            for (int nIdx = 0; nIdx < this.TabPages.Count; nIdx++) {

                // Tabs without a TPage in their Tag are skipped rather than counted as failures.
                if (this[nIdx] != null) {
                    TPage oPage = this[nIdx];

                    if (oPage.saveAndValidate() == false) {

                        // Selecting the failing tab brings it to the front and, through
                        // OnSelectedIndexChanged, refreshes its UI mask; tabs after it are not
                        // checked.
                        SelectedIndex = nIdx;
                        return false;
                    }
                }
            }

            return true;
        }

        #endregion

        #region protected関数

        /// <summary>
        /// SelectedIndexプロパティの値を変更した後に発生するイベントを発行する
        /// </summary>
        /// 
        /// <param name="e">
        /// イベントデータ格納クラスのインスタンス
        /// </param>
        /// 
        /// <remarks>
        /// SelectedIndexプロパティの値を変更した後に発生するイベントを発行します
        /// </remarks>
        protected override void  OnSelectedIndexChanged(EventArgs e)
        {
            // If no tab is selected, or the selected tab's Tag is not a TPage, the refresh is
            // skipped but the event is still raised.
            if(SelectedCustomPage != null)
            {
                TPage oPage = SelectedCustomPage;
                oPage.updateUIMask();
            }

 	        // The event is raised after updateUIMask, so SelectedIndexChanged handlers see the
 	        // page already refreshed.
 	        base.OnSelectedIndexChanged(e);
        }

        #endregion
    }
}
