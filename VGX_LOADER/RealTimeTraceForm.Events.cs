/*
 * Handles the trace window's user actions: saving the captured trace, copying a picture of the
 * window, changing trace details, reloading, and moving the chart control axGrpVGLdr1 from its
 * scroll bars. TraceSaveAs builds a filter list from traceMode and then routes the chosen file by
 * its extension. A CSV file goes to doc.SaveFile, a JPEG goes to an export of the graph image, and
 * the mode's own format goes to a save that may be split over several numbered files. The details
 * dialog and the reload button both clear the chart through doc.Access, zero the per-channel X
 * bias and set the flags isDrawView, data_change and isTracing. The save and scroll handlers check
 * those flags before they act. The graph scroll handler keeps hScrollBar_GrphMove inside the trace
 * table and moves the chart by the difference from m_unScPos.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using Wrap;
using VGX_RTM_Dialog;
using AxGRPVGLDRLib;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.FileIO;
using System.Linq;
using VGX_LOADER.FormSource.MainForm.SettingFile;

/// <summary>
/// RealTimeTraceForm.cs
/// [機  能] トレース画面クラス
/// [注  意] GageG = cursolXdat(A), 
///          GageH = cursolXdatB(B)
/// </summary>

namespace VGX_LOADER
{
    public partial class RealTimeTraceForm : Form
    {
        #region trace save as

        /// <summary>
        /// データ保存ダイアログで[OK]押下時の挙動を制御する。
        /// </summary>
        public DialogResult TraceSaveAs()
        {

            // Holds the value returned by doc.SaveFile. Both save paths treat 0 as failure, and
            // the split path also subtracts each nonzero value from its size budget.
            int result = 0;

            // Trace中の場合はメッセージを出力
            if (isTracing)
            {
                // Saving is refused while a trace runs. The method still returns OK here, as it
                // also does for the no-data case below.
                Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
                return DialogResult.OK;
            }

            // Triggerが遅い場合は強制保存
            if (!isDrawView)
            {                
                // エラーメッセージ              
                Common.dispWarning(Properties.Resources.WarnMsg_NotTraceData);
                // isDrawView is false when no trace data has been drawn, so there is nothing to
                // write.
                return DialogResult.OK;
            }

            // The dialog is disposed on every path that reaches it: the two failure returns and
            // the normal end.
            SaveFileDialog saveDialog = new SaveFileDialog();
            string UserSetDir = "";

            // Each mode puts its own extension first in the filter list. It also strips that
            // suffix from the window title, because the title becomes the default file name below.
            switch (traceMode)
            {
                case TRACE_MODE.RTM:
                    saveDialog.Filter = Properties.Resources.SaveDlg_Filter_RealTimeTrace_RTX_File + "|*.RT1";
                    UserSetDir = Properties.Resources.Str_RealTimeTrace;
                    if (this.Text.Contains(".RT1"))
                    {
                        // For a title such as "trace.RT1", this drops the last four characters and
                        // leaves "trace".
                        this.Text = this.Text.Remove(this.Text.Length - ".RT1".Length);
                    }
                    break;

                case TRACE_MODE.HIM:
                    saveDialog.Filter = Properties.Resources.SaveDlg_Filter_RealTimeTrace_HTX_File + "|*.HT1";
                    UserSetDir = Properties.Resources.Str_HistoricalTrace;
                    if (this.Text.Contains(".HT1"))
                    {
                        this.Text = this.Text.Remove(this.Text.Length - ".HT1".Length);
                    }
                    break;

                case TRACE_MODE.TBM:
                    saveDialog.Filter = Properties.Resources.SaveDlg_Filter_RealTimeTrace_TBX_File + "|*.TB1";
                    UserSetDir = Properties.Resources.Str_Traceback;
                    if (this.Text.Contains(".TB1"))
                    {
                        this.Text = this.Text.Remove(this.Text.Length - ".TB1".Length);
                    }
                    break;
            }

            // The CSV and JPG entries are added for every mode, labelled with the mode name in
            // UserSetDir. The native format therefore stays first in the list, followed by CSV and
            // then JPG.
            saveDialog.Filter += "|" + UserSetDir + Properties.Resources.SaveDlg_Filter_RealTimeTrace_CSV_File + "|*.CSV";
            if (this.Text.Contains(".CSV"))
            {
                this.Text = this.Text.Remove(this.Text.Length - ".CSV".Length);
            }
            saveDialog.Filter += "|" + UserSetDir + Properties.Resources.Str_jpg + "|*.JPG";
            if (this.Text.Contains(".JPG"))
            {
                this.Text = this.Text.Remove(this.Text.Length - ".JPG".Length);
            }

            // ファイル名の設定
            saveDialog.FileName = this.Text;

            // When no save error occurs, this result is also what the method returns.
            DialogResult rt = saveDialog.ShowDialog();
            if (rt == DialogResult.OK)
            {
                // ファイル名文字列切出し、保存
                string strMessage = saveDialog.FileName.Substring(saveDialog.FileName.Length - ".CSV".Length, ".CSV".Length).ToUpperInvariant();
                if (strMessage == ".CSV")
                {
                    // TraceDataの書き出し処理
                    rtm.m_stRtmWaveInf.bySaveKind = 0;
                    // The positions of cursor A (GageG) and cursor B (GageH) are passed only to
                    // the CSV save. The native save below passes 0 for both.
                    int grpA = axGrpVGLdr1.CursolXdat;
                    int grpB = axGrpVGLdr1.CursolXdatB;
                    // Compared with the split save below, this call passes 0 as its third
                    // argument, both cursor positions, nSaveSize in place of a start position, and
                    // 0 in place of the size budget.
                    result = doc.SaveFile(saveDialog.FileName, (global::TraceMode)traceMode, 0, (int)gstSTraceTbl.Count
                                                                                 , grpA
                                                                                 , grpB
                                                                                 , data
                                                                                 , (int)rtm.getAutoTraceInf().nSaveSize
                                                                                 , 0
                                                                                 , MainSetting.Default.Language, 0);

                    // ファイル保存に失敗した場合はエラー出力
                    if (result == 0)
                    {
                        // On failure the dialog is released and Cancel is returned. saveFilePath,
                        // the title, isSaved and data_change keep their previous values.
                        Common.dispWarning(Properties.Resources.WarnMsg_FileSaveErr);

                        // 開放処理
                        saveDialog.Dispose();
                        saveDialog = null;

                        return DialogResult.Cancel;
                    }

                    // WindowTitleと保存パスの更新
                    saveFilePath = saveDialog.FileName;
                    // isSaved and data_change change only after a nonzero result, and the title
                    // shows the file name without its folder.
                    this.Text = Path.GetFileName(saveFilePath);
                    isSaved = true;
                    data_change = false;
                }
                // グラフ描画データのファイル生成
                else if (strMessage == ".JPG")
                {
                    // A JPEG export clears saveFilePath and leaves the title, isSaved and
                    // data_change untouched.
                    saveFilePath = "";
                    // グラフイメージの作成
                    Image image = adaptor.GetGraphImage();
                    // ファイル生成
                    if (image != null)
                    {
                        // The image returned by GetGraphImage is disposed here after it is
                        // written. A null image gives a warning and no file.
                        image.Save(saveDialog.FileName, ImageFormat.Jpeg);
                        image.Dispose();
                    }
                    else
                    {
                        Common.dispWarning(Properties.Resources.WarnMsg_CopyErr);
                    }
                }
                else // throughメモリ分割保存
                {
                    // 保存可能最大ファイルサイズ
                    int nSaveFilesizeMax = (int)rtm.getAutoTraceInf().nSaveSizeAll * 1024 * 1024;
                    // 保存ファイルパス
                    string filePath = saveDialog.FileName;

                    // ファイル名切出し
                    string[] strPathParts = filePath.Split(new char[] { '.' });
                    // 拡張子前までのファイル名切出し
                    string strFileName = strPathParts[strPathParts.Length - 2];

                    // 分割保存のループ回数
                    int nLoopCount = 1;

                    // データ表示開始位置
                    int nStartPos = 0;

                    // シューティングガラフ(WaveForm)モード：分割保存の場合
                    if ((traceMode != TRACE_MODE.TBM)
                        && (rtm.getAutoTraceInf().bSaveSize == 1))
                    {
                        // This is a ceiling division of the table count by the unit size. 2500
                        // entries with an nSaveSize of 1000 give (2499 / 1000) + 1 = 3 files, and
                        // an empty table gives (−1 / 1000) + 1 = 1. The split applies only outside
                        // TBM and when bSaveSize is 1.
                        nLoopCount = (int)((gstSTraceTbl.Count - 1) / rtm.getAutoTraceInf().nSaveSize + 1);
                    }
                    // 通番がある場合は分割保存の単位サイズを設定
                    if (savefile_no != 0)
                    {
                        // A nonzero savefile_no sets nStartPos to the unit size, which turns on
                        // numbered names and lets the loop go on. With savefile_no at 0, nStartPos
                        // stays 0 and the loop stops after its first save, whatever nLoopCount is.
                        nStartPos = rtm.getAutoTraceInf().nSaveSize;
                    }

                    // データ保存ループ
                    rtm.m_stRtmWaveInf.bySaveKind = 0;
                    // nCnt is passed as the third argument of each save and grows by nSaveSize
                    // after each file.
                    int nCnt = 0;
                    for (int i = 0; i < nLoopCount; i++)
                    {
                        // ファイル名文字列の加工
                        if (nStartPos != 0)
                        {
                            // ファイル名の切出し
                            strPathParts[strPathParts.Length - 2] = strFileName + "_" + (savefile_no + i + 1).ToString();

                            // ファイル名作り直し
                            filePath = strPathParts[0];
                            // The path was split at every dot, so the part before the last dot
                            // gets the number and the parts are joined back. With savefile_no 2,
                            // "dir\run.RT1" becomes "dir\run_3.RT1" on the first pass and
                            // "dir\run_4.RT1" on the next.
                            for (int j = 1; j < strPathParts.Length; j++)
                            {
                                filePath += "." + strPathParts[j];
                            }
                        }
                        // レポート書き出し
                        result = doc.SaveFile(filePath, (global::TraceMode)traceMode, nCnt, (int)gstSTraceTbl.Count
                                                                               , 0
                                                                               , 0
                                                                               , data
                                                                               , nStartPos
                                                                               , nSaveFilesizeMax
                                                                               , MainSetting.Default.Language, 0);

                        // The loop stops on a failed save, and also after the first file when
                        // nStartPos is 0.
                        if ((result == 0) || (nStartPos == 0))
                        {
                            break;
                        }
                        nCnt += rtm.getAutoTraceInf().nSaveSize;
                        // Each save's return value is taken off the budget. A 10 MB budget (10 ×
                        // 1024 × 1024 = 10485760) with saves returning 4000000 each leaves
                        // 6485760, then 2485760, then −1514240. At that point the warning appears
                        // and no more files are written.
                        nSaveFilesizeMax -= result;
                        if (nSaveFilesizeMax <= 0)
                        {
                            Common.dispWarning(Properties.Resources.WarnMsg_FileSizeOver);
                            break;
                        }
                    }

                    // ファイル保存に失敗した場合はエラー出力
                    if (result == 0)
                    {
                        // A failure on any pass returns Cancel, even though earlier numbered files
                        // were already written. Stopping because the budget ran out leaves result
                        // nonzero, so it goes through the success path.
                        Common.dispWarning(Properties.Resources.WarnMsg_FileSaveErr);

                        // 開放処理
                        saveDialog.Dispose();
                        saveDialog = null;

                        return DialogResult.Cancel;
                    }
                    // WindowTitleと保存パスの更新
                    saveFilePath = saveDialog.FileName;
                    // The title and saveFilePath take the name chosen in the dialog, not the
                    // numbered names that were written.
                    this.Text = Path.GetFileName(saveFilePath);
                    isSaved = true;
                    data_change = false;
                }
            }

            // 開放処理
            saveDialog.Dispose();
            saveDialog = null;

            return rt;
        }
        #endregion

        #region UI Control

        /// <summary>
        /// 「コピー」ボタンクリックイベント
        /// </summary>
        private void button_Copy_Click(object sender, EventArgs e)
        {
            // 擬似画面イメージ取得
            Bitmap bm = new Bitmap(this.Width, this.Height);
            // The form's own rendering forms the background, and the chart image from adaptor is
            // drawn over the chart area afterwards.
            this.DrawToBitmap(bm, new Rectangle(0, 0, this.Width, this.Height));

            // グラフ画面イメージ取得
            Image graphImage = adaptor.GetGraphImage();
            if (graphImage == null)
            {
                Common.dispWarning(Properties.Resources.WarnMsg_CopyErr);
                // The bitmap is also disposed on this early return.
                bm.Dispose();
                return;
            }

            // Both points are in screen coordinates. Their difference is the offset of the form's
            // client area from its outer top-left corner, where the DrawToBitmap output begins.
            Point WindowOriginPos = Parent.PointToScreen(Location);
            Point RealTimeTraceWindowPos = this.PointToScreen(new Point(0, 0));
            Point RelativeWindowPos = new Point(RealTimeTraceWindowPos.X - WindowOriginPos.X
                                                 , RealTimeTraceWindowPos.Y - WindowOriginPos.Y);

            // gage_with spans from the chart's left edge to the right edge of vScrollBar_GageH.
            // The leftmost gage_with pixels of the graph image are skipped, and the rest is placed
            // shifted by the same amount, so the form's rendering of that strip is kept.
            int gage_with = vScrollBar_GageH.Right - axGrpVGLdr1.Left;
            int x_add = splitContainer1.Left + splitContainer1.Panel2.Left + RelativeWindowPos.X + gage_with;
            // The code treats the chart's Left and Top as relative to splitContainer1.Panel2. The
            // positions of the panel and of the split container are therefore added to reach the
            // bitmap's coordinates.
            int y_add = splitContainer1.Top + splitContainer1.Panel2.Top + RelativeWindowPos.Y;

            int g_x = axGrpVGLdr1.Left + x_add;
            int g_y = axGrpVGLdr1.Top + y_add;
            
            using (Graphics g = Graphics.FromImage(bm))
            {
                g.DrawImage(graphImage
                             , new Rectangle(g_x, g_y, graphImage.Width - gage_with, graphImage.Height)
                             , new Rectangle(gage_with, 0, graphImage.Width - gage_with, graphImage.Height)
                             , GraphicsUnit.Pixel);
            }
            // The clipboard receives the combined bitmap, and both images are disposed afterwards.
            Clipboard.SetImage(bm);

            // 開放処理
            graphImage.Dispose();
            bm.Dispose();
        }


        /// <summary>
        /// 「詳細情報」ボタンクリックイベント
        /// </summary>
        private void button_RtmDetailInfo_Click(object sender, EventArgs e)
        { 

            // The dialog constructor reports through ref bRetExist whether there is data. When it
            // comes back false, the dialog is disposed without being shown.
            bool bRetExist = true;
            // 自動トレース詳細設定ダイアログの表示
            Dialog_WaveDetailsSetting dialog = new Dialog_WaveDetailsSetting(rtm 
                                                                              , setting
                                                                              , isTracing
                                                                              , traceMode
                                                                              , ref bRetExist);
            // データ未取得時は表示しない
            if (!bRetExist)
            {
                dialog.Dispose();
                return;
            }

            dialog.ShowDialog();
            // OKで閉じられた場合はステータスを初期化
            if (dialog.isOKClosed())
            {
                // Update保存データ
                data_change = true;

                // VTR制御データの送信
                if (traceMode == TRACE_MODE.TBM)
                {
                    // Only TBM mode sends the trigger settings. A nonzero result warns and returns
                    // before the clear confirmation, with data_change already set to true.
                    if (doc.SendTriggerInfo((global::TraceMode)traceMode) != 0)
                    {
                        Common.dispWarning(Properties.Resources.WarnMsg_NotGetINVModel);
                        dialog.Dispose();
                        return;
                    }
                }

                // Cancelling this confirmation keeps the captured data, and OnUpdate still runs
                // afterwards.
                DialogResult ret = Common.dispInfoOKCancel(Properties.Resources.InfoMsg_TraceClearConfirmation);

                if (ret == DialogResult.OK)
                {
                    // オートトレース時の設定
                    if (rtm.getAutoTraceInf().bAuto == 1)
                    {
                        bAutoTraceFlg = true;

                        // 設定時刻から起動できるか確認
                        DateTime dtNow = DateTime.Now;
                        // tStartTime is counted in seconds from the epoch built on the next line.
                        // That DateTime has Kind Unspecified, which ToLocalTime treats as UTC, so
                        // 3600 becomes one hour past the epoch in UTC, shown in local time.
                        long dtStart = rtm.getAutoTraceInf().tStartTime;
                        DateTime dtTmp = new DateTime(1970, 1, 1);
                        DateTime dtStartTime = dtTmp.AddSeconds(dtStart).ToLocalTime();

                        // A start time that has already passed stops the timer. Otherwise the
                        // timer polls every 500 ms through timer_AutoTrace_Tick. bAutoTraceFlg
                        // stays true in both cases.
                        if (dtNow > dtStartTime)
                        {
                            Common.dispWarning(Properties.Resources.WarnMsg_Err_TimeOver);
                            timer_AutoTrace.Stop();
                        }
                        else
                        {
                            timer_AutoTrace.Interval = 500;
                            timer_AutoTrace.Start();
                            Common.dispInfoOK(dtStartTime + Properties.Resources.InfoMsg_Trace_AutoMes);
                        }

                    }
                    else
                    {
                        bAutoTraceFlg = false;
                    }

                    // -2.1.7 追加(スタート時間以前に更新時、描画位置がずれる現象に対応) START
                    #region 波形表示位置情報の初期化

                    for (int i = 0; i < VIEW_CH_MAX; i++)
                    {
                        // The per-channel X biases are zeroed and passed to adaptor before the
                        // scroll bars and cursors are reset.
                        graphPos.nChXBias[i] = 0;
                    }
                    adaptor.Set();
                    #endregion
                    // -2.1.7 追加(スタート時間以前に更新時、描画位置がずれる現象に対応) END

                    // グラフスクロールの初期化ルーチン
                    ResetGraphScroll();
                    // カーソルスクロールの初期化ルーチン
                    ResetCursolScroll();

                    // データクリアとグラフ初期化
                    doc.Access.ClearGraphData();
                    // The chart is erased and drawn with argument 0 after the data is cleared.
                    // ClearMonitorData and isDrawView false then leave the form in the no-data
                    // state, where TraceSaveAs refuses to save.
                    axGrpVGLdr1.FuncGrpErase(0);
                    axGrpVGLdr1.FuncGrpDraw(0);

                    ClearMonitorData();
                    isDrawView = false; 
                }
                // Update画面表示内容
                OnUpdate(this, null);
            }
            dialog.Dispose();
            dialog = null;

        }


        /// <summary>
        /// グラフスクロール初期化
        /// </summary>
        private void ResetGraphScroll()
        {

            // -2.1.7 追加(スタート時間以前に更新時、描画位置がずれる現象に対応) START
            int offsetPos = 0;
            // -2.1.7 追加(スタート時間以前に更新時、描画位置がずれる現象に対応) END

            axGrpVGLdr1.FuncGrpXMove(offsetPos, 0);

            // A Maximum of 0 makes Value 0 the only position the bar allows.
            hScrollBar_GrphMove.Minimum = 0;
            hScrollBar_GrphMove.Maximum = 0;
            hScrollBar_GrphMove.Value = 0;

            // -2.1.7 編集(スタート時間以前に更新時、描画位置がずれる現象に対応) START
            getGrpLeftPosition(0, 0);
            // -2.1.7 編集(スタート時間以前に更新時、描画位置がずれる現象に対応) END

            // GageG位置のクリア
            dspGagePositionEdit(0.0000);

            // グラフ再描画
            axGrpVGLdr1.FuncGrpDraw(1);

            // -2.1.7 トレース期間表示更新 START
            this.label_TraceTime.Text = axGrpVGLdr1.DispStartTime + " - " + axGrpVGLdr1.DispEndTime;
            // -2.1.7 トレース期間表示更新 END

        }

        /// <summary>
        /// カーソルスクロール初期化
        /// </summary>
        private void ResetCursolScroll()
        {
            // GageG用スクロールバー初期化
            hScrollBar_GageG.Minimum = 0;
            // Both cursors return to X 0 and their Y readouts are cleared. button_ReLoad_Click
            // resets only the X positions, and only when the table holds data.
            hScrollBar_GageG.Maximum = 0;
            hScrollBar_GageG.Value = 0;

            // -2.1.7 カーソル線の表示位置がグラフ表示開始位置に追随しないように修正 START
            // カーソル線の表示位置を初期化
            axGrpVGLdr1.CursolXdat = 0;
            axGrpVGLdr1.CursolXdatB = 0;

            // カーソル表示線のY軸数値をクリアする。
            axGrpVGLdr1.YkCursolYDat = 0;
            axGrpVGLdr1.YkCursolYDatB = 0;
            // -2.1.7 カーソル線の表示位置がグラフ表示開始位置に追随しないように修正 END
        }

        /// <summary>
        /// axGrpVGLdr1リサイズイベント
        /// </summary>
        private void axGrpVGLdr1_Resize(object sender, EventArgs e)
        {
            // Returns early while timer_RTM is still null.
            if (timer_RTM == null)
            {
                return;
            }

            // The GageH bar takes its range from the vertical graph scroll bar on every resize.
            this.vScrollBar_GageH.Maximum = this.vScrollBar_GrphMove.Maximum;
            
            // GroupVguard描画処理
                       
            if (this.axGrpVGLdr1.Width > MIN_GRAPH_WIDTH)
            {
                // Drawing is skipped while tracing and when the chart is no wider than
                // MIN_GRAPH_WIDTH. The time label and m_nGraphTime are refreshed in every case.
                if (isTracing == false)
                {
                    axGrpVGLdr1.FuncGrpDraw(0);
                }
            }
            
            this.label_TraceTime.Text = axGrpVGLdr1.DispStartTime + " - " + axGrpVGLdr1.DispEndTime;

            m_nGraphTime = getXTime();
        }

        /// <summary>
        /// VGageスクロールバーのスクロールイベント
        /// </summary>
        private void vScrollBar_GageH_Scroll(object sender, ScrollEventArgs e)
        {
            OnVGage(e.Type, e.NewValue);
        }

        private void hScrollBar_GageG_Scroll(object sender, ScrollEventArgs e)
        {
            // Cursor G is ignored while tracing. Otherwise the chart is drawn with argument 0
            // before OnHGage moves the cursor, and the time label is refreshed afterwards.
            if (isTracing) { return; }

            hScrollBar_GageG.Focus();

            // グラフ描画の無効化
            axGrpVGLdr1.FuncGrpDraw(0);

            OnHGage(e.Type, (uint)e.NewValue);

            // -2.1.7 トレース期間表示更新 START
            this.label_TraceTime.Text = axGrpVGLdr1.DispStartTime + " - " + axGrpVGLdr1.DispEndTime;
            // -2.1.7 トレース期間表示更新 END

        }


        /// <summary>
        /// HScrollイベント
        /// </summary>
        private void hScrollBar_GrphMove_Scroll(object sender, ScrollEventArgs e)
        {
            // viewCnt is the displayed time truncated to an integer, which the arrow-step scaling
            // below compares with the sampling time nSplTime.
            int viewCnt = (int)getViewGraphTime();                  // 描画時間の取得
            double nSplTime = getSamplingTime();                    // サンプリング時間


            // This value becomes FuncGrpXMove's second argument. It is 1 normally, 0 after a
            // repeated left-arrow press at the start, and 2 after a repeated right-arrow press at
            // the end.
            int nMoveDef = 1;


            // データ表示されていない場合、スクロールを動かさない
            if (gstSTraceTbl.Count == 0 || isTracing) return;

            // 1msec以下の描画で、スクロールバーをドラグした際にチャタリングが発生する対応
            if (nSplTime < 1 && e.Type == ScrollEventType.ThumbTrack) return;
            // -2.1.6 既存バグ修正(1ms以下のトレース表示設定時にスクロールバーでずれる)END

            // スクロールバーの端で矢印ボタンを押した際にチャタリングが発生する対応
            if (e.Type == ScrollEventType.SmallDecrement || e.Type == ScrollEventType.SmallIncrement)
            {
                // A diff of 0 on an arrow press means the thumb is already at its limit. The
                // second such press in a row forces Minimum or Maximum and clears sCount. Any
                // press that moves the thumb also clears sCount.
                int diff = e.NewValue - e.OldValue;
                if (diff == 0 && e.Type == ScrollEventType.SmallDecrement)
                {
                    sCount++;
                    if (sCount == 2)
                    {
                        e.NewValue = this.hScrollBar_GrphMove.Minimum;
                        sCount = 0;

                        nMoveDef = 0;
                    }
                }
                else if (diff == 0 && e.Type == ScrollEventType.SmallIncrement)
                {
                    sCount++;
                    if (sCount == 2)
                    {
                        e.NewValue = this.hScrollBar_GrphMove.Maximum;
                        sCount = 0;

                        nMoveDef = 2;
                    }
                }
                else
                {
                    sCount = 0;
                }

                // 左矢印でバーのつまみが右に移動、右矢印でバーのつまみが左に移動した時は
                // バーの操作をなかったことにする
                if ((e.Type == ScrollEventType.SmallDecrement && diff > 0) ||
                    (e.Type == ScrollEventType.SmallIncrement && diff < 0))
                {
                    // A step that goes the opposite way from its arrow is dropped before anything
                    // is drawn or moved.
                    sCount = 0;
                    return;
                }

                // 描画時間がサンプリング時間以上かつ1未満の場合は、描画単位毎にスクロールバーを移動する
                if (viewCnt >= nSplTime && nSplTime < 1)
                {
                    // Arrow steps are scaled to whole view widths. With viewCnt 1 and nSplTime
                    // 0.7, (int)(1 / 0.7) = 1 and (int)(1 × 0.7) = 0, so the fallback moves diff ×
                    // 1 instead.
                    e.NewValue = e.OldValue + (int)(diff * (int)(viewCnt / nSplTime) * nSplTime);
                    if (e.NewValue == e.OldValue)
                        e.NewValue = e.OldValue + diff * (int)(viewCnt / nSplTime);
                }
                //   サンプリング時間よりも短い場合、
                // サンプリング時間飛ばしで表示する
                else if (viewCnt >= nSplTime)
                {
                    // With nSplTime of 1 or more, viewCnt 100 and nSplTime 10 make one arrow step
                    // move 10 positions. When viewCnt is below nSplTime, the bar's own step is
                    // kept.
                    e.NewValue = e.OldValue + diff * (int)(viewCnt / nSplTime);
                }
            }
            axGrpVGLdr1.FuncGrpDraw(0);

            // PostScrollを使って加算される幅をここで制限する
            // PostScrollを使って hScrollBar_GrphMove_Scroll() を呼出して
            // [nMinimum < nNewValue < nMaximum] で範囲オーバーにならないように Add の処理を変更
            if (e.NewValue <= 0)
            {
                // Values below 0 clamp to 0. A value past the last table index is set back to
                // OldValue, and the handler returns without moving the chart. A value at or past
                // Maximum is clamped to Maximum.
                e.NewValue = 0;
            }
            else if (e.NewValue > gstSTraceTbl.Count - 1)
            {
                e.NewValue = e.OldValue;
                return;
            }

            // -2.1.4 ドラムモード時の誤対応を修正 START
            if (e.NewValue >= this.hScrollBar_GrphMove.Maximum)
            {
                e.NewValue = this.hScrollBar_GrphMove.Maximum;
            }
            // -2.1.4 ドラムモード時の誤対応を修正 END

            this.hScrollBar_GrphMove.Value = e.NewValue;

            // グラフ表示位置の移動
            axGrpVGLdr1.FuncGrpXMove((int)(e.NewValue - m_unScPos), (short)nMoveDef);

            // The second chart moves by the same amount with argument 1, but only when both charts
            // report the same nonzero SubDrawPtr.
            if (axGrpVGLdr1.SubDrawPtr != 0 && axGrpVGLdr1.SubDrawPtr == axGrpVGLdr2.SubDrawPtr)
            {
                axGrpVGLdr2.FuncGrpXMove((int)(e.NewValue - m_unScPos), 1);
            }
            // The move is relative: a NewValue of 120 with m_unScPos at 100 moves the chart by 20.
            // getGrpLeftPosition receives both the old position and that difference.
            getGrpLeftPosition(m_unScPos, ((int)(e.NewValue - m_unScPos)));

        }

        private void vScrollBar_GrphMove_Scroll(object sender, ScrollEventArgs e)
        {
            // The bar's value becomes the chart's ScrollY and is drawn with argument 1, even
            // during tracing.
            vScrollBar_GrphMove.Value = e.NewValue;
            axGrpVGLdr1.ScrollY = vScrollBar_GrphMove.Value;
            axGrpVGLdr1.FuncGrpDraw(1);
        }

        private void axGrpVGLdr1_Leave(object sender, EventArgs e)
        {
            // cur is cleared here. The form cursor ends as Cursors.Default either way.
            if (cur != null)
            {
                this.Cursor = cur;
                cur = null;
            }
            this.Cursor = Cursors.Default;
        }

        #endregion

        #region Tick Function

        /// <summary>
        /// タイマ・オートトレースイベントハンドラ
        /// </summary>
        private void timer_AutoTrace_Tick(object sender, EventArgs e)
        {
            // Once button_RtmDetailInfo_Click has started the timer, each 500 ms tick calls
            // IsSetAutoTraceTimeAndGo.
            IsSetAutoTraceTimeAndGo();
        }
        #endregion

        #region private function

        /// <summary>
        /// リサイズイベントハンドラ
        /// </summary>
        private void RealTimeTraceForm_Resize(object sender, EventArgs e)
        {
            // The icon is set again from traceMode on every resize. A mode outside these three
            // leaves the icon as it is.
            switch (traceMode)
            {
                case TRACE_MODE.RTM:
                    Icon = Properties.Resources.idr_real;
                    break;

                case TRACE_MODE.HIM:
                    Icon = Properties.Resources.idr_hist;
                    break;

                case TRACE_MODE.TBM:
                    Icon = Properties.Resources.idr_back;
                    break;
            };
        }

        /// <summary>
        /// エラー詳細表示
        /// </summary>
        private void ShowRealTimeTraceStatus(ushort m_wRetStatus)
        {

            // ﾘｽﾀｰﾄ発⽣、範囲を超える時間で測定を指定したとき
            if ((m_wRetStatus & 0xC000) == 0xC000)
            {
                // The checks run from the combined bits downwards, and the first match returns, so
                // only one warning appears. 0xC001 gives the restart warning, 0x8001 the timeout
                // and 0x4001 the reset. 0x2000 alone shows the same restart message as 0xC000.
                Common.dispWarning(Properties.Resources.WarnMsg_ReStartErr);
                return;
            }

            // 10?s以下のサンプリング測定でタイムアウト
            if ((m_wRetStatus & 0x8000) > 0)
            {
                Common.dispWarning(Properties.Resources.WarnMsg_TimeoutErr);
                return;
            }

            // リセット発生
            if ((m_wRetStatus & 0x4000) > 0)
            {
                Common.dispWarning(Properties.Resources.WarnMsg_ResetErr);
                return;
            }

            // ﾊﾟﾀｰﾝﾁｪｯｸ始まり時間不正
            if ((m_wRetStatus & 0x2000) > 0) Common.dispWarning(Properties.Resources.WarnMsg_ReStartErr);
        }

        #endregion

        #region button

        /// <summary>
        /// 「再読込」ボタンクリックイベント
        /// </summary>
        private void button_ReLoad_Click(object sender, System.EventArgs e)
        {
            int result = 0;           // 関数戻り値
            bool errClose = false;    // エラー時閉じる設定

            // 各イベントハンドラ・タイマ設定の制御系データの更新
            data_change = true;

            // タイマ停止
            MainForm main = MdiParent as MainForm;
            // The form must be an MDI child of MainForm. Otherwise an error is shown and nothing
            // else happens, with data_change already true.
            if (main == null)
            {
                Common.dispError(Properties.Resources.WarnMsg_ForcedEnding);
                return;
            }

            // This method starts the connection check again only on the command-error path and on
            // Cancel.
            main.StopConnectionCheck();

            // 再読込の確認
            DialogResult ret = Common.dispInfoOKCancel(Properties.Resources.InfoMsg_TraceReloadConfirmation);

            // ロード処理
            if (ret == DialogResult.OK)
            {
                // VTRコマンド発行
                result = doc.ReHistricalCommand((global::TraceMode)traceMode);   // サーバーに再読込コマンド発行

                // VTRコマンド送信にエラーがあった場合
                if (result != 0)
                {
                    // エラー詳細表示処理をメソッド化
                    Common.dispWarning(Properties.Resources.WarnMsg_NotConnectINV);

                    // タイマ開始
                    main.StartConnectionCheck();

                    return;
                }


                // グラフデータのクリアルーチン
                if (gstSTraceTbl.Count > 0)
                {
                    // The cursors and graph are cleared only when the table holds data. isSaved,
                    // the X biases, m_nNumOfData and m_bGraphFirstFlg are reset in every case.
                    axGrpVGLdr1.CursolXdat = 0;
                    axGrpVGLdr1.CursolXdatB = 0;

                    // グラフをクリアする。
                    doc.Access.ClearGraphData();
                    axGrpVGLdr1.FuncGrpErase(0);
                    axGrpVGLdr1.FuncGrpDraw(0);
                }

                isSaved = false;

                // グラフテーブルの初期化
                for (int i = 0; i < VIEW_CH_MAX; i++)
                {
                    graphPos.nChXBias[i] = 0;
                }

                m_nNumOfData = 0;
                m_bGraphFirstFlg = false;

                // traceMode
                // traceMode.RTMならReStartRTMTraceを実行
                // // traceMode.TBMならReStartTBMTraceを実行
                // // traceMode.HIMならReStartHISTORYTraceを実行
                result = doc.ReStart((global::TraceMode)traceMode);

                // REstart命令でエラーが発生した場合は、CHを完全に切断してからメッセージ表示
                if (result != 0)
                {
                    // Every listed code shows the same connection warning, and only the default
                    // case shows another one. errClose is true only for −2 and −3, and it is
                    // passed to stop().
                    switch (result)
                    {
                        case -1:    //  SUB CH発行エラー
                            Common.dispWarning(Properties.Resources.WarnMsg_NotConnectINV);
                            errClose = false;
                            break;

                        case -2:    //  MAIN CH発行エラー
                            Common.dispWarning(Properties.Resources.WarnMsg_NotConnectINV);
                            errClose = true;
                            break;

                        case -3:    //  再起動コマンドでエラー
                            Common.dispWarning(Properties.Resources.WarnMsg_NotConnectINV);
                            errClose = true;
                            break;

                        case -4:    //　存在しないシリアル番号が送信された場合
                        case -5:    //　ウィンドウ名は存在しているが，シリアル番号未登録の場合
                            Common.dispWarning(Properties.Resources.WarnMsg_NotConnectINV);
                            errClose = false;
                            break;

                        default:
                            // その他の異常
                            Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
                            errClose = false;
                            break;
                    }

                    // 共通処理を関数化
                    stop(errClose);

                    return;
                }

                // After a successful ReStart, the adaptor is reset and pointed at doc.Access again
                // before tracing resumes.
                adaptor.Set();
                adaptor.SetDataReference(doc.Access);
                adaptor.SetTraceBackTrgPoint(doc.Access);


                // 成功：再起動ルーチン

                // 連続モードでない場合の判断方法変更
                isTracing = true;               // トレースフラグON

                // 制御タイマ設定
                timer_RTM.Start();

                // 表示状態変更
                textBox_traceStatus.Text = Properties.Resources.Str_Trace;

                // 追随は残すように修正
                axGrpVGLdr1.CursolAFollowingGraph = true;

                // With isTracing true and isDrawView false, TraceSaveAs refuses to save, and the
                // GageG and graph scroll handlers ignore input.
                isDrawView = false;

                TracingControl(true);
            }
            else
            {
                // タイマ開始
                main.StartConnectionCheck();
            }
        }

        #endregion

        #region frame header

        #endregion

    }
}
