/*
 * Hosts one block diagram window that loads a saved block setting file into tabs, checks the
 * connected inverter against the diagram's selected Kisyu and generation, and runs a
 * BlockDiagramMonitorWorker that reads values in the background. m_oMonitorInfo is shared with
 * m_oSetInfo and the settings dialog, and m_oMonitorInterface carries the picked-up functions to
 * the worker. Monitoring goes through startMonitor, then worker progress events that call
 * updateData, and ends in stopMonitor and RunWorkerCompleted, which restores the display.
 * updateUIMask recomputes which controls are enabled after every such step. Before starting, every
 * other open BlockDiagramForm is checked so that only one window monitors at a time.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace VGX_LOADER
{
#region BlockDiagramForm

    /// <summary>
    /// ブロック線図画面
    /// </summary>
    public partial class BlockDiagramForm : Form
    {
        /// <summary>
        /// Holds the path of the last saved setting file. It is written when monitoring starts or
        /// settings are accepted, and read when the first window opens.
        /// </summary>
        private BlockBeforeInfo m_oBeforeInfo = new BlockBeforeInfo();
        /// <summary>
        /// Shared with m_oSetInfo through the constructor, so the selected Kisyu, colours, interval
        /// and file paths seen here are the same object the set info and the settings dialog use.
        /// </summary>
        private BlockMonitorInfo m_oMonitorInfo = new BlockMonitorInfo();
        private BlockSetInfo m_oSetInfo;
        /// <summary>
        /// Receives the functions of the monitored tab and is passed to the worker as its argument;
        /// updateData asks it to refresh the display.
        /// </summary>
        private BlockMonitorInerface m_oMonitorInterface = new BlockMonitorInerface();

        /// <summary>モニタ中かどうかを取得する</summary>
        public bool IsMonitoring
        {
            // The worker's busy flag is the only record of monitoring, so every UI rule below keys
            // off it.
            get { return this.backgroundWorker_Monitor.IsBusy; }
        }

        /// <summary>モニタ中のページを取得する</summary>
        public BlockDiagramTabPage MonitoringPage
        {
            get
            {
                // Tab changes are cancelled while monitoring, so the selected page is the
                // monitored one whenever this returns non-null.
                if (!IsMonitoring) { return null; }

                return this.tabControl.SelectedCustomPage;
            }
        }

        /// <summary>開いているTabページに対応したデータを含むブロック線図情報ファイルのファイルパスを取得する</summary>
        public string SetInfoFilePath
        {
            get
            {
                if (this.m_oSetInfo != null)
                {
                    return this.m_oSetInfo.FilePath;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>開いているTabページに対応したデータを含むブロック線図情報ファイルのファイル名を取得する</summary>
        public string SetInfoFileName
        {
            get
            {
                if (this.m_oSetInfo != null)
                {
                    return this.m_oSetInfo.FileName;
                }
                else
                {
                    return string.Empty;
                }
            }
        }

        /// <summary>MDIの子FormのNoを取得する</summary>
        public int MDIFormNo
        {
            get
            {
                if (this.m_oSetInfo != null)
                {
                    return this.m_oSetInfo.MDIFormNo;
                }
                else
                {
                    // -1 marks a form without set info. Other forms are looked up by this number
                    // in getOtherBlockDiagramFormList.
                    return -1;
                }
            }
        }

        /// <summary>選択した局を取得する</summary>
        public short SelectedKyoku
        {
            get { return this.comboBox_INV_Target.getSelectedKyoku(); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BlockDiagramForm()
        {
            InitializeComponent();

            // Each window takes the next number from the global counter, which identifies it among
            // the other open diagram windows.
            this.m_oSetInfo = new BlockSetInfo(BlockDiagramGlobal.getNextMDIFormNo(), this.m_oMonitorInfo);
        }

        /// <summary>
        /// ブロック線図情報ファイルにより、ブロック線図情報を読み込む
        /// </summary>
        /// <param name="strFilePath"> ブロック線図情報ファイルのファイルパス</param>
        /// <returns>読込に成功したかどうか</returns>
        public bool loadSetInfo(string strFilePath)
        {
            return BlockSetInfoAcs.load(this.m_oSetInfo, strFilePath, false);
        }

        /// <summary>モニタ停止する</summary>
        public void stopMonitor()
        {
            // モニター停止中に表示更新されるように、
            // 表示状態値だけ先に「停止中」を設定し、
            this.textBox_traceStatus.Text = BlockDiagramFunc.DisplayFunc.getMonitorStateString(BlockDiagramDef.MonitorState.Stopping);
            // ThreeState is on in the designer, so Indeterminate can show "stopping" until
            // RunWorkerCompleted sets Unchecked.
            this.checkBox_StartStop.CheckState = CheckState.Indeterminate;
            this.checkBox_StartStop.Enabled = false;

            // 実際のモニター停止
            BlockDiagramMonitorWorker.cancelAsyncSafety(this.backgroundWorker_Monitor);

            // Recomputes the enabled state from IsMonitoring, which stays true until the worker
            // has actually finished.
            updateUIMask();
        }

        /// <summary>
        /// ブロックの表示サイズを調整する
        /// </summary>
        /// <param name="oBasePage">基準のTabページ</param>
        public void adjustSize(BlockDiagramTabPage oBasePage)
        {
            // Every page, the base page included, resizes itself against the same base page.
            foreach (BlockDiagramTabPage oPage in this.tabControl.getCustomPageList())
            {
                oPage.adjustSize(oBasePage);
            }
        }


        // ----------------------------------------------
        // 表示/更新系メソッド

        /// <summary>モニタ対象情報を表示する</summary>
        private void updateTitleCaption()
        {
            // Toggles the title colours on each call. If the background currently equals
            // TitleBackColor[true] it passes false, otherwise true. After startMonitor sets true,
            // successive updates alternate false, true, false, which produces the flashing.
            updateTitleCaption(!(this.textBox_Title.BackColor == this.m_oMonitorInfo.TitleBackColor[true]));
        }

        /// <summary>モニタ対象情報を表示する</summary>
        private void updateTitleCaption(bool bFlash)
        {
            this.textBox_Title.BackColor = this.m_oMonitorInfo.TitleBackColor[bFlash];
            this.textBox_Title.ForeColor = this.m_oMonitorInfo.TitleTextColor[bFlash];
            // Refresh repaints at once instead of waiting for the message loop.
            this.textBox_Title.Refresh();
        }

        /// <summary>データを更新する</summary>
        private void updateData()
        {
            this.m_oMonitorInterface.updateData();

            // Each data update also flips the title colour, so the flash rate follows the monitor
            // interval.
            updateTitleCaption();
        }

        private void updateUIMask()
        {
            this.Text = string.Format(Properties.Resources.BlockDiagram_FormTitle, this.m_oSetInfo.FileName);
            // Start/stop is usable only with a selected inverter, a selected page and at least one
            // monitor function on that page, and not while stopping. With zero functions there is
            // nothing to read.
            this.checkBox_StartStop.Enabled
                = this.comboBox_INV_Target.IsSelected
                && this.tabControl.SelectedCustomPage != null
                && this.tabControl.SelectedCustomPage.MonitorFunctionCount > 0
                && this.checkBox_StartStop.CheckState != CheckState.Indeterminate;
            // The settings dialog is blocked while monitoring because it can replace m_oSetInfo
            // and relayout the tabs the worker is reading for.
            this.button_Setting.Enabled = (this.comboBox_INV_Target.IsSelected && !this.IsMonitoring);
            this.comboBox_INV_Target.Enabled = (!this.IsMonitoring);
            this.groupBox_Monitor.Enabled = (!this.IsMonitoring);

            updateMonitorCommandUIMask();
        }

        private void updateMonitorCommandUIMask()
        {
            // Plural reading is offered only for the CMND63_CODE21 loader command.
            this.radioButton_Plurality.Enabled = (this.m_oMonitorInfo.SelectedIni.LoderCmd == BlockDiagramDef.LoderCmd.CMND63_CODE21);
            this.radioButton_One.Enabled = true;

            // The designer starts with Plurality checked, so any other command forces the One
            // option to keep PluralityRead false for the worker.
            if (this.m_oMonitorInfo.SelectedIni.LoderCmd != BlockDiagramDef.LoderCmd.CMND63_CODE21)
            {
                this.radioButton_Plurality.Checked = false;
                this.radioButton_One.Checked = true;
            }
        }


        // ----------------------------------------------
        // モニタ系メソッド

        /// <summary>
        /// 他のブロック線図(Form)を取得する
        /// </summary>
        /// <returns>他のブロック線図一覧／空きがなければ null</returns>
        private Dictionary<int, BlockDiagramForm> getOtherBlockDiagramFormList()
        {
            return BlockDiagramGlobal.getOpenOtherFormList(this.MDIFormNo);
        }

        /// <summary>
        /// モニタ開始可能かどうかを判定する（他のブロック線図がモニタ中かどうか）
        /// </summary>
        /// <returns>モニタ開始可否</returns>
        private bool checkMonitorStartOK()
        {
            // このFormがモニタ中だったらモニタ中止
            if (this.IsMonitoring) { return false; }

            // 他のブロック線図がモニタ中か
            foreach (BlockDiagramForm oOtherForm in this.getOtherBlockDiagramFormList().Values)
            {
                // Stops at the first other window found monitoring and warns once.
                if (oOtherForm.IsMonitoring)
                {
                    Common.dispWarning(Properties.Resources.WarnMsg_BlockDiagram_MonitoringOther);
                    return false;
                }
            }

            return true;
        }

        /// <summary>モニタ開始する</summary>
        private void startMonitor()
        {
            // Refuses if this form or any other diagram window is already monitoring.
            if (!checkMonitorStartOK()) { return; }

            switch (checkTargetInvKisyu())
            {
                case CheckKisyuResult.KisyuChanged:
                    // On OK the goto runs the KisyuOK steps. The diagram's selected Kisyu and its
                    // settings are left as they are, unlike in the settings button handler.
                    // UnknownKisyu and NotSupportedKisyu have no case here, so nothing starts;
                    // their warnings were already shown inside checkTargetInvKisyu.
                    if (Common.dispInfoOKCancel(Properties.Resources.InfoMsg_BlockDiagram_Monitor_DifferenceKisyu) == DialogResult.OK)
                    {
                        // OKボタン押下の場合（モニターは開始する）
                        goto case CheckKisyuResult.KisyuOK;
                    }
                    else
                    {
                        return;
                    }

                case CheckKisyuResult.KisyuOK:
                    // Saves the current file path first, so the next first-opened window reopens
                    // it even if switching the connection then fails.
                    saveBeforeBlockSetInfoPath();

                    // The connection must switch to the selected inverter before the worker
                    // starts. On failure nothing has been shown as monitoring yet.
                    if (!this.comboBox_INV_Target.changeTargetInverter())
                    {
                        Common.dispWarning(Properties.Resources.InfoMsg_ConnectChangeError);
                        return;
                    }

                    // モニタ表示の切り替え
                    this.checkBox_StartStop.CheckState = CheckState.Checked;
                    this.textBox_traceStatus.Text = BlockDiagramFunc.DisplayFunc.getMonitorStateString(BlockDiagramDef.MonitorState.Monitoring);
                    updateTitleCaption(true);   // モニタ点滅開始

                    // モニタ対象機能を作る
                    this.m_oMonitorInterface.pickupTargetFunction(this.m_oSetInfo[this.tabControl.SelectedIndex]);

                    // モニタする
                    this.m_oMonitorInterface.TargetInverter         = this.comboBox_INV_Target.SelectedIndex;
                    // All worker properties are set before RunWorkerAsync so the run starts with
                    // this window's interval, station, read mode and target.
                    this.backgroundWorker_Monitor.MonitorInterval   = this.m_oMonitorInfo.DispInterval;
                    this.backgroundWorker_Monitor.TargetKyoku       = this.comboBox_INV_Target.getSelectedKyoku();
                    this.backgroundWorker_Monitor.PluralityRead     = this.radioButton_Plurality.Checked;
                    this.backgroundWorker_Monitor.RunWorkerAsync(this.m_oMonitorInterface);

                    // With the worker now busy, this locks the settings button, inverter choice
                    // and read-mode group.
                    updateUIMask();
                    break;
            }
        }

        /// <summary>モニタ中止する（通信エラー原因）</summary>
        private void stopMonitorByCommError()
        {
            // Stopping comes before the warning, so the window already shows "stopping" when the
            // modal message appears.
            stopMonitor();

            Common.dispWarning(Properties.Resources.WarnMsg_NotConnectINV);
        }

        /// <summary>接続先インバータの機種を調べる</summary>
        /// <param name="byKisyu"></param>
        /// <param name="byGeneration"></param>
        private CheckKisyuResult checkTargetInvKisyu(out byte byKisyu, out byte byGeneration)
        {
            CheckKisyuResult rtn = CheckKisyuResult.UnknownKisyu;
            // Both outputs stay 0x00 when no connection info is available.
            byKisyu = 0x00;
            byGeneration = 0x00;

            CONNECTINF oInf = this.comboBox_INV_Target.getSelectedConnectInf();
            if (oInf != null)
            {
                byKisyu = oInf.byKisyuCode;
                byGeneration = oInf.byGenerationCode;

                // A supported pair gives KisyuOK only when both codes match the diagram's
                // selection. For example, a supported inverter with the same Kisyu but another
                // generation gives KisyuChanged.
                if (this.m_oMonitorInfo.isSupportedKisyu(byKisyu, byGeneration))
                {
                    // 対応機種

                    if (byKisyu == this.m_oMonitorInfo.SelectedKisyu && byGeneration == this.m_oMonitorInfo.SelectedGeneration)
                    {
                        // 機種がブロック線図で選択している機種と同じ
                        rtn = CheckKisyuResult.KisyuOK;
                    }
                    else
                    {
                        // 機種がブロック線図で選択している機種と異なる
                        rtn = CheckKisyuResult.KisyuChanged;
                    }
                }
                else
                {
                    // 対応機種以外
                    Common.dispWarning(Properties.Resources.WarnMsg_BlockDiagram_NotSupportKisyu);
                    // Warnings are shown only for the two failure results, so callers just return
                    // on them without another message.
                    rtn = CheckKisyuResult.NotSupportedKisyu;
                }
            }
            else
            {
                // 接続先インバータが判別できない
                Common.dispWarning(Properties.Resources.WarnMsg_BlockDiagram_UnknownKisyu);
                rtn = CheckKisyuResult.UnknownKisyu;
            }

            return rtn;
        }

        /// <summary>接続先インバータの機種を調べる</summary>
        private CheckKisyuResult checkTargetInvKisyu()
        {
            // Overload for callers that need only the result and not the codes.
            byte byKisyu = 0x00;
            byte byGeneration = 0x00;
            return checkTargetInvKisyu(out byKisyu, out byGeneration);
        }

        /// <summary>現在表示しているブロックのフィアル名を保存する</summary>
        private void saveBeforeBlockSetInfoPath()
        {
            // Only a saved file has a path worth remembering; an unsaved set leaves the previous
            // record untouched.
            if (this.m_oSetInfo.IsSaved)
            {
                this.m_oBeforeInfo.BlockSetInfoPath = this.m_oSetInfo.FilePath;
                this.m_oBeforeInfo.writeToFile();
            }
        }


        // ----------------------------------------------
        // overrideイベントメソッド

        /// <summary>
        /// 表示したときに呼ばれるイベント
        /// </summary>
        /// <param name="e"></param>
        protected override void OnShown(EventArgs e)
        {
            // An invalid tab count closes the window straight away, and base.OnShown is skipped.
            if (!this.m_oMonitorInfo.IsEnableNumOfTab)
            {
                Common.dispError(string.Format(Properties.Resources.WarnMsg_BlockDiagram_NumOfTabError, 1, 8, "BlockMonitorInfo.ini"));
                this.Close();
                return;
            }

            // No inverter found is only a warning; the window still opens, and start/stop and
            // settings stay disabled because nothing is selected.
            if (this.comboBox_INV_Target.setInverterItems() <= 0)
            {
                Common.dispWarning(Properties.Resources.WarnMsg_TargetInverterNotFound);
            }

            // 起動時最初のブロック情報Form表示
            if (!this.m_oSetInfo.IsLoaded)
            {
                bool bLoad = false;
                // Only the first diagram window reopens the last saved file, so further windows
                // don't open the same file again.
                if (this.getOtherBlockDiagramFormList().Count == 0)
                {
                    // 他にブロック情報起動していない
                    this.m_oBeforeInfo.readFromFile();

                    if (File.Exists(this.m_oBeforeInfo.BlockSetInfoPath))
                    {
                        bLoad = loadSetInfo(this.m_oBeforeInfo.BlockSetInfoPath);
                    }
                }

                // Falls back to the default file when there is no record, the recorded file is
                // missing or its load failed. If the default file is missing too, the set info
                // stays as the constructor created it.
                if (!bLoad)
                {
                    if (File.Exists(this.m_oMonitorInfo.DefaultBlock1XmlFilePath))
                    {
                        // 前回終了時の情報開いているパスが存在しない

                        // スタートアップ情報ファイルを開く
                        loadSetInfo(this.m_oMonitorInfo.DefaultBlock1XmlFilePath);
                    }
                }
            }
            this.Text = string.Format(Properties.Resources.BlockDiagram_FormTitle, this.m_oSetInfo.FileName);

            // Tabs are built after loading so they reflect the loaded set info.
            this.tabControl.createTabs(this.m_oMonitorInfo, this.m_oSetInfo);

            // サイズ調整
            adjustSize(this.tabControl.SelectedCustomPage);

            updateUIMask();

            base.OnShown(e);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // A window that is not monitoring closes without checks.
            if (IsMonitoring)
            {
                // A user close while monitoring is always refused; the user has to stop first.
                // When the MDI parent closes, monitoring is stopped only during an OS shutdown
                // request, and otherwise the close is cancelled. Any other reason stops monitoring
                // and lets the close go on.
                switch (e.CloseReason)
                {
                    // 閉じると指示で終了するとみなす
                    case CloseReason.UserClosing:
                        Common.dispWarning(Properties.Resources.WarnMsg_BlockDiagram_RunningEnd);
                        e.Cancel = true;
                        break;

                    // MDIの親Formが終了する場合、OSのシャットダウンでは通信できなくなるため
                    // OSのシャットダウン操作かどうか
                    // 以外は閉じると指示で終了するとみなす
                    case CloseReason.MdiFormClosing:
                        MainForm parentForm = this.MdiParent as MainForm;
                        if (parentForm != null
                            && parentForm.IsOsShutdownRequest)
                        {
                            stopMonitor();
                        }
                        else
                        {
                            Common.dispWarning(Properties.Resources.WarnMsg_BlockDiagram_RunningEnd);
                            e.Cancel = true;
                        }
                        break;

                    default:
                        stopMonitor();
                        break;
                }
            }

            base.OnFormClosing(e);
        }

        /// <summary>
        /// 「通信開始・停止」で呼ばれるイベント
        /// </summary>
        private void checkBox_StartStop_Click(object sender, EventArgs e)
        {
            // AutoCheck is off in the designer, so a click never changes the check state by
            // itself; startMonitor and RunWorkerCompleted set it.
            if (this.IsMonitoring)
            {
                stopMonitor();
            }
            else
            {
                startMonitor();
            }
            updateUIMask();
        }

        /// <summary>
        /// 「設定(en)」ボタンで呼ばれるイベント
        /// </summary>
        private void button_Setting_Click(object sender, EventArgs e)
        {
            if (IsMonitoring) { return; }

            byte byConnectKisyuCode = 0x00;
            byte byConnectGenerationCode = 0x00;

            // The connected inverter's codes are needed here because a changed Kisyu switches the
            // diagram's selection to them.
            switch (checkTargetInvKisyu(out byConnectKisyuCode, out byConnectGenerationCode))
            {
                case CheckKisyuResult.KisyuOK:
                    break;

                case CheckKisyuResult.KisyuChanged:
                    if (Common.dispInfoOKCancel(Properties.Resources.InfoMsg_BlockDiagram_Setting_DifferenceKisyu) != DialogResult.OK)
                    {
                        return;
                    }
                    // Clears the set info and relayouts before selecting the new Kisyu, so the
                    // dialog opens on an empty diagram for the connected model.
                    this.m_oSetInfo.initialize();
                    this.tabControl.updateLayout();

                    // 機種が違うのでここで選択の機種の設定にする
                    this.m_oMonitorInfo.selectKisyu(byConnectKisyuCode, byConnectGenerationCode);
                    // The new Kisyu may use another loader command, so the read-mode options are
                    // rechecked.
                    updateMonitorCommandUIMask();
                    break;

                default:
                    // Unknown or unsupported inverters leave without opening the dialog; the
                    // warning has already been shown.
                    return;
            }


            Cursor.Current = Cursors.WaitCursor;

            // The dialog works on the shared monitor info, the current set info and the current
            // tab index.
            using (Dialog_BlockDiagramSetting form = new Dialog_BlockDiagramSetting(this.m_oMonitorInfo, this.m_oSetInfo, this.tabControl.SelectedIndex))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    this.tabControl.SelectedIndex = form.SelectedTabIndex;
                    // Only on OK are the dialog's settings copied back. The ref lets createClone
                    // replace the form's set info reference, so the relayout and the saved path
                    // that follow use the new settings.
                    form.SetInfo.createClone(ref this.m_oSetInfo);
                    this.tabControl.updateLayout();

                    saveBeforeBlockSetInfoPath();
                }
                // Runs after cancel too, to refresh the title and button states.
                updateUIMask();
            }
        }

        /// <summary>
        /// タブ切替で呼ばれるイベント
        /// </summary>
        private  void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateUIMask();
        }

        private void tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // モニタ中はタブ切替出来ないように制御する
            e.Cancel = this.IsMonitoring;
        }

        /// <summary>
        /// モニタスレッドの進捗状況を通知
        /// </summary>
        private void backgroundWorker_Monitor_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // The worker reports its read result through the progress percentage. Values other
            // than Succeeded and Failed are ignored.
            switch ((BlockDiagramMonitorWorker.ReadResult)e.ProgressPercentage)
            {
                case BlockDiagramMonitorWorker.ReadResult.Succeeded:
                    this.Invoke(new MethodInvoker(updateData));
                    break;

                case BlockDiagramMonitorWorker.ReadResult.Failed:
                    // On failure, the last values are still shown before monitoring is stopped and
                    // the connection warning appears.
                    this.Invoke(new MethodInvoker(updateData));
                    this.Invoke(new MethodInvoker(stopMonitorByCommError));
                    break;
            }
        }

        /// <summary>
        /// モニタスレッドが終了した時のイベント
        /// </summary>
        private void backgroundWorker_Monitor_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // 表示を戻す
            this.textBox_traceStatus.Text = BlockDiagramFunc.DisplayFunc.getMonitorStateString(BlockDiagramDef.MonitorState.Stop);
            // Passing false leaves the title in its non-flashing colours whichever flash phase was
            // last shown.
            updateTitleCaption(false);   // モニタ点滅停止
            checkBox_StartStop.CheckState = CheckState.Unchecked;
            // The worker is no longer busy here, so the inverter choice, settings and read mode
            // are unlocked again.
            updateUIMask();
        }

        private void comboBox_INV_Target_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes made by the combo box's own code don't recompute the UI.
            if (this.comboBox_INV_Target.IsSelectedItemChangedByProgram) { return; }
            updateUIMask();
        }

        /// <summary>機種チェック用の結果値</summary>
        private enum CheckKisyuResult
        {
            /// <summary>
            /// Failures are negative and KisyuOK is 0, which makes KisyuChanged 1.
            /// </summary>
            UnknownKisyu = -1,  // 不明な機種
            NotSupportedKisyu = -2  // 対応外機種

            , KisyuOK = 0       // 機種OK
            , KisyuChanged      // モニター対象の機種とブロックの機種が異なる
        }
    }

#endregion

}
