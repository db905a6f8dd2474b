/*
 * Edits one block diagram setting, SetTab, which this page shares with its base class. updateData
 * loads the setting into the page: tab name, bitmap path, the all-select flag, and a block grid
 * and condition grid bound to SetTab's lists. saveAndValidate writes the name, path and flag back,
 * and user edits do the same. While updateData runs, m_bUpdateDataRunning stops the change
 * handlers from writing half-loaded values back. updateUIMask recomputes the Layout, Copy and
 * Paste buttons after every change. Copy and paste go through BlockDiagramGlobal's clipboard, and
 * the layout dialog works on SetTab and copies its result back on OK.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace VGX_LOADER
{
    /// <summary>
    /// ブロック線図設定（タブページ）
    /// </summary>
    public partial class BlockDiagramSettingTabPage : BlockDiagramTabPageBase
    {
        /// <summary>
        /// updateData 実行中か（実行中はイベント処理をスキップする）
        /// </summary>
        private bool m_bUpdateDataRunning = false;

        /// <summary>
        /// ブロック線図設定（タブページ）のコンストラクタ
        /// </summary>
        public BlockDiagramSettingTabPage(int nTab, BlockMonitorInfo oMonitorInfo, BlockSetInfo oSetInfo) : base(nTab, oMonitorInfo, oSetInfo)
        {
            // Must run first, because the labels below use their resource text as a format string
            // and put the monitor's MaxCount into its {0} placeholder.
            InitializeComponent();

            // 
            // 名称
            // 
            this.label_MaxBlockMonitor.Text = string.Format(this.label_MaxBlockMonitor.Text, MonitorInfo.BlockMonitor.MaxCount);
            this.label_MaxConditionMonitor.Text = string.Format(this.label_MaxConditionMonitor.Text, MonitorInfo.ConditionMonitor.MaxCount);

            // 
            // コンテキストメニュー
            // 
            this.contextMenuStrip_Block.createSetMenuItem(MonitorInfo, SetTab.BlockList, this.menuItem_Block_Regist, this.menuItem_Block_Regist_Click);
            // The designer never wires Click on either register item, so the register click
            // handlers below are reached only through the handler passed here.
            this.contextMenuStrip_Condition.createSetMenuItem(MonitorInfo, SetTab.ConditionList, this.menuItem_Condition_Regist, this.menuItem_Condition_Regist_Click);

            // 
            // イベント
            // 
            this.contextMenuStrip_Block.NeedEnabledItemMenu += new BlockSetBlockMenuStrip.NeedEnabledItemMenuEventHandler(contextMenuStrip_Block_NeedEnabledItemMenu);
            // These events let each register submenu entry ask this page whether it may be
            // enabled. The handlers below answer using the duplicate-layout rule.
            this.contextMenuStrip_Condition.NeedEnabledItemMenu += new BlockSetConditionMenuStrip.NeedEnabledItemMenuEventHandler(contextMenuStrip_Condition_NeedEnabledItemMenu);
            
            // 
            // 状態線図のダイアログにファイルフィルタを設定する
            // 
            this.openFileDialog_Bitmap.Filter = VGX_LOADER.Properties.Resources.BlockDiagram_Filter_Picture;

            // 
            // 状態線図のダイアログの初期フォルダを設定する
            // 
            this.openFileDialog_Bitmap.InitialDirectory = BlockDiagramPath.DataFolderPath;

            // 
            // 値更新
            // 
            updateData();
        }

        /// <summary>
        /// 入力値をチェックして設定タブに保存する
        /// </summary>
        public override bool saveAndValidate()
        {
            // The public entry runs both checks, the bitmap file's existence and the function
            // count limit. Internal callers use the private overload to skip one or both.
            return saveAndValidate(true, true); 
        }

        /// <summary>
        /// 画面に値を表示する
        /// </summary>
        public override void updateData()
        {
            // try/finally ensures the flag is always cleared, even if a grid initialize throws.
            // Otherwise every later text or check change would be ignored.
            try
            {
                // Set before any control is touched, because assigning Text and Checked below
                // raises TextChanged and CheckedChanged. Without the flag, those handlers would
                // save a mix of old and new values into SetTab, or ask to clear blocks during a
                // reload.
                m_bUpdateDataRunning = true;

                // 
                // 名称
                // 
                this.TabName = this.DisplayTabName;

                // 
                // 状態線図の画像ファイルのパス
                // 
                this.textBox_BitmapPath.Text = SetTab.BitmapPath;

                // 
                // 全選択チェック
                // 
                this.checkBox_AllSelect.Checked = SetTab.AllSelect;

                // 
                // ブロック監視
                // 
                this.dataGridView_BlockMonitor.initialize(MonitorInfo, SetTab.BlockList.BindingSource, this.contextMenuStrip_Block);

                // 
                // 条件監視
                // 
                this.dataGridView_ConditionMonitor.initialize(MonitorInfo, SetTab.ConditionList.BindingSource, this.contextMenuStrip_Condition);

                // 
                // その他
                // 
                updateUIMask();
            }
            finally
            {
                m_bUpdateDataRunning = false;
            }
        }

        /// <summary>
        /// 入力コントロールのマスクなど状態を更新する
        /// </summary>
        public override void updateUIMask()
        {
            // 
            // レイアウト決定
            // 
            this.button_Layout.Enabled = (this.checkBox_AllSelect.Checked || (dataGridView_BlockMonitor.RegistedRowCount > 0));

            // 
            // コピーボタン
            // 
            this.button_Copy.Enabled = SetTab.IsInputSetting;

            // 
            // 貼り付けボタン
            // 
            this.button_Paste.Enabled = (! BlockDiagramGlobal.IsClipboardEmpty);
        }

        /// <summary>
        /// 入力値をチェックして設定タブに保存する
        /// </summary>
        /// <param name="bCheckBitmapPath">状態線図に使用する画像ファイルのパスのチェック(ファイルの存在確認)をする True=する</param>
        /// <param name="bCheckFuncCountLimit">選択機能数のチェックをする True=する</param>
        private bool saveAndValidate(bool bCheckBitmapPath, bool bCheckFuncCountLimit)
        {
            // 
            // 状態線図に使用する画像ファイルのパスのチェック
            // 
            if ((bCheckBitmapPath) && (string.IsNullOrEmpty(this.textBox_BitmapPath.Text) == false) && (System.IO.File.Exists(this.textBox_BitmapPath.Text) == false))
            {
                // 「状態線図に使用する画像ファイルが見つかりません。」
                Common.dispWarning(VGX_LOADER.Properties.Resources.WarnMsg_BlockDiagram_BitmapFileNotExists);
                // Returns before any assignment, so SetTab is left unchanged when the path fails.
                // An empty path is accepted and is not checked on disk.
                return false;
            }

            // 
            // 選択機能数のチェック
            // 
            if ((bCheckFuncCountLimit) && (BlockDiagramFunc.DisplayFunc.isFuncCountLimitOver(MonitorInfo.SelectedIni, SetTab)))
            {
                // No warning is shown here. The call alone decides, and SetTab is again left
                // untouched.
                return false;
            }

            // 
            // タブ名
            // 
            SetTab.TabName = this.TabName;

            // 
            // 状態線図に使用する画像ファイルのパス
            // 
            SetTab.BitmapPath = this.textBox_BitmapPath.Text;

            // 
            // 全選択チェック
            // 
            SetTab.AllSelect = this.checkBox_AllSelect.Checked;

            // True only when both enabled checks passed and all three fields were written to
            // SetTab.
            return true;
        }
        
        /// <summary>
        /// 全選択チェックの変更する時のチェック
        /// </summary>
        /// <returns>True=OK</returns>
        private bool checkChangeAllSelect()
        {
            // Starts as false, so a declined prompt reports a refused change to the caller.
            bool bRet = false;

            // Only asks when blocks are registered. Answering OK clears the grid, and Cancel keeps
            // the blocks and returns false, so the caller unticks the box.
            if (SetTab.BlockList.RegistedCount > 0)
            {
                // 「ブロックが登録されています。クリアしますか?」(はい/いいえ)
                bRet = (Common.dispInfoOKCancel(VGX_LOADER.Properties.Resources.InfoMsg_BlockDiagram_CheckAllSelect) == DialogResult.OK);

                // 全選択に変更するならブロックのクリアを実行する 
                if (bRet) this.dataGridView_BlockMonitor.clear();
            }
            else
            {
                // No registered blocks means there is nothing to lose, so the change is allowed
                // without a prompt.
                bRet = true;
            }

            // True when switching to all-select is allowed.
            return bRet;
        }

        /// <summary>
        /// 貼り付けOKのチェック
        /// </summary>
        /// <returns>True=OK</returns>
        private bool checkPasteOK()
        {
            // Starts as false, so a declined confirmation cancels the paste.
            bool bRet = false;

            // Confirmation is asked only when SetTab.IsInputSetting is true. Otherwise the paste
            // goes ahead without a prompt.
            if (SetTab.IsInputSetting)
            {
                // 「全選択と入力選択ができない状態ですが、貼り付けを実行しますか?」(はい/いいえ)
                bRet = (Common.dispInfoOKCancel(VGX_LOADER.Properties.Resources.InfoMsg_BlockDiagram_Paste_Confirm) == DialogResult.OK);
            }
            else
            {
                // Nothing is entered yet, so the paste needs no confirmation.
                bRet = true;
            }

            // The paste handler reloads the page whatever this returns.
            return bRet;
        }

        /// <summary>
        /// コマンドボタンのイベント処理 (レイアウト決定)
        /// </summary>
        private void button_Layout_Click(object sender, EventArgs e)
        {
            // 
            // 現在入力しているタブ名・画像ファイルのパスは退避する(再度画面を開いたときに元に戻っている問題対応の為)
            // 
            if (saveAndValidate(true, false) == false)
            {
                // Saves the current name, path and all-select flag first, so the dialog and a
                // later reload see them. The function count check is skipped here. A missing
                // bitmap file stops the dialog from opening.
                return;
            }

            // 
            // レイアウトダイアログ
            // 
            using (Dialog_BlockDiagramLayout oDialog = new Dialog_BlockDiagramLayout(SetTab, this.checkBox_AllSelect.Checked))
            {
                // Cancel keeps SetTab as just saved. OK copies the dialog's SetTab into this
                // page's SetTab, then updateData rebinds the grids to the result.
                if (oDialog.ShowDialog() == DialogResult.OK)
                {
                    // レイアウト決定したデータを画面データに設定する
                    oDialog.SetTab.copyTo(SetTab);

                    // 
                    // 更新
                    // 
                    updateData();
                }
            }
        }

        /// <summary>
        /// コマンドボタンのイベント処理 (&参照...)
        /// </summary>
        private void button_Refernce_Click(object sender, EventArgs e)
        {
            // A cancelled dialog leaves the path box unchanged.
            if (this.openFileDialog_Bitmap.ShowDialog() == DialogResult.OK)
            {
                // Setting Text raises TextChanged, which saves the new path into SetTab and
                // refreshes the buttons.
                this.textBox_BitmapPath.Text = this.openFileDialog_Bitmap.FileName;
            }
        }

        /// <summary>
        /// コマンドボタンのイベント処理 (コピー)
        /// </summary>
        private void button_Copy_Click(object sender, EventArgs e)
        {
            // クリップボードにコピーする
            BlockDiagramGlobal.copyToClipboard(SetTab);

            // マスク制御
            this.updateUIMask();
        }

        /// <summary>
        /// コマンドボタンのイベント処理 (貼り付け)
        /// </summary>
        private void button_Paste_Click(object sender, EventArgs e)
        {
            // 確認して貼り付ける
            if (checkPasteOK())
            {
                // クリップボードから貼り付ける
                BlockDiagramGlobal.pasteFromClipboard(SetTab);
            }

            // 更新
            this.updateData();
        }

        /// <summary>
        /// コンテキストメニュー (ブロック監視) の表示前のイベント処理 
        /// </summary>
        private void contextMenuStrip_Block_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Register is enabled only on an empty row, and only while all-select is off. For
            // example, with all-select ticked, both items are disabled whatever row is selected.
            this.menuItem_Block_Regist.Enabled = ((this.checkBox_AllSelect.Checked == false) && (dataGridView_BlockMonitor.IsRegistedRowSelected == false));
            // Delete needs a registered row, and is disabled under all-select like register.
            this.menuItem_Block_Delete.Enabled = ((this.checkBox_AllSelect.Checked == false) && (dataGridView_BlockMonitor.IsRegistedRowSelected == true));
        }

        /// <summary>
        /// コンテキストメニュー (ブロック監視) の必要に応じて使用可の変更をするイベント処理
        /// </summary>
        private void contextMenuStrip_Block_NeedEnabledItemMenu(object sender, BlockSetBlockMenuStrip.NeedEnabledItemMenuEventArgs e)
        {
            // レイアウトパターン複数登録の場合はグループ|項目での重複はOK、それ以外の場合はグループ|項目での重複はNG
            e.Enabled = (MonitorInfo.IsDuplicateLayout || (SetTab.BlockList.isItemSelected(e.MenuItemTag.Data.Group.GroupIndex, e.MenuItemTag.Data.ItemIndex, e.MenuItemTag.Option) == false));
        }

        /// <summary>
        /// コンテキストメニュー (ブロック監視-登録...)のイベント処理
        /// </summary>
        private void menuItem_Block_Regist_Click(object sender, EventArgs e)
        {
            // Reads the tag attached to the clicked submenu entry.
            BlockSetMenuStripItemTag oItemTag = BlockSetMenuStripItemTag.getTagFromMenuItem(sender);
            // A null tag means the sender carries no register data, so nothing changes.
            if (oItemTag != null)
            {
                // Writes the tag's Data and Option into the selected grid row.
                this.dataGridView_BlockMonitor.registMonitorItem(oItemTag.Data, oItemTag.Option);
                // Refreshes the buttons, because the Layout button depends on RegistedRowCount.
                this.updateUIMask();
            }
        }

        /// <summary>
        /// コンテキストメニュー (ブロック監視-解除) のイベント処理 
        /// </summary>
        private void menuItem_Block_Delete_Click(object sender, EventArgs e)
        {
            // Unregisters the selected row by passing null data with DigitalLogic.Positive.
            this.dataGridView_BlockMonitor.registMonitorItem(null, BlockDiagramDef.DigitalLogic.Positive);
            // If the last block was removed and all-select is off, this disables the Layout
            // button.
            this.updateUIMask();
        }

        /// <summary>
        /// コンテキストメニュー (条件監視) の表示前のイベント処理 
        /// </summary>
        private void contextMenuStrip_Condition_Opening(object sender, CancelEventArgs e)
        {
            // The condition menu ignores all-select and depends only on whether the selected row
            // is registered.
            this.menuItem_Condition_Regist.Enabled = (dataGridView_ConditionMonitor.IsRegistedRowSelected == false);
            // Delete is enabled exactly when register is not.
            this.menuItem_Condition_Delete.Enabled = (dataGridView_ConditionMonitor.IsRegistedRowSelected == true);
        }

        /// <summary>
        /// コンテキストメニュー (条件監視) の必要に応じて使用可の変更をするイベント処理
        /// </summary>
        private void contextMenuStrip_Condition_NeedEnabledItemMenu(object sender, BlockSetConditionMenuStrip.NeedEnabledItemMenuEventArgs e)
        {
            // レイアウトパターン複数登録の場合はグループ|項目での重複はOK、それ以外の場合はグループ|項目での重複はNG
            e.Enabled = (MonitorInfo.IsDuplicateLayout || (SetTab.ConditionList.isItemSelected(e.MenuItemTag.Data.Group.GroupIndex, e.MenuItemTag.Data.ItemIndex) == false));
        }

        /// <summary>
        /// コンテキストメニュー (条件監視-登録...)のイベント処理
        /// </summary>
        private void menuItem_Condition_Regist_Click(object sender, EventArgs e)
        {
            // Same tag lookup as the block register handler, but for the condition grid.
            BlockSetMenuStripItemTag oItemTag = BlockSetMenuStripItemTag.getTagFromMenuItem(sender);
            // A null tag leaves the condition grid unchanged.
            if (oItemTag != null)
            {
                // Stores the tag's Data and Option into the selected condition row.
                this.dataGridView_ConditionMonitor.registMonitorItem(oItemTag.Data, oItemTag.Option);
                // Refreshes the Layout, Copy and Paste buttons after the condition list changes.
                this.updateUIMask();
            }
        }

        /// <summary>
        /// コンテキストメニュー (条件監視-解除) のイベント処理 
        /// </summary>
        private void menuItem_Condition_Delete_Click(object sender, EventArgs e)
        {
            // Unregisters the selected condition row by passing null data with
            // DigitalLogic.Positive.
            this.dataGridView_ConditionMonitor.registMonitorItem(null, BlockDiagramDef.DigitalLogic.Positive);
            // Refreshes the buttons to reflect the removed condition.
            this.updateUIMask();
        }

        /// <summary>
        /// textBox_BitmapPath TextChanged イベント処理
        /// </summary>
        private void textBox_BitmapPath_TextChanged(object sender, EventArgs e)
        {
            // 
            // 画面更新処理中なら何もしない
            // 
            if (m_bUpdateDataRunning) return;

            // 
            // テキストボックスに入力している値の退避
            // 
            saveAndValidate(false, false);

            // 画面表示確認
            updateUIMask();
        }

        /// <summary>
        /// checkBox_AllSelect CheckedChanged イベント処理
        /// </summary>
        private void checkBox_AllSelect_CheckedChanged(object sender, EventArgs e)
        {
            // 
            // 画面更新処理中なら何もしない
            // 
            if (m_bUpdateDataRunning) return;

            // 
            // 全選択チェック
            // 
            if (this.checkBox_AllSelect.Checked && (checkChangeAllSelect() == false))
            {
                // Unticking raises CheckedChanged again. On that nested call the box is unchecked,
                // so the prompt is skipped and only saveAndValidate and updateUIMask run before control
                // returns here.
                this.checkBox_AllSelect.Checked = false;
            }

            // 
            // 全選択チェックの値の退避
            // 
            saveAndValidate(false, false);

            // 
            // 画面更新
            // 
            updateUIMask();
        }
    }
}
