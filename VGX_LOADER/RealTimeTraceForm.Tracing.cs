/*
 * Loads, runs, polls, saves and closes a trace for this form. start() clears the view, checks the
 * trigger setting, calls doc.Start and then runs timer_RTM. timer_RTM_Tick reads the trigger and
 * error status on each tick. In TBM and HIM modes it hands the work to TBM_Tick. In the real-time
 * path it draws the samples newly added to gstSTraceTbl and can auto-save them into numbered
 * files. stop() ends the trace, redraws or clears the graph and saves when auto-save is set. The
 * flags isTracing, isDraw, isDrawView, isSaved and data_change, the counters m_nNumOfData,
 * savefile_no and size, and the field data are shared by these methods. Closing runs FormClosing,
 * then RealTimeTraceForm_FormClosed, then FinalizeForm.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VGX_LOADER.FormSource.MainForm.SettingFile;
using System.IO;

namespace VGX_LOADER
{
    public partial class RealTimeTraceForm : Form
    {
        /// <summary>
        /// Returns false while a trace is running or when anything in the load throws. Returns true
        /// after a successful load, and also when the user declines to clear the current view, in
        /// which case nothing is loaded. Settings are applied, the file is read into data, and
        /// settings are applied again so that the TBM pre-trigger counts read from the file reach
        /// the adaptor and the wave data.
        /// </summary>
        public Boolean TraceOpenFile(string filePath)
        {
            Boolean OPEN_RETURN = false;

            // トレース実行中だったら開かない
            if (isTracing)
            {
                return OPEN_RETURN;
            }

            if (isDrawView)
            {
                DialogResult result = Common.dispInfoOKCancel(Properties.Resources.InfoMsg_TraceClearConfirmation);
                if (result != System.Windows.Forms.DialogResult.OK)
                {
                    // Declining the clear confirmation keeps the graph as it is and reports true
                    // without reading the file.
                    return true;
                }
            }
            // m_nNumOfData counts the samples the tick has already drawn. Zeroing it makes all
            // table data count as new.
            m_nNumOfData = 0;
            // 表示データ領域をリセット
            m_bGraphFirstFlg = false;

            // 値の初期化
            adaptor.Set();
            doc.Access.SetWaveData(rtm.m_stRtmWaveInf, (global::TraceMode)traceMode);

            try
            {
                Boolean isFinish = true;
                // The string array returned here is kept in the data field and is later handed to
                // every doc.SaveFile call. Any exception from here to the end of the try goes to
                // the catch and gives false, and controls already changed are left as they are.
                data = doc.OpenFile(filePath, (global::TraceMode)traceMode);
                ReadBank(data);
                // トレースチャンネルとの対応暫定
                VGX_RTM_Dialog.Dialog_WaveDetailsSetting detail = new VGX_RTM_Dialog.Dialog_WaveDetailsSetting(rtm, setting, isTracing, traceMode, ref isFinish);
                detail.SaveRtmInfo();

                // TBMのときは表示モード以外選択不可とする
                if (traceMode == RealTimeTraceForm.TRACE_MODE.TBM)
                {
                    // In TBM mode, fields 7 and 8 of the loaded data give the high pre-trigger and
                    // pre-trigger counts. A value that is not a number, or that is outside the
                    // Int16 range, throws and the load returns false.
                    rtm.m_stRtmWaveInf.nNumOfHighPreTrig = Int16.Parse(data[7]);
                    rtm.m_stRtmWaveInf.nNumOfPreTrig = Int16.Parse(data[8]);
                    button_ReadTraceBackWaveInfo.Enabled = false;
                    button_FuncCodeInfo.Enabled = false;
                }

                // Runs again after the pre-trigger counts above may have changed, so the adaptor
                // and the wave data use the values from the file.
                adaptor.Set();
                doc.Access.SetWaveData(rtm.m_stRtmWaveInf, (global::TraceMode)traceMode);

                ResetGraphScroll();
                ResetCursolScroll();

                // Both scroll bars range over the number of loaded samples, for example 0 to 3000
                // for a 3000-sample file.
                hScrollBar_GrphMove.Maximum = (int)gstSTraceTbl.Count;
                hScrollBar_GageG.Maximum = (int)gstSTraceTbl.Count;

                doc.Access.UpdateDigitalData();
                doc.Access.MakeVisibleWaveData();
                doc.RelocateWaveData();
                adaptor.SetDataReference(doc.Access);
                adaptor.SetTraceBackTrgPoint(doc.Access);

                DisplayGraphDataSet(false, false);
                OnUpdate(this, null);
                // A ThumbTrack scroll to position 0 is sent by hand so the gauge lines up with the
                // first sample of the new data.
                ScrollEventArgs scrollEvent = new ScrollEventArgs(ScrollEventType.ThumbTrack, 0);
                hScrollBar_GageG_Scroll(null, scrollEvent);

                // The loaded file becomes the save target and is marked unchanged, so a later
                // TraceSaveOverWrite overwrites it instead of opening Save As.
                saveFilePath = filePath;
                this.Text = System.IO.Path.GetFileName(saveFilePath);
                isSaved = true;
                data_change = false;
                OPEN_RETURN = true;

                isDrawView = true;

                OnUpdate(this, null);
                dspGageData(0, true, false);
            }
            catch (System.Exception)
            {
                OPEN_RETURN = false;
            }
            return OPEN_RETURN;
        }

        /// <summary>
        /// The decision has three cases. In HIM mode with the timer running, an OK/Cancel prompt
        /// decides. In any other mode with the timer running, closing is refused with a warning.
        /// With the timer stopped and unsaved samples present, Yes saves and stays open only if
        /// that save is cancelled, No closes without saving, and Cancel stays open. Only a close
        /// that is not cancelled tears down the timer, the doc thread and the form.
        /// </summary>
        private void RealTimeTraceForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 履歴トレースの監視中でも終了確認するように設定（仕様とは違うが）2013/01/10
            if (this.traceMode == RealTimeTraceForm.TRACE_MODE.HIM && timer_RTM.Enabled)
            {
                if (Common.dispInfoOKCancel(Properties.Resources.InfoMsg_TraceCloseConfirmation) == System.Windows.Forms.DialogResult.OK)
                {
                    e.Cancel = false;
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else if (timer_RTM.Enabled)
            {
                Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningEnd);
                e.Cancel = true;
            }
            else
            {
                if (gstSTraceTbl.Count > 0 && !isSaved)
                {
                    String message = String.Format(Properties.Resources.SaveDlg_RealTimeTrace_Confirmation, this.Text);
                    DialogResult result = MessageBox.Show(message, Properties.Resources.SaveDlg_RealTimeTrace_Title, MessageBoxButtons.YesNoCancel);
                    if (result == System.Windows.Forms.DialogResult.Yes)
                    {
                        DialogResult resultB = TraceSaveOverWrite();
                        if (resultB == System.Windows.Forms.DialogResult.Cancel)
                        {
                            e.Cancel = true;
                        }
                    }
                    else if (result == System.Windows.Forms.DialogResult.Cancel)
                    {
                        e.Cancel = true;
                    }
                }
            }

            if (!e.Cancel)
            {
                isTracing = false;
                timer_RTM.Stop();
                // timer_RTM is left null after this, so this must be the last use of the timer,
                // and the form is disposed right afterwards.
                timer_RTM.Dispose();
                timer_RTM = null;
                doc.ThreadStop();
                RealTimeTraceForm_FormClosed();
            }
        }
        /// <summary>
        /// Called directly from FormClosing, not as an event handler. It frees the controls and
        /// doc, restarts the parent's connection check that start() turned off, and disposes the
        /// form. Without a MainForm MDI parent it shows an error but still disposes.
        /// </summary>
        private void RealTimeTraceForm_FormClosed()
        {
            FinalizeForm();
            MainForm mainForm = this.MdiParent as MainForm;
            if (mainForm != null)
            {
                mainForm.StartConnectionCheck();
            }
            else
            {
                Common.dispError(Properties.Resources.WarnMsg_ForcedEnding);
            }
            base.Dispose();
        }
        /// <summary>
        /// Removes and disposes the 8 analog and 16 digital channel controls on the monitor tab and
        /// on the graph tab, then disposes doc. Each array entry must be non-null here. The three
        /// MainSetting flags are set back to true so the main form can open a trace window of any
        /// kind again.
        /// </summary>
        private void FinalizeForm()
        {
            for (int i = 0; i < 8; i++)
            {
                this.panel_MonTab.Controls.Remove(A_ChMonSetting[i]);
                A_ChMonSetting[i].Dispose();
                A_ChMonSetting[i] = null;
            }
            A_ChMonSetting = null;
            for (int i = 0; i < 16; i++)
            {
                this.panel_MonTab.Controls.Remove(D_ChMonSetting[i]);
                D_ChMonSetting[i].Dispose();
                D_ChMonSetting[i] = null;
            }
            D_ChMonSetting = null;
            for (int i = 0; i < 8; i++)
            {
                this.panel_GraphTab.Controls.Remove(A_ChSetting[i]);
                A_ChSetting[i].Dispose();
                A_ChSetting[i] = null;
            }
            A_ChSetting = null;
            for (int i = 0; i < 16; i++)
            {
                this.panel_GraphTab.Controls.Remove(D_ChSetting[i]);
                D_ChSetting[i].Dispose();
                D_ChSetting[i] = null;
            }
            D_ChSetting = null;

            doc.Dispose();
            doc = null;

            MainSetting.Default.RealTraceEnable = true;
            MainSetting.Default.HistTraceEnable = true;
            MainSetting.Default.TraceBackEnable = true;

        }
        /// <summary>
        /// Makes the title box blink. With bType true, the box gets titleColor and m_nColorType is
        /// cleared, but m_nChgCnt is kept. With bType false, the counter goes up and the colour
        /// flips on every 10th call. The tick calls true and then false, so the box turns Gray on
        /// each 10th tick and goes back to titleColor at the start of the next tick. For example,
        /// ticks 1 to 9 stay normal, tick 10 is gray, and tick 11 is normal again.
        /// </summary>
        private void changeTitleColor(Boolean bType)
        {
            Boolean bColTypeOn = true;
            // bColTypeOn is always true, so the else-if below is taken exactly when bType is true.
            Boolean bColTypeOff = bType;
            if (bColTypeOff == false)
            {
                m_nChgCnt++;
                if (m_nChgCnt == 10)
                {
                    if (m_nColorType == false)
                    {
                        textBox_Title.BackColor = Color.Gray;
                        m_nColorType = true;
                    }
                    else
                    {
                        textBox_Title.BackColor = titleColor;
                        m_nColorType = false;
                    }
                    m_nChgCnt = 0;
                }
            }
            else if (bColTypeOff == bColTypeOn)
            {
                textBox_Title.BackColor = titleColor;
                m_nColorType = false;
            }
        }
        /// <summary>
        /// Runs on each timer tick. It reads the trigger status once and uses it throughout. TBM
        /// mode hands all the work to TBM_Tick. HIM mode shows the trigger-wait state and returns
        /// early, skipping TBM_Tick, while the wait bit is set; otherwise it calls TBM_Tick. The
        /// remaining real-time path checks the error bits, refreshes data, gates drawing on the
        /// pre-trigger and trigger state, draws only new samples, and auto-saves when the
        /// buffer-full flag is set.
        /// </summary>
        private void timer_RTM_Tick(object sender, EventArgs e)
        {
            Int16 trgSts = 0;
            UInt16 StatusResult = 0;
            trgSts = doc.Access.GetTriggerStatus();
            // Resetting to the normal colour first and counting with false afterwards gives the
            // one-tick blink described in changeTitleColor.
            changeTitleColor(true);
            if (this.traceMode == RealTimeTraceForm.TRACE_MODE.TBM)
            {
                TBM_Tick();
                changeTitleColor(false);
                return;
            }
            else if (this.traceMode == RealTimeTraceForm.TRACE_MODE.HIM)
            {
                if ((trgSts & (int)RealTimeTraceForm.TRG_STATUS_CODE.TRACE_WAIT_TRIGER) > 0)
                {
                    textBox_traceStatus.Text = Properties.Resources.Str_TriggerWait;
                    changeTitleColor(false);
                    return;
                }
                else if ((trgSts & (int)RealTimeTraceForm.TRG_STATUS_CODE.TRACE_NOW) > 0)
                {
                    textBox_traceStatus.Text = Properties.Resources.Str_Trace;
                    changeTitleColor(false);
                    // isDraw tells stop() whether to redraw the collected data or clear it.
                    isDraw = true;
                }
                TBM_Tick();
                changeTitleColor(false);
                return;
            }//リアルタイム処理
            StatusResult = doc.GetRealTimeTraceStatus();
            // Any one of these four error bits ends the trace with a device stop and shows the
            // status. The discontinuity bit is handled further down and only gives a warning.
            if ((StatusResult & (int)RealTimeTraceForm.RTM_ERROR_STATUS.TRC_NACK_ERR) > 0 ||
                (StatusResult & (int)RealTimeTraceForm.RTM_ERROR_STATUS.TRC_CMMERR_ERR) > 0 ||
                (StatusResult & (int)RealTimeTraceForm.RTM_ERROR_STATUS.TRC_ALL_ERROR) > 0 ||
                (StatusResult & (int)RealTimeTraceForm.RTM_ERROR_STATUS.TRC_FILE_ERR) > 0)
            {

                this.stop(true);
                ShowRealTimeTraceStatus(StatusResult);
                return;
            }

            changeTitleColor(false);

            //自走バッファから信号を読み出し
            if (!isTracing)
            {
                return;
            }
            doc.Access.UpdateDigitalData();
            doc.Access.MakeVisibleWaveData();
            // When WatchThread returns false, the trace stops with a device stop.
            if (!doc.Access.WatchThread())
            {
                stop(true);
                return;
            }
            if ((trgSts & (int)RealTimeTraceForm.TRG_STATUS_CODE.TRACE_START) > 0)
            {
                // A newly started trace resets the drawn-sample count and waits for the next tick
                // before drawing.
                m_nNumOfData = 0;
                return;
            }


            if ((trgSts & (int)RealTimeTraceForm.TRG_STATUS_CODE.TRACE_STOP) > 0)
            {
                //処理の中で、停止の直前に監視データを集めなおしているので、
                //開始したときにクリアしないといけない
                m_nNumOfData = 0;
            }
            //自走バッファから追加の信号を読み出し
            //追加の信号を読み出し。サンプリングしたデータを取得し、データを作る
            int ibefore = checkTrigger();
            // checkTrigger returns -1 when no trigger is set, so this gating applies only to
            // triggered traces. Drawing waits until the table holds at least nNumOfPreTrig
            // samples. For example, with 100 pre-trigger samples and 60 collected, the tick
            // returns without drawing.
            if (ibefore != -1)//トリガあり
            {
                if (gstSTraceTbl.Count < rtm.m_stRtmWaveInf.nNumOfPreTrig)
                {
                    //トリガプリトリガの収集を行っていない
                    return;
                }
                if ((trgSts & (int)RealTimeTraceForm.TRG_STATUS_CODE.TRACE_NOW) == 0)
                {
                    //プリトリガを収集したが、トレース中ではないのでトリガ待ちを表示して処理終了
                    changeTitleColor(true);
                    textBox_traceStatus.Text = Properties.Resources.Str_TriggerWait;
                    changeTitleColor(false);
                    return;
                }
                // Once the pre-trigger data is in and TRACE_NOW is set, the status shows tracing
                // and isDraw lets stop() keep the data.
                if ((trgSts & (int)RealTimeTraceForm.TRG_STATUS_CODE.TRACE_NOW) > 0)
                {
                    changeTitleColor(true);
                    textBox_traceStatus.Text = Properties.Resources.Str_Trace;
                    changeTitleColor(false);
                    isDraw = true;
                }
            }
            // bDiscontinuousFlg makes the warning appear only once per trace. stop() keeps the
            // discontinuous text in place of Str_Stop and then clears the flag for the next trace.
            if ((StatusResult & (int)RealTimeTraceForm.RTM_ERROR_STATUS.TRC_DISCON_ERR) == (int)RealTimeTraceForm.RTM_ERROR_STATUS.TRC_DISCON_ERR && !bDiscontinuousFlg)
            {
                bDiscontinuousFlg = true;
                textBox_traceStatus.Text = Properties.Resources.Str_Discontinuous;
                Common.dispWarning(Properties.Resources.WarnMsg_Discontinuous);
            }
            // With nothing new, for example 500 samples in the table and 500 already drawn, the
            // tick sleeps 5 ms on the UI thread and returns.
            if (gstSTraceTbl.Count <= m_nNumOfData)
            {
                // 取得してくるデータがない場合スリープ
                System.Threading.Thread.Sleep(5);
                return;
            }
            // Records the new count and moves the gauge to the newest sample at index Count - 1.
            // The graph is redrawn only when it is wider than MIN_GRAPH_WIDTH.
            m_nNumOfData = gstSTraceTbl.Count;
            dspGageData((int)m_nNumOfData - 1, true, false);
            setTraceGraphPrp(trgSts);
            setGraphLeftPosition();
            if (axGrpVGLdr1.Width > MIN_GRAPH_WIDTH)
            {
                axGrpVGLdr1.FuncGrpDraw(1);
            }

            //ファイル保持
            if ((int)rtm.getAutoTraceInf().bSave == 1)
            {
                // IsBufferFull is cleared as soon as it is seen, so each full buffer is written to
                // disk once.
                if (this.m_stTraceComandPrm.IsBufferFull)
                {
                    this.m_stTraceComandPrm.IsBufferFull = false;

                    string szFileName = rtm.getAutoTraceInf().szSaveFile;
                    // The name must contain a dot. Otherwise Length - 2 is -1 and the index
                    // throws. Only the part before the last dot counts as the base name.
                    string[] fileNameSp = szFileName.Split('.');

                    // 拡張子を取る
                    string _saveSariFile = fileNameSp[fileNameSp.Length - 2];
                    int nPos = 0;
                    int nEndPos = 0;

                    // A nonzero bSaveSize turns on split saving into numbered files.
                    if (rtm.getAutoTraceInf().bSaveSize != 0)
                    {
                        rtm.m_stRtmWaveInf.bySaveKind = 0;
                        int nStart = 0;
                        int nEnd = gstSTraceTbl.Savecount;
                        if (savefile_no > 0)
                        {
                            //２つ目以降を保存するときはプリトリガはなくす
                            rtm.m_stRtmWaveInf.nNumOfPreTrig = 0;
                        }


                        // Only the part before the extension gets the number, so
                        // "a.b_dir\\run.csv" becomes "a.b_dir\\run_1.csv" when savefile_no is 0,
                        // and "run_2.csv" on the next save, with the other dots put back by the
                        // loop.
                        fileNameSp[fileNameSp.Length - 2] = _saveSariFile + "_" + (savefile_no + 1);
                        String szChangeName = fileNameSp[0];
                        for (int i = 1; i < fileNameSp.Length; i++)
                        {
                            szChangeName += ("." + fileNameSp[i]);
                        }
                        // Writes samples 0 to Savecount along with data and the remaining byte
                        // budget, size. The return value is taken as the bytes written and is
                        // taken away from size.
                        nEndPos = doc.SaveFile(szChangeName,
                                          (global::TraceMode)traceMode,
                                          nStart,
                                          nEnd,
                                          0,
                                          0,
                                          data,
                                          nPos,
                                          size,
                                          MainSetting.Default.Language,
                                          1);
                        // size starts as nSaveSizeAll megabytes in start(), for example 2 gives
                        // 2097152. When the budget is used up, the trace stops and auto trace is
                        // turned off.
                        size -= nEndPos;
                        if (size <= 0)
                        {
                            // Because bSave is 1, stop() also calls TraceSaveOverWrite and resets
                            // savefile_no and size to 0. The increment below therefore leaves
                            // savefile_no at 1 on this path.
                            this.stop(true);
                            this.m_stTraceComandPrm.IsAutoTrace = false;
                            Common.dispWarning(Properties.Resources.WarnMsg_FileSizeOver);
                        }
                        savefile_no++;
                    }
                }
            }
        }

        /// <summary>
        /// Stops the panel from being dragged wider than SPLITTER_MAX_WIDTH. The button caption "＿"
        /// marks the panel as open.
        /// </summary>
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (splitContainer1.SplitterDistance > SPLITTER_MAX_WIDTH)
            {
                splitContainer1.SplitterDistance = SPLITTER_MAX_WIDTH;
                button_Resize.Text = "＿";
            }
        }
        /// <summary>
        /// The caption shows the state: "□" means the panel is collapsed and a click opens it to
        /// full width, and any other caption collapses it to 0.
        /// </summary>
        private void button_Resize_Click(object sender, EventArgs e)
        {
            if (button_Resize.Text == "□")
            {
                splitContainer1.SplitterDistance = SPLITTER_MAX_WIDTH;
                button_Resize.Text = "＿";
            }
            else
            {
                splitContainer1.SplitterDistance = 0;
                button_Resize.Text = "□";
            }
        }

        /// <summary>
        /// The observers are registered before the first OnUpdate so later document changes reach
        /// the form. OnUpdate runs before initRealTimeTraceGraph, so rtm, graphPos and graphLine
        /// are filled before the graph is set up. The closing resize call lays out the graph
        /// control.
        /// </summary>
        private void InitData()
        {
            doc.AddObserver_GraphLineInfo(new EventHandler(OnGraphLineUpdate));
            doc.AddObserver_GraphPosInfo(new EventHandler(OnGraphPosUpdate));
            doc.AddObserver(new EventHandler(OnUpdate));
            OnUpdate(this, null);
            initRealTimeTraceGraph();
            OnUpdateMonitorTub();
            OnUpdateGraphTub();
            axGrpVGLdr1_Resize(this, null);
        }
        /// <summary>
        /// Each graph-line event from the document opens a modal message box.
        /// </summary>
        private void OnGraphLineUpdate(object sender, EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("OnGraphLineUpdate：Documentからのイベント受理しました！");
        }
        /// <summary>
        /// Each graph-position event from the document opens a modal message box.
        /// </summary>
        private void OnGraphPosUpdate(object sender, EventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("OnGraphPosUpdate：Documentからのイベント受理しました！");
        }
        /// <summary>
        /// Pulls fresh copies of all wave settings from doc into the fields, building new 8-element
        /// analog and 16-element digital arrays on each call. It then refreshes every tab and the
        /// graph control, so any document change shows up everywhere at once.
        /// </summary>
        private void OnUpdate(object sender, EventArgs e)
        {
            rtm = doc.getRtmWaveInfo();
            setting = doc.getSettingInfo();
            analog = new ANALOG_WAVEINF[8];
            for (int no = 0; no < 8; no++)
            {
                analog[no] = rtm.getAnalogWaveInf(no);
            }
            digital = new DIGITAL_WAVEINF[16];
            for (int no = 0; no < 16; no++)
            {
                digital[no] = rtm.getDigitalWaveInf(no);
            }
            graphPos = rtm.getGraphPosInf();
            graphLine = rtm.getGraphLineInf();

            OnUpdateMonitorTub();
            OnUpdateGraphTub();
            OnUpdateCursorTub();
            OnUpdateViewTub();
            OnUpdateOCXGraph();
        }
        /// <summary>
        /// The line and grid colours are stored as Win32 COLORREF values, so
        /// ColorTranslator.FromWin32 turns them into Color before they are given to the graph
        /// control, and the graph is redrawn.
        /// </summary>
        private void OnUpdateOCXGraph()
        {
            axGrpVGLdr1.GrpBackColor = System.Drawing.ColorTranslator.FromWin32((int)graphLine.dwGrpBackColor);
            axGrpVGLdr1.SubXAxisCl = System.Drawing.ColorTranslator.FromWin32((int)graphLine.dwGridLineColor);
            axGrpVGLdr1.SubXAxisBo = (int)graphLine.nGridLineThickness;
            axGrpVGLdr1.SubXAxisLn = (int)graphLine.nGridLineKind;
            axGrpVGLdr1.CursorACl = System.Drawing.ColorTranslator.FromWin32((int)graphLine.dwCurALineColor);
            axGrpVGLdr1.CursorABo = (int)graphLine.nCurALineThickness;
            axGrpVGLdr1.CursorALn = (int)graphLine.nCurALineKind;
            axGrpVGLdr1.CursorBCl = System.Drawing.ColorTranslator.FromWin32((int)graphLine.dwCurBLineColor);
            axGrpVGLdr1.CursorBBo = (int)graphLine.nCurBLineThickness;
            axGrpVGLdr1.CursorBLn = (int)graphLine.nCurBLineKind;
            axGrpVGLdr1.TriggerCl = System.Drawing.ColorTranslator.FromWin32((int)graphLine.dwCurtriggerLineColor);
            axGrpVGLdr1.TriggerBo = (int)graphLine.nCurtriggerLineThickness;
            axGrpVGLdr1.TriggerLn = (int)graphLine.nCurtriggerLineKind;
            axGrpVGLdr1.FuncGrpDraw(1);
        }

        /// <summary>
        /// Setting data_change here makes the next save go through Save As. A pending auto-trace
        /// start is cancelled, because a manual start or stop takes its place.
        /// </summary>
        private void button_Start_Stop_Click(object sender, EventArgs e)
        {
            data_change = true;

            if (bAutoTraceFlg)
            {
                timer_AutoTrace.Stop();
                bAutoTraceFlg = false;
            }
            if (!isTracing)
            {
                start();
            }
            else
            {
                // A manual stop outside RTM mode clears isDraw, so stop() clears the graph data
                // instead of redrawing it.
                if (traceMode != TRACE_MODE.RTM) { isDraw = false; }
                stop(true);
            }
        }

        /// <summary>
        /// tStartTime is read as seconds from 1970-01-01 and moved to local time. For example, 3600
        /// gives 01:00:00 UTC on that day, in local time. The two times are compared as formatted
        /// strings, so they match only within the same displayed second. A match stops the
        /// auto-trace timer, marks the run as an auto trace and starts it. data_change is set even
        /// when there is no match.
        /// </summary>
        private bool IsSetAutoTraceTimeAndGo()
        {
            data_change = true;

            DateTime now = DateTime.Now;

            Int64 calendarVal = rtm.getAutoTraceInf().tStartTime;
            DateTime calendarValTime = new DateTime(1970, 1, 1);
            DateTime calendarValA = calendarValTime.AddSeconds(calendarVal).ToLocalTime();

            if (now.ToString() == calendarValA.ToString())
            {
                timer_AutoTrace.Stop();
                bAutoTraceFlg = false;

                m_stTraceComandPrm.IsAutoTrace = true;
                start();
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Needs a MainForm MDI parent and pauses its connection check. stop() and FormClosed turn
        /// it back on. It clears the previous graph, cursors, monitor values and channel X biases
        /// before checking the trigger, then sets the save budget and trigger condition and calls
        /// doc.Start. Only after a zero return does it set isTracing and start the timer.
        /// </summary>
        private void start()
        {
            MainForm mainForm = this.MdiParent as MainForm;
            if (mainForm == null)
            {
                Common.dispError(Properties.Resources.WarnMsg_ForcedEnding);
                return;
            }
            mainForm.StopConnectionCheck();


            int iRet = 0;
            bool blLastFlag = false;
            ResetGraphScroll();
            ResetCursolScroll();
            OnUpdateCursorTub();
            ClearMonitorData();
            if (gstSTraceTbl.Count > 0)
            {
                axGrpVGLdr1.CursolXdat = 0;
                axGrpVGLdr1.CursolXdatB = 0;
                doc.Access.ClearGraphData();
                axGrpVGLdr1.FuncGrpErase(0);
                axGrpVGLdr1.FuncGrpDraw(0);
            }
            isSaved = false;

            for (int iCh = 0; iCh < VIEW_CH_MAX; iCh++)
            {
                graphPos.nChXBias[iCh] = 0;
            }

            m_nNumOfData = 0;
            m_bGraphFirstFlg = false;
            
            int iRetTrg = checkTrigger();
            // A checkTrigger result of -2 means the trigger setting is rejected. In HIM mode, -1
            // (no trigger) is also refused, because that mode needs a trigger.
            if (iRetTrg == -2)
            {
                Common.dispWarning(Properties.Resources.WarnMsg_TraceTrg);
                return;
            }
            else if (iRetTrg == -1
                    && this.traceMode == RealTimeTraceForm.TRACE_MODE.HIM)
            {
                Common.dispWarning(Properties.Resources.WarnMsg_TraceTrgNo);
                return;
            }
            size = rtm.getAutoTraceInf().nSaveSizeAll * 1024 * 1024;
            // The trigger condition byte is copied into the table's Orand before the start, so the
            // collected data is checked against the current condition.
            gstSTraceTbl.Orand = (int)rtm.m_stRtmWaveInf.byTrgCondition; //トリガ条件を設定する


            iRet = doc.Start((global::TraceMode)this.traceMode, comboBox_Bank.SelectedIndex);
            if (iRet != 0)
            {
                // Each failure code picks a message and whether stop() should also send a device
                // stop. Only -2 and -3 send it. Any nonzero code not listed shows no message and
                // stops without a device stop.
                switch (iRet)
                {
                    case -1:
                        Common.dispWarning(Properties.Resources.WarnMsg_NotConnectINV);
                        blLastFlag = false;
                        break;
                    case -2:
                        Common.dispWarning(Properties.Resources.WarnMsg_NotConnectINV);
                        blLastFlag = true;
                        break;
                    case -3:
                        Common.dispWarning(Properties.Resources.WarnMsg_NotConnectINV);
                        blLastFlag = true;
                        break;
                    case -4:
                        Common.dispWarning(Properties.Resources.WarnMsg_TraceInvSettingErr);
                        blLastFlag = false;
                        break;
                    case -5:
                        Common.dispWarning(Properties.Resources.WarnMsg_NotConnectINV);
                        blLastFlag = false;
                        break;
                    case -7:
                        Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
                        blLastFlag = false;
                        break;
                }
                stop(blLastFlag);
                return;
            }

            adaptor.SetDataReference(doc.Access);
            adaptor.SetTraceBackTrgPoint(doc.Access);

            isTracing = true;
            timer_RTM.Start();

            // A triggered trace outside TBM starts in the pre-trigger state with isDraw off. The
            // tick turns isDraw on once TRACE_NOW is seen.
            if ((checkTrigger() != -1) && (RealTimeTraceForm.TRACE_MODE.TBM != traceMode))
            {
                textBox_traceStatus.Text = Properties.Resources.Str_Pretigger;
                isDraw = false;
            }
            else
            {
                textBox_traceStatus.Text = Properties.Resources.Str_Trace;
                isDraw = true;
            }
            axGrpVGLdr1.CursolAFollowingGraph = true;

            isDrawView = false;

            TracingControl(true);
        }

        /// <summary>
        /// With bStop true, the device is asked to stop and a failure gives a warning. The timer
        /// and the tracing state are stopped in every case. If isDraw is set, the collected data is
        /// rebuilt and shown, with the gauge at the first sample outside RTM or at the last sample
        /// in RTM. If isDraw is not set, the graph data is cleared. Auto-save then writes to
        /// szSaveFile, and the split-save counters are reset.
        /// </summary>
        private void stop(Boolean bStop)
        {
            if (bStop && !doc.Stop((int)traceMode))
            {
                Common.dispWarning(Properties.Resources.WarnMsg_TraceNotExpectErr);
            }
            timer_RTM.Stop();
            isTracing = false;
            doc.Access.UpdateDigitalData();
            axGrpVGLdr1.CursolAFollowingGraph = false;
            changeTitleColor(true);

            if (bDiscontinuousFlg == false)
            {
                textBox_traceStatus.Text = Properties.Resources.Str_Stop;
            }
            bDiscontinuousFlg = false;
            TracingControl(false);
            if (isDraw)
            {
                isDrawView = true;
                adaptor.Set();

                doc.Access.MakeVisibleWaveData();
                doc.RelocateWaveData();
                adaptor.SetDataReference(doc.Access);

                if (gstSTraceTbl.Count > 0)
                {
                    setGagePosition(traceMode);
                    if (this.traceMode != TRACE_MODE.RTM)
                    {
                        dspGageData(0, true, true);
                    }
                    else
                    {
                        dspGageData((int)(gstSTraceTbl.Count - 1), true, true);
                    }
                }
                else
                {
                    // With no samples, the graph scroll bar is disabled because there is nothing
                    // to move through.
                    this.hScrollBar_GrphMove.Enabled = false;
                }
                axGrpVGLdr1.FuncGrpDraw(0);
            }
            else
            {
                doc.Access.ClearGraphData();
            }
            isDraw = false;

            //保存
            if ((int)rtm.getAutoTraceInf().bSave == 1)
            {
                saveFilePath = rtm.getAutoTraceInf().szSaveFile;
                // The result is not checked. When isDraw was off, isDrawView is left as it was,
                // and TraceSaveOverWrite may report that there is no data.
                TraceSaveOverWrite();
            }
            savefile_no = 0;
            size = 0;

            MainForm mainForm = this.MdiParent as MainForm;
            if (mainForm == null ){
                Common.dispError(Properties.Resources.WarnMsg_ForcedEnding); return; }
            mainForm.StartConnectionCheck();
        }
        /// <summary>
        /// isStarting controls the settings that must not change during a trace, and which ones
        /// depends on the mode. The last group follows isTracing instead. start() sets isTracing
        /// before this call and stop() clears it before this call, so both agree in those calls.
        /// </summary>
        private void TracingControl(Boolean isStarting)
        {
            if (traceMode != TRACE_MODE.RTM)
            {
                groupBox_Graph.Enabled = !isStarting;
            }
            else
            {
                this.label_Graph_YSelect.Enabled = !isStarting;
                this.numericUpDown_XPos.Enabled = !isStarting;
                this.label_Graph_MagSelect.Enabled = !isStarting;
                this.numericUpDown_zoom.Enabled = !isStarting;
                this.button_ResetLinePos.Enabled = !isStarting;
                this.button_YGraphAdjust.Enabled = !isStarting;
                this.button_DetectPeak.Enabled = !isStarting;
            }
            groupBox_GridSubAxis.Enabled = !isStarting;
            button_ColorSetting.Enabled = !isStarting;

            if (traceMode == TRACE_MODE.HIM)
            {
                button_ReLoad.Enabled = !isStarting;
            }

            button_Save.Enabled = !isTracing;
            button_Copy.Enabled = !isTracing;
            radioButton_Disp_Vertical.Enabled = !isTracing;
            radioButton_Disp_Horizontal.Enabled = !isTracing;
            radioButton_Disp_Nothing.Enabled = !isTracing;
            radioButton_CurA.Enabled = !isTracing;
            radioButton_CurB.Enabled = !isTracing;
            radioButton_CurAB.Enabled = !isTracing;
        }
        private void button_Save_Click(object sender, EventArgs e)
        {
            TraceSaveOverWrite();
        }

        /// <summary>
        /// Returns OK after warnings about a running trace or missing data, so a close can go on,
        /// and returns Cancel only when SaveFile returns 0. With no path or changed data, it goes
        /// to TraceSaveAs. Otherwise it overwrites saveFilePath. The isDrawSave branch writes all
        /// samples with the cursor positions, and the other branch writes the visible window.
        /// Outside TBM with split saving on, the data is spread over numbered files.
        /// </summary>
        public DialogResult TraceSaveOverWrite()
        {
            int nRet = 0;

            if (isTracing)
            {
                Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
                return DialogResult.OK;
            }
            if (!isDrawView ||
                (gstSTraceTbl.Count == 0 && traceMode == TRACE_MODE.TBM))
            {
                Common.dispWarning(Properties.Resources.WarnMsg_NotTraceData);
                return DialogResult.OK;
            }
            if (saveFilePath == "" || data_change == true)
            {
                return TraceSaveAs();
            }
            else
            {
                this.Text = System.IO.Path.GetFileName(saveFilePath);
                string[] sp_saveFilePath = saveFilePath.Split('.');
                // The path must contain a dot, as in the auto-save naming in the tick.
                string saveFilePath_temp = sp_saveFilePath[sp_saveFilePath.Length - 2];
                int SaveNum = 1;
                if (isDrawSave)
                {
                    int nStart = axGrpVGLdr1.CursolXdat;
                    int nEnd = axGrpVGLdr1.CursolXdatB;
                    rtm.m_stRtmWaveInf.bySaveKind = 0;

                    int AllSize = rtm.getAutoTraceInf().nSaveSizeAll * 1024 * 1024;
                    int saveIndex = 0;
                    int start = 0;

                    if (traceMode != TRACE_MODE.TBM && rtm.getAutoTraceInf().bSaveSize == 1)
                    {
                        // The number of files is the sample count divided by nSaveSize, rounded
                        // up. For example, 2500 samples with nSaveSize 1000 gives 2499 / 1000 + 1
                        // = 3. An nSaveSize of 0 throws here.
                        SaveNum = (int)((gstSTraceTbl.Count - 1) / (rtm.getAutoTraceInf().nSaveSize)) + 1;
                    }

                    // A nonzero savefile_no means the tick has already written numbered parts, so
                    // saving goes on from the next number. For example, savefile_no 2 makes the
                    // first file here "_3".
                    if (savefile_no != 0)
                    {
                        start = rtm.getAutoTraceInf().nSaveSize;
                    }

                    for (int j = 0; j < SaveNum; j++)
                    {
                        if (start != 0)
                        {
                            sp_saveFilePath[sp_saveFilePath.Length - 2] = saveFilePath_temp + "_" + (savefile_no + j + 1);
                            saveFilePath = sp_saveFilePath[0];
                            for (int i = 1; i < sp_saveFilePath.Length; i++)
                            {
                                saveFilePath += ("." + sp_saveFilePath[i]);
                            }
                        }

                        nRet = doc.SaveFile(saveFilePath,
                                          (global::TraceMode)traceMode,
                                          saveIndex,
                                          (int)gstSTraceTbl.Count,
                                          nStart,
                                          nEnd,
                                          data,
                                          start,
                                          AllSize,
                                          MainSetting.Default.Language,
                                          0);
                        // When start is 0, only one file is written, so the numbered loop runs
                        // only as a follow-on to auto-split saving.
                        if (nRet == 0 || start == 0)
                        {
                            break;
                        }
                        // Each later file starts nSaveSize samples further on, and the bytes
                        // written are taken from the total budget.
                        saveIndex = saveIndex + rtm.getAutoTraceInf().nSaveSize;
                        AllSize = AllSize - nRet;
                        if (AllSize <= 0)
                        {
                            Common.dispWarning(Properties.Resources.WarnMsg_FileSizeOver);
                            break;
                        }


                    }
                    if (nRet == 0)
                    {
                        Common.dispWarning(Properties.Resources.WarnMsg_FileSaveErr);
                        return DialogResult.Cancel;
                    }
                    else
                    {
                        isSaved = true;
                        data_change = false;
                    }
                }
                else
                {
                    // The range is the visible window. It starts at the axis offset in samples and
                    // ends at the scroll position plus the index of the rightmost visible sample.
                    // Cursors A and B are passed separately.
                    int nStart = (int)(axGrpVGLdr1.AxisXOffset / getSamplingTime()); //挿入ポイント数
                    uint nEnd = (uint)(m_unScPos + getGrpRightIndex(logfont));

                    int AllSize = rtm.getAutoTraceInf().nSaveSizeAll * 1024 * 1024;
                    int saveIndex = 0;
                    int nCsorA = axGrpVGLdr1.CursolXdat;
                    int nCsorB = axGrpVGLdr1.CursolXdatB;

                    if (traceMode != TRACE_MODE.TBM && rtm.getAutoTraceInf().bSaveSize == 1)
                    {
                        SaveNum = (int)((gstSTraceTbl.Count - 1) / (rtm.getAutoTraceInf().nSaveSize)) + 1;
                    }

                    // In this branch saveIndex is the offset handed to SaveFile and also the flag
                    // for numbered naming, taking the place of start in the branch above.
                    if (savefile_no != 0)
                    {
                        saveIndex = rtm.getAutoTraceInf().nSaveSize;
                    }

                    for (int j = 0; j < SaveNum; j++)
                    {
                        if (saveIndex != 0)
                        {
                            sp_saveFilePath[sp_saveFilePath.Length - 2] = saveFilePath_temp + "_" + (savefile_no + j + 1);
                            saveFilePath = sp_saveFilePath[0];
                            for (int i = 1; i < sp_saveFilePath.Length; i++)
                            {
                                saveFilePath += ("." + sp_saveFilePath[i]);
                            }
                        }

                        nRet = doc.SaveFile(saveFilePath,
                                          (global::TraceMode)traceMode,
                                          nStart,
                                          (int)nEnd,
                                          nCsorA,
                                          nCsorB,
                                          data,
                                          saveIndex,
                                          AllSize,
                                          MainSetting.Default.Language,
                                          0);

                        // As above, a zero saveIndex limits the save to a single file, and a 0
                        // return ends the loop as a failure.
                        if (nRet == 0 || saveIndex == 0)
                        {
                            break;
                        }
                        nStart = nStart + rtm.getAutoTraceInf().nSaveSize; //挿入ポイント数

                        AllSize = AllSize - nRet;
                        if (AllSize <= 0)
                        {
                            Common.dispWarning(Properties.Resources.WarnMsg_FileSizeOver);
                            break;
                        }
                    }
                    if (nRet == 0)
                    {
                        Common.dispWarning(Properties.Resources.WarnMsg_FileSaveErr);
                        return DialogResult.Cancel;
                    }
                    isSaved = true;
                    data_change = false;
                }


            }
            return DialogResult.OK;
        }
    }
}
