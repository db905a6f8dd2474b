/*
 * Serves as the common base for the user controls placed on the tab pages of the block diagram
 * settings dialog. The constructor stores a tab index with the monitor-info and settings-info
 * objects, and the properties hand them to derived pages. SetTab and DisplayTabName use the index
 * to look up this tab's entry in the settings object. The tab caption is read and written through
 * the TabPage that holds the control at that moment. Derived pages override the three virtual
 * hooks for validation, data refresh and enable/disable control.
 */
using System;
using System.Windows.Forms;

namespace VGX_LOADER
{
    /// <summary>
    /// ブロック線図設定ダイアログのTabPage用UserControlの基底クラス
    /// </summary>
    public class BlockDiagramTabPageBase : UserControl
    {
        #region フィールド
        /// <summary>
        /// ブロック線図タブ ページ インデックス
        /// </summary>
        private int m_nTabPageIndex;

        /// <summary>
        /// モニタ情報への参照
        /// </summary>
        private BlockMonitorInfo m_oMonitorInfoRef;

        /// <summary>
        /// 設定情報への参照
        /// </summary>
        private BlockSetInfo m_oSetInfoRef;
        #endregion

        #region コンストラクタとデストラクタ
        /// <summary>
        /// デフォルトコンストラクタをprivateにして、
        /// 呼び出せないようにしておく
        /// </summary>
        private BlockDiagramTabPageBase()
        {
        }
        /// <summary>
        /// コンストラクタ
        /// TabPageIndexとモニタ情報と設定情報への参照を受け取る
        /// </summary>
        /// <param name="nTab">TabPageIndex</param>
        /// <param name="oMonitorInfo">モニタ情報</param>
        /// <param name="oSetInfo">設定情報</param>
        public BlockDiagramTabPageBase(int nTab, BlockMonitorInfo oMonitorInfo, BlockSetInfo oSetInfo)
            : this()
        {
            // The index is not changed after construction. It is the key that SetTab and
            // DisplayTabName both pass to the settings object.
            this.m_nTabPageIndex = nTab;
            // Both references are stored as given, without a null check. Only SetTab guards
            // against a missing settings object.
            this.m_oMonitorInfoRef = oMonitorInfo;
            this.m_oSetInfoRef = oSetInfo;
        }
        #endregion

        #region パブリックプロパティ
        /// <summary>
        /// TabPage取得プロパティ
        /// </summary>
        public TabPage ParentTabPage
        {
            get
            {
                // The parent is looked up again on every access, not cached, so the result follows
                // the control if it is moved to another TabPage.
                TabPage oTabPage = BlockDiagramFunc.OtherFunc.findParentControl<TabPage>(this);
                return oTabPage;
            }
        }
        /// <summary>
        /// タブ名
        /// </summary>
        public String TabName
        {
            get
            {
                TabPage oTabPage = this.ParentTabPage;
                // When the control is not hosted in a TabPage there is no caption to read, so
                // callers get an empty string rather than null.
                if (oTabPage == null)
                {
                    return string.Empty;
                }
                return oTabPage.Text;
            }
            set
            {
                TabPage oTabPage = this.ParentTabPage;
                // Setting a name while not hosted does nothing, and the value is not kept for
                // later.
                if (oTabPage != null)
                {
                    oTabPage.Text = value;
                }
            }
        }
        /// <summary>
        /// 表示用タブ名
        /// </summary>
        public String DisplayTabName
        {
            get
            {
                // Unlike TabName, this text comes from the settings object for this page's index,
                // not from the caption shown on the tab.
                return this.m_oSetInfoRef.getDisplayTabName(this.m_nTabPageIndex);
            }
        }
        /// <summary>
        /// ブロック線図タブ ページ インデックスプロパティ
        /// </summary>
        public int TabPageIndex
        {
            get
            {
                return this.m_nTabPageIndex;
            }
        }
        /// <summary>
        /// モニタ情報プロパティ
        /// </summary>
        public BlockMonitorInfo MonitorInfo
        {
            get
            {
                return this.m_oMonitorInfoRef;
            }
        }
        /// <summary>
        /// 設定情報プロパティ
        /// </summary>
        public BlockSetInfo SetInfo
        {
            get
            {
                return this.m_oSetInfoRef;
            }
        }
        /// <summary>
        /// 設定当後情報プロパティ
        /// </summary>
        public BlockSetTab SetTab
        {
            get
            {
                // Returns null when no settings object was supplied; otherwise it returns the
                // settings entry at this page's index.
                if (this.m_oSetInfoRef != null)
                {
                    return this.m_oSetInfoRef[this.m_nTabPageIndex];
                }
                return null;
            }
        }
        #endregion

        #region Baseのpublicメソッドをオーバーライドしたpublicメソッド
        /// <summary>
        /// 入力値チェックと設定値の取込を行う
        /// </summary>
        /// <returns>正常[true]/異常[false]</returns>
        public virtual bool saveAndValidate()
        {
            // The default accepts everything, so a page without inputs passes validation. An
            // override returns false to report invalid input.
            return true;
        }
        /// <summary>
        /// 画面表示更新
        /// </summary>
        public virtual void updateData()
        {
            // No Operation
            return;
        }
        /// <summary>
        /// 画面表示制御更新
        /// </summary>
        public virtual void updateUIMask()
        {
            // No Operation
            return;
        }
        #endregion
    }
}
