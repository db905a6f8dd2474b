/*
 * Prints and previews the trace window as a paged report. It also fills the bank info list and
 * builds the monitor-setting rows and line samples shown on screen. Caption strings arrive through
 * write-only properties. Print or PrintPreview builds a PrintDocument: BeginPrint collects the
 * displayed analog and digital channels and resets paging state, PrintPage draws one page of
 * numbered logical lines and asks for more while lines remain, and EndPrint disposes the font.
 * Paging state lives in fields (_currentLine, _currentPage and two repeated-header flags), so each
 * page continues where the previous one stopped. The logical plan is six info rows, a blank line,
 * the waveform image, a trigger table, a blank line and a channel table; each table repeats its
 * header when it breaks across a page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using VGX_RTM_Dialog;

namespace VGX_LOADER
{
    /// <summary>
    /// 波形情報ウィンドウクラス.
    /// </summary>
    public partial class RealTimeTraceForm : Form
    {

        #region ビジネスロジック


        /// <summary>
        /// トレースのタイプ
        /// </summary>
        public string TraceType
        {
            // Write-only. The text is drawn in the title column of the first info row, and the
            // mode text chosen by traceMode is drawn beside it.
            set
            {
                this._traceType = value;
            }
        }

        /// <summary>
        /// リアルタイム型真モード
        /// </summary>
        public string TraceTypeRealTime
        {
            // Value text for the first info row when traceMode is RTM.
            set
            {
                this._traceTypeRealTime = value;
            }
        }

        /// <summary>
        /// 履歴型真モード
        /// </summary>
        public string TraceTypeHistorical
        {
            // Value text for the first info row when traceMode is HIM.
            set
            {
                this._traceTypeHistorical = value;
            }
        }

        /// <summary>
        /// トレースバックモード
        /// </summary>
        public string TraceTypeTraceBack
        {
            // Value text for the first info row when traceMode is neither RTM nor HIM.
            set
            {
                this._traceTypeTraceBack = value;
            }
        }

        /// <summary>
        /// ファイル名
        /// </summary>
        public string FileName
        {
            // Caption of the second info row; the value printed beside it is the form's own Text.
            set
            {
                this._fileName = value;
            }
        }

        /// <summary>
        /// インバータ機種
        /// </summary>
        public string InvModel
        {
            // Caption of the third info row; its value is taken from doc.GetInvModel() when the
            // row is drawn.
            set
            {
                this._InvModel = value;
            }
        }

        /// <summary>
        /// 印刷日時
        /// </summary>
        public string PrintTime
        {
            // Caption of the fourth info row; its value is DateTime.Now, read at the moment that
            // row is drawn.
            set
            {
                this._printTime = value;
            }
        }

        /// <summary>
        /// アラーム発生日時
        /// </summary>
        public string AlarmTime
        {
            // Caption of the fifth info row. A value is printed beside it only in TBM mode; in
            // other modes the row shows the caption alone.
            set
            {
                this._alarmTime = value;
            }
        }

        /// <summary>
        /// 時間/DIV
        /// </summary>
        public string TimePerDiv
        {
            // Caption of the sixth info row, paired with the range combo box text followed by
            // "/DIV".
            set
            {
                this._timePerDiv = value;
            }
        }

        /// <summary>
        /// CH
        /// </summary>
        public string Channel
        {
            // Column header shared by both tables: the trigger table and the channel table.
            set
            {
                this._channel = value;
            }
        }

        /// <summary>
        /// フィルタ
        /// </summary>
        public string Filter
        {
            // Trigger table header for the filter column, placed at 20% of the margin width.
            set
            {
                this._filter = value;
            }
        }

        /// <summary>
        /// トリガ条件
        /// </summary>
        public string TriggerCondition
        {
            // Trigger table header for the edge column, placed at 40% of the margin width.
            set
            {
                this._triggerCondition = value;
            }
        }

        /// <summary>
        /// OR-AND
        /// </summary>
        public string OrAnd
        {
            // Trigger table header for the AND/OR column, placed at 60% of the margin width.
            set
            {
                this._orAnd = value;
            }
        }

        /// <summary>
        /// 線色
        /// </summary>
        public string LineColor
        {
            // Channel table header whose measured width is used to center the printed line sample
            // beneath it.
            set
            {
                this._lineColor = value;
            }
        }

        /// <summary>
        /// モニタ名称
        /// </summary>
        public string MonitorName
        {
            // Channel table header for the line-name column, at 16% of the margin width.
            set
            {
                this._monitorName = value;
            }
        }

        /// <summary>
        /// A点
        /// </summary>
        public string CursorA
        {
            // Channel table header. The end of this text, less 5 units, becomes the right edge
            // against which the A values are right-aligned.
            set
            {
                this._cursorA = value;
            }
        }

        /// <summary>
        /// B点
        /// </summary>
        public string CursorB
        {
            // Same right-alignment rule as CursorA, applied to the B values.
            set
            {
                this._cursorB = value;
            }
        }

        /// <summary>
        /// AB点
        /// </summary>
        public string CursorAB
        {
            // Same right-alignment rule as CursorA, applied to the AB values.
            set
            {
                this._cursorAB = value;
            }
        }

        /// <summary>
        /// 閲覧時の機番
        /// </summary>
        public string InvNo
        {
            // Channel table header whose width sets the right edge of the right-aligned connection
            // numbers (nConnectNo).
            set
            {
                this._invNo = value;
            }
        }

        #region 印刷

        /// <summary>
        /// 印刷グラフィックを表示する
        /// </summary>
        /// <param name="pageSettings">ページ設定情報</param>
        /// <param name="printerSettings">プリンタ設定情報</param>
        public void Print(PageSettings pageSettings, PrinterSettings printerSettings)
        {
            // The same setup is used by PrintPreview. BeginPrint has to run before PrintPage
            // because it builds the channel lists, font and line height that every page uses;
            // EndPrint releases that font.
            PrintDocument pd = new PrintDocument();
            pd.DefaultPageSettings = pageSettings;
            pd.PrinterSettings = printerSettings;
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
            pd.BeginPrint += new PrintEventHandler(pd_BeginPrint);
            pd.EndPrint += new PrintEventHandler(pd_EndPrint);

            PrintDialog pdd = new PrintDialog();
            pdd.Document = pd;

            // Printing starts only when the dialog returns OK; otherwise the document is dropped
            // without printing.
            if (pdd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                pd.Print();
            }
            pdd.Dispose();
        }

        /// <summary>
        /// プレビュー画面を表示する
        /// </summary>
        /// <param name="pageSettings">ページ設定情報</param>
        /// <param name="printerSettings">プリンタ設定情報</param>
        public void PrintPreview(PageSettings pageSettings, PrinterSettings printerSettings)
        {
            // Document setup identical to Print, so previewed and printed pages come from the same
            // handlers and the same state.
            PrintDocument pd = new PrintDocument();
            pd.DefaultPageSettings = pageSettings;
            pd.PrinterSettings = printerSettings;
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
            pd.BeginPrint += new PrintEventHandler(pd_BeginPrint);
            pd.EndPrint += new PrintEventHandler(pd_EndPrint);

            PrintPreviewDialog ppdd = new PrintPreviewDialog();
            // The wheel handler moves the preview by whole pages.
            ppdd.MouseWheel += new System.Windows.Forms.MouseEventHandler(PrintPreviewDialog_MouseWheel);
            ppdd.Document = pd;
            ppdd.WindowState = FormWindowState.Maximized;
            ppdd.ShowIcon = false;
            
            // pd.Print runs only if the dialog reports OK. It starts a fresh print cycle, and
            // BeginPrint resets the paging fields that the preview rendering advanced.
            if (ppdd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                pd.Print();
            }
            ppdd.Dispose();
        }

        /// <summary>
        /// 印刷開始時に発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントのデータ</param>
        private void pd_BeginPrint(Object sender, PrintEventArgs e)
        {
            // Only channels whose bDispFlg is nonzero are printed. Eight analog and sixteen
            // digital slots are scanned, and the resulting index lists fix the row order of both
            // tables.
            this._validAnalogCh = new List<int>();
            for (int i = 0; i < 8; i++)
            {
                if (this.rtm.getAnalogWaveInf(i).bDispFlg != 0)
                {
                    this._validAnalogCh.Add(i);
                }
            }

            this._validDigitalCh = new List<int>();
            for (int i = 0; i < 16; i++)
            {
                if (this.rtm.getDigitalWaveInf(i).bDispFlg != 0)
                {
                    this._validDigitalCh.Add(i);
                }
            }

            // These must be reset here because preview and print reuse the same fields; a second
            // cycle would otherwise resume at the old _currentLine and page numbers.
            this._currentLine = 0;
            this._currentPage = 1;
            this._maxPage = 1;
            this._font = new Font("ＭＳ ゴシック", 9f);
            // Each logical line is the font height plus 5 units of spacing; every row position and
            // the page capacity are derived from this.
            this._lineHeight = this._font.Height + 5;
            // Both flags start false, so the first header of each table is drawn as a fresh header
            // rather than as a continuation.
            this._isTriggerInfoDrawing = false;
            this._isChannelInfoDrawing = false;
        }

        /// <summary>
        /// 印刷終了時に発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントのデータ</param>
        private void pd_EndPrint(Object sender, PrintEventArgs e)
        {
            // Pairs with the font created in pd_BeginPrint, which builds a new font for every
            // cycle.
            this._font.Dispose();
        }

        /// <summary>
        /// 印刷ページ描画時に発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントのデータ</param>
        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            // All layout below is computed from MarginBounds, which is read after this call.
            Common.AlignPrintUnits(sender, e);
            int left = e.MarginBounds.Left;
            int top = e.MarginBounds.Top;
            // One percent of the margin width; table columns are placed at multiples of it.
            float w = e.MarginBounds.Width / 100f;

            String str = "";

            // Page capacity in lines. For example, a 1000-unit margin height with a 17-unit line
            // gives 58, then 57 after the decrement. The rows then end 969 below the top, clear of
            // the footer line that starts 17 above the bottom.
            this._pagePerLine = e.MarginBounds.Height / this._lineHeight;
            this._pagePerLine--; // 余分に描画しないため
            // Half the page is reserved for the waveform image; 57 lines gives 28.
            this._graphLine = this._pagePerLine / 2;

            int LINE_INFOMATION_Y = 5;
            int LINE_RANGE = LINE_INFOMATION_Y + 1;
            int LINE_GRAPH = LINE_RANGE + 1;
            int LINE_TGR_HEADER = LINE_GRAPH + this._graphLine + 1;
            int LINE_TGR_A_START = LINE_TGR_HEADER + 1;
            int LINE_TGR_A_END = LINE_TGR_A_START + this._validAnalogCh.Count;
            int LINE_TGR_D_END = LINE_TGR_A_END + this._validDigitalCh.Count;
            int LINE_CH_HEADER = LINE_TGR_D_END + 1;
            int LINE_CH_A_HEADER = LINE_CH_HEADER + 1;
            int LINE_CH_A_START = LINE_CH_A_HEADER;
            int LINE_CH_A_END = LINE_CH_A_START + this._validAnalogCh.Count;
            int LINE_CH_D_END = LINE_CH_A_END + this._validDigitalCh.Count;

            // 情報部x座標
            int INFO_TITLE_X = left;
            // Info values start 200 units to the right of their captions.
            int INFO_VALUE_X = left + 200;

            // 項目x座標
            int TGR_CH_X = left;
            // Trigger columns at 0, 20, 40 and 60 percent of the margin width.
            int TGR_FLT_X = left + (int)(w * 20);
            int TGR_TGC_X = left + (int)(w * 40);
            int TGR_OAA_X = left + (int)(w * 60);

            // 項目x座標
            int TGR_LINE_CH_X = left;
            // Channel table columns at 0, 10, 16, 57, 68, 79 and 90 percent; the cursor and
            // connection columns are later turned into right edges.
            int TGR_LINE_LC_X = left + (int)(w * 10);
            int TGR_LINE_MN_X = left + (int)(w * 16);
            int TGR_LINE_CA_X = left + (int)(w * 57);
            int TGR_LINE_CB_X = left + (int)(w * 68);
            int TGR_LINE_CAB_X = left + (int)(w * 79);
            int TGR_LINE_IN_X = left + (int)(w * 90);
            // Length of the printed line sample: 3% of the margin width.
            float penW = w * 3;

            // Each pass draws the row for _currentLine at position lineCount. _currentLine
            // persists across pages, while lineCount restarts at 0 on every page.
            for (int lineCount = 0; lineCount < this._pagePerLine; lineCount++)
            {
                int lineY = top + (lineCount * this._lineHeight); // 描画位置

                if (this._currentLine == 0)
                {
                    this._maxPage = this.GetMaxPage(e);
                    // アナログ型記録情報
                    if (traceMode == TRACE_MODE.RTM)
                    {
                        //モードがリアルタイム型
                        str = this._traceTypeRealTime;
                    }
                    else if (traceMode == TRACE_MODE.HIM)
                    {
                        //モードが履歴型
                        str = this._traceTypeHistorical;
                    }
                    else
                    {
                        //モードがトレースバック
                        str = this._traceTypeTraceBack;
                    }
                    e.Graphics.DrawString(this._traceType, this._font, Brushes.Black, INFO_TITLE_X, lineY);
                    e.Graphics.DrawString(str, this._font, Brushes.Black, INFO_VALUE_X, lineY);
                }
                else if (this._currentLine == 1)
                {
                    // ファイル名
                    e.Graphics.DrawString(this._fileName, this._font, Brushes.Black, INFO_TITLE_X, lineY);
                    // The form's caption is printed as the file name value.
                    e.Graphics.DrawString(this.Text, this._font, Brushes.Black, INFO_VALUE_X, lineY);
                }
                else if (this._currentLine == 2)
                {
                    // インバータ機種
                    e.Graphics.DrawString(this._InvModel, this._font, Brushes.Black, INFO_TITLE_X, lineY);
                    str = this.doc.GetInvModel();
                    e.Graphics.DrawString(str, this._font, Brushes.Black, INFO_VALUE_X, lineY);
                }
                else if (this._currentLine == 3)
                {
                    // 印刷日時
                    e.Graphics.DrawString(this._printTime, this._font, Brushes.Black, INFO_TITLE_X, lineY);
                    e.Graphics.DrawString(DateTime.Now.ToString(), this._font, Brushes.Black, INFO_VALUE_X, lineY);
                }
                else if (this._currentLine == 4)
                {
                    // アラーム発生日時
                    e.Graphics.DrawString(this._alarmTime, this._font, Brushes.Black, INFO_TITLE_X, lineY);

                    // Outside TBM mode the alarm row prints only its caption.
                    if (traceMode == TRACE_MODE.TBM)
                    {
                        //若番から読込んだアラーム発生日時
                        str = this.doc.GetLastReadAlarmDateTime();
                        e.Graphics.DrawString(str, this._font, Brushes.Black, INFO_VALUE_X, lineY);
                    }
                }
                else if (this._currentLine == 5)
                {
                    // 時間/DIV
                    e.Graphics.DrawString(this._timePerDiv, this._font, Brushes.Black, INFO_TITLE_X, lineY);
                    e.Graphics.DrawString(comboBox_range.Text + "/DIV", this._font, Brushes.Black, INFO_VALUE_X, lineY);
                    lineY += this._lineHeight;
                }
                else if (this._currentLine == LINE_GRAPH)
                {
                    // 波形イメージ
                    Image image = adaptor.GetGraphImage();
                    // The image is first scaled to fill the reserved height. If that makes it
                    // wider than the margin, it is scaled to the width instead and centered
                    // vertically in the band. For example, with a 476-unit band and an 800×400
                    // image, the height fit gives 952 wide; with a 700 margin the ratio becomes
                    // 0.875, giving 700×350 and a top offset of 63.
                    double rangeH = this._graphLine * this._lineHeight;
                    double ratio = rangeH / image.Height;
                    double imgW = image.Width * ratio;
                    double imgH = image.Height * ratio;
                    double imgT = 0;
                    if (imgW > e.MarginBounds.Width)
                    {
                        ratio = e.MarginBounds.Width / (double)image.Width;
                        imgW = image.Width * ratio;
                        imgH = image.Height * ratio;
                        imgT = (rangeH - imgH) / 2;
                    }
                    e.Graphics.DrawImage(image, left, lineY + (int)imgT, (int)imgW, (int)imgH);
                    // The image is disposed as soon as it has been drawn.
                    image.Dispose();

                    // Both counters skip the graph band. With the loop's own increments, the next
                    // row is LINE_GRAPH + _graphLine + 1, the trigger header. If the band reaches
                    // past the page end, lineCount ends the loop and the next page starts at the
                    // trigger header.
                    lineCount += this._graphLine;
                    this._currentLine += this._graphLine;
                }
                else if (this._currentLine == LINE_TGR_HEADER
                    || (lineCount == 0 && this._isTriggerInfoDrawing && this._currentLine < LINE_TGR_D_END))
                {
                    // On a continuation page the header takes the first line, so _currentLine is
                    // stepped back by one. The increment at the loop end restores it, and the
                    // interrupted row is drawn on the next line.
                    if (this._isTriggerInfoDrawing)
                    {
                        this._isTriggerInfoDrawing = false;
                        this._currentLine--;
                    }

                    // トリガ条件のヘッダ
                    this.DrawTriggerInfoHeader(e, lineY, TGR_CH_X, TGR_FLT_X, TGR_TGC_X, TGR_OAA_X);

                    // ヘッダのオフセット
                    TGR_CH_X += 5;
                    // The 5-unit indent applies only to rows below a header on the same page.
                    // These positions are locals recomputed on every page, which is why the header
                    // must be redrawn after a page break.
                    TGR_FLT_X += 5;
                    TGR_TGC_X += 5;
                    TGR_OAA_X += 5;

                    // Marks the trigger table as open, so a page break inside it repeats this
                    // header.
                    this._isTriggerInfoDrawing = true;
                }
                else if (LINE_TGR_A_START <= this._currentLine && this._currentLine < LINE_TGR_A_END)
                {
                    // アナログのトリガ条件
                    int ch = this._validAnalogCh[this._currentLine - LINE_TGR_A_START];

                    //アナログチャンネル情報
                    str = VGX_RTM_Dialog.A_WaveDetailsSetting.GetChStr(ch + 1);
                    // GetChStr receives ch + 1, so slot 0 is labelled as channel 1.
                    e.Graphics.DrawString(str, this._font, Brushes.Black, TGR_CH_X, lineY);
                   
                    //フィルタ表示
                    if (rtm.getAnalogWaveInf(ch).byFunc == 0)
                    {
                        // A byFunc of zero means no filter; otherwise the fLpf value is formatted
                        // as the filter text.
                        str = VGX_RTM_Dialog.A_WaveDetailsSetting.GetFilterNothingStr();     //無し
                    }
                    else
                    {
                        str = VGX_RTM_Dialog.A_WaveDetailsSetting.GetFilterStr(rtm.getAnalogWaveInf(ch).fLpf);      //ﾛｰﾊﾟｽﾌｨﾙﾀ
                    }
                    e.Graphics.DrawString(str, this._font, Brushes.Black, TGR_FLT_X, lineY);

                    //トリガ条件の立上り、立下りを表示
                    switch (rtm.getAnalogWaveInf(ch).byTrgEdge)
                    {
                        case 1:
                            str = VGX_RTM_Dialog.A_WaveDetailsSetting.GetTriggerHighEdgeStr();        //立上り
                            break;
                        case 2:
                            str = VGX_RTM_Dialog.A_WaveDetailsSetting.GetTriggerLowEdgeStr();       //立下り
                            break;
                        default:
                            str = VGX_RTM_Dialog.A_WaveDetailsSetting.GetTriggerNoUseStr();     //使用しない
                            break;
                    }
                    e.Graphics.DrawString(str, this._font, Brushes.Black, TGR_TGC_X, lineY);
                    
                    //指定OR or AND
                    if (rtm.m_stRtmWaveInf.byTrgCondition != 0)
                    {
                        str = "AND";
                    }
                    else
                    {
                        str = "OR";
                    }
                    e.Graphics.DrawString(str, this._font, Brushes.Black, TGR_OAA_X, lineY);
                }
                else if (LINE_TGR_A_END <= this._currentLine && this._currentLine < LINE_TGR_D_END)
                {
                    // デジタルのトリガ条件
                    int ch = this._validDigitalCh[this._currentLine - LINE_TGR_A_END];

                    //デジタルチャンネル番号
                    str = VGX_RTM_Dialog.D_WaveDetailsSetting.GetChStr(ch + 1);
                    e.Graphics.DrawString(str, this._font, Brushes.Black, TGR_CH_X, lineY);
                    str = "";
                    // The empty string keeps the filter column blank for digital rows.
                    e.Graphics.DrawString(str, this._font, Brushes.Black, TGR_FLT_X, lineY); // デジタルにフィルタ無し

                    //トリガ条件の立上り、立下りを表示
                    switch (this.rtm.getDigitalWaveInf(ch).byTrgEdge)
                    {
                        case 1:
                            str = VGX_RTM_Dialog.D_WaveDetailsSetting.GetTriggerHighEdgeStr();      //立上り
                            break;
                        case 2:
                            str = VGX_RTM_Dialog.D_WaveDetailsSetting.GetTriggerLowEdgeStr();       //立下り
                            break;
                        case 4:
                            str = VGX_RTM_Dialog.D_WaveDetailsSetting.GetTriggerHighStr();          //高
                            break;
                        case 3:
                            str = VGX_RTM_Dialog.D_WaveDetailsSetting.GetTriggerLowStr();           //低
                            break;
                        default:
                            str = VGX_RTM_Dialog.D_WaveDetailsSetting.GetTriggerNoUseStr();         //使用しない
                            break;
                    }
                    e.Graphics.DrawString(str, this._font, Brushes.Black, TGR_TGC_X, lineY);


                    //指定OR or AND
                    if (rtm.m_stRtmWaveInf.byTrgCondition != 0)
                    {
                        str = "AND";
                    }
                    else
                    {
                        str = "OR";
                    }
                    e.Graphics.DrawString(str, this._font, Brushes.Black, TGR_OAA_X, lineY);
                    
                    // After the last displayed digital channel the table is closed, so a following
                    // page does not repeat its header.
                    if (ch == this._validDigitalCh[this._validDigitalCh.Count - 1])
                    {
                        this._isTriggerInfoDrawing = false;
                    }
                }
                else if (this._currentLine == LINE_CH_HEADER
                    || (lineCount == 0 && this._isChannelInfoDrawing))
                {
                    if (this._isChannelInfoDrawing)
                    {
                        // Same step-back as in the trigger table: the repeated header occupies the
                        // first line and the interrupted row moves down by one.
                        this._isChannelInfoDrawing = false;
                        this._currentLine--;
                    }

                    // モニタ設定名リストのヘッダ
                    this.DrawChannelInfoHeader(e, lineY,
                        TGR_LINE_CH_X, TGR_LINE_LC_X, TGR_LINE_MN_X, TGR_LINE_CA_X, TGR_LINE_CB_X,
                        TGR_LINE_CAB_X, TGR_LINE_IN_X);

                    // ヘッダのオフセット
                    TGR_LINE_CH_X += 5;
                    // Centers the sample under the header text; for example, a header 40 wide and
                    // a sample 21 long give an offset of 9.
                    TGR_LINE_LC_X += (int)((e.Graphics.MeasureString(this._lineColor, this._font).Width - penW) / 2);
                    TGR_LINE_MN_X += 5;
                    // Each cursor or connection column becomes a right edge at header start plus
                    // header width minus 5. Values below are drawn at that edge minus their own
                    // width, so they end under the end of the header.
                    TGR_LINE_CA_X += (int)(e.Graphics.MeasureString(this._cursorA, this._font).Width) - 5;
                    TGR_LINE_CB_X += (int)(e.Graphics.MeasureString(this._cursorB, this._font).Width) - 5;
                    TGR_LINE_CAB_X += (int)(e.Graphics.MeasureString(this._cursorAB, this._font).Width) - 5;
                    TGR_LINE_IN_X += (int)(e.Graphics.MeasureString(this._invNo, this._font).Width) - 5;

                    // Keeps the channel table open, so a page break repeats its header.
                    this._isChannelInfoDrawing = true;
                }
                else if (LINE_CH_A_START <= this._currentLine && this._currentLine < LINE_CH_A_END)
                {
                    // アナログモニタ設定名リスト
                    int ch = this._validAnalogCh[this._currentLine - LINE_CH_A_START];
                    str = VGX_RTM_Dialog.A_WaveDetailsSetting.GetChStr(ch + 1);
                    e.Graphics.DrawString(str, this._font, Brushes.Black, TGR_LINE_CH_X, lineY);
                    // Analog channels use slots 0–7 of the graphLine arrays. The sample is
                    // centered vertically in its line; for example, a line height of 17 and
                    // thickness 3 give an offset of 7.
                    short lineThickness = this.graphLine.nChLineThickness[ch];
                    int lineYTemp = lineY + (this._lineHeight - lineThickness) / 2;
                    // Stored colors are Win32 color values and are converted with
                    // ColorTranslator.FromWin32.
                    Color color = ColorTranslator.FromWin32((int)this.graphLine.dwChLineColor[ch]);
                    Pen pen = new System.Drawing.Pen(color, lineThickness);
                    this.SetPenStyle(ref pen, this.graphLine.nChLineKind[ch]);

                    e.Graphics.DrawLine(pen, TGR_LINE_LC_X, lineYTemp, TGR_LINE_LC_X + penW, lineYTemp);
                    pen.Dispose();

                    // The line name and cursor values are read from the on-screen ChMonSetting
                    // controls, so the printout shows what the monitor tab currently shows.
                    e.Graphics.DrawString(this.A_ChMonSetting[ch].LineName.Text, this._font, Brushes.Black, TGR_LINE_MN_X, lineY);
                    str = this.A_ChMonSetting[ch].GraphDataA.Text;
                    e.Graphics.DrawString(str, this._font, Brushes.Black, TGR_LINE_CA_X - e.Graphics.MeasureString(str, this._font).Width, lineY);
                    str = this.A_ChMonSetting[ch].GraphDataB.Text;
                    e.Graphics.DrawString(str, this._font, Brushes.Black, TGR_LINE_CB_X - e.Graphics.MeasureString(str, this._font).Width, lineY);
                    str = this.A_ChMonSetting[ch].GraphDataAB.Text;
                    e.Graphics.DrawString(str, this._font, Brushes.Black, TGR_LINE_CAB_X - e.Graphics.MeasureString(str, this._font).Width, lineY);
                    str = this.rtm.m_stRtmWaveInf.astAnalogCh[ch].nConnectNo.ToString();
                    e.Graphics.DrawString(str, this._font, Brushes.Black, TGR_LINE_IN_X - e.Graphics.MeasureString(str, this._font).Width, lineY);
                }
                else if (LINE_CH_A_END <= this._currentLine && this._currentLine < LINE_CH_D_END)
                {
                    // デジタルモニタ設定名リスト
                    int ch = this._validDigitalCh[this._currentLine - LINE_CH_A_END];
                    str = VGX_RTM_Dialog.D_WaveDetailsSetting.GetChStr(ch + 1);
                    e.Graphics.DrawString(str, this._font, Brushes.Black, TGR_LINE_CH_X, lineY);
                    // Digital channels use slots 8–23 of the same arrays, hence ch + 8.
                    short lineThickness = this.graphLine.nChLineThickness[ch + 8];
                    int lineYTemp = lineY + (this._lineHeight - lineThickness) / 2;
                    Color color = ColorTranslator.FromWin32((int)this.graphLine.dwChLineColor[ch + 8]);
                    Pen pen = new System.Drawing.Pen(color, lineThickness);
                    this.SetPenStyle(ref pen, this.graphLine.nChLineKind[ch + 8]);

                    e.Graphics.DrawLine(pen, TGR_LINE_LC_X, lineYTemp, TGR_LINE_LC_X + penW, lineYTemp);
                    pen.Dispose();

                    e.Graphics.DrawString(this.D_ChMonSetting[ch].LineName.Text, this._font, Brushes.Black, TGR_LINE_MN_X, lineY);
                    str = this.D_ChMonSetting[ch].GraphDataA.Text;
                    e.Graphics.DrawString(str, this._font, Brushes.Black, TGR_LINE_CA_X - e.Graphics.MeasureString(str, this._font).Width, lineY);
                    str = this.D_ChMonSetting[ch].GraphDataB.Text;
                    e.Graphics.DrawString(str, this._font, Brushes.Black, TGR_LINE_CB_X - e.Graphics.MeasureString(str, this._font).Width, lineY);
                    str = this.D_ChMonSetting[ch].GraphDataAB.Text;
                    e.Graphics.DrawString(str, this._font, Brushes.Black, TGR_LINE_CAB_X - e.Graphics.MeasureString(str, this._font).Width, lineY);
                    str = this.rtm.m_stRtmWaveInf.astDigitalCh[ch].nConnectNo.ToString();
                    e.Graphics.DrawString(str, this._font, Brushes.Black, TGR_LINE_IN_X - e.Graphics.MeasureString(str, this._font).Width, lineY);

                    // Clearing after the last digital channel ends the repeated-header state for
                    // the channel table.
                    if (ch == this._validDigitalCh[this._validDigitalCh.Count - 1])
                    {
                        this._isChannelInfoDrawing = false;
                    }
                }

                // Advances to the next logical line on every pass, including blank lines that
                // matched no branch.
                this._currentLine++;
            }

            // The page number is drawn on every page, below the last row.
            this.DrawFooter(e);

            // More pages are requested while logical lines before LINE_CH_D_END remain;
            // _currentPage advances for the next footer.
            if (this._currentLine < LINE_CH_D_END)
            {
                this._currentPage++;
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
        }

        /// <summary>
        /// フッターを書く
        /// </summary>
        /// <param name="e"></param>
        private void DrawFooter(PrintPageEventArgs e)
        {
            // Shows current and maximum page, for example "2/3"; _maxPage is the count from
            // GetMaxPage.
            String str = this._currentPage + "/" + this._maxPage;
            int x = e.MarginBounds.Left;
            // Centered horizontally within the margin and placed one line height above the bottom
            // margin.
            x += (e.MarginBounds.Width - (int)e.Graphics.MeasureString(str, this._font).Width) / 2;
            int y = e.MarginBounds.Bottom - this._lineHeight;

            e.Graphics.DrawString(str, this._font, Brushes.Black, x, y);
        }

        /// <summary>
        /// トリガ情報のヘッダターを書く
        /// </summary>
        /// <param name="e"></param>
        /// <param name="y"></param>
        /// <param name="chX"></param>
        /// <param name="flX"></param>
        /// <param name="tcX"></param>
        /// <param name="oaX"></param>
        private void DrawTriggerInfoHeader(PrintPageEventArgs e, int y, int chX, int flX, int tcX, int oaX)
        {
            // Draws the four trigger column captions on line y. The caller then indents the rows
            // below by 5 units.
            e.Graphics.DrawString(this._channel, this._font, Brushes.Black, chX, y);
            e.Graphics.DrawString(this._filter, this._font, Brushes.Black, flX, y);
            e.Graphics.DrawString(this._triggerCondition, this._font, Brushes.Black, tcX, y);
            e.Graphics.DrawString(this._orAnd, this._font, Brushes.Black, oaX, y);
        }

        /// <summary>
        /// チャンネル情報のヘッダターを書く
        /// </summary>
        /// <param name="e"></param>
        /// <param name="y"></param>
        /// <param name="chX"></param>
        /// <param name="lcX"></param>
        /// <param name="mnX"></param>
        /// <param name="caX"></param>
        /// <param name="cbX"></param>
        /// <param name="cabX"></param>
        /// <param name="inX"></param>
        private void DrawChannelInfoHeader(PrintPageEventArgs e, int y,
            int chX, int lcX, int mnX, int caX, int cbX, int cabX, int inX)
        {
            // Draws the seven channel column captions; the caller derives the row positions from
            // the widths of these captions.
            e.Graphics.DrawString(this._channel, this._font, Brushes.Black, chX, y);
            e.Graphics.DrawString(this._lineColor, this._font, Brushes.Black, lcX, y);
            e.Graphics.DrawString(this._monitorName, this._font, Brushes.Black, mnX, y);
            e.Graphics.DrawString(this._cursorA, this._font, Brushes.Black, caX, y);
            e.Graphics.DrawString(this._cursorB, this._font, Brushes.Black, cbX, y);
            e.Graphics.DrawString(this._cursorAB, this._font, Brushes.Black, cabX, y);
            e.Graphics.DrawString(this._invNo, this._font, Brushes.Black, inX, y);
        }

        /// <summary>
        /// 最大ページを取得する
        /// </summary>
        /// <param name="printPageEventArgs"></param>
        /// <returns></returns>
        private int GetMaxPage(PrintPageEventArgs printPageEventArgs)
        {
            // Simulates filling pages line by line. Each counted row consumes one line of rest,
            // and when rest reaches 0 a new page begins. The two table sections also reserve a
            // line for their repeated header on each new page. For example, with 57 lines per
            // page, 28 graph lines and 5 channels, rest goes 57→50→21→15→14→8, giving one page.
            int rest = this._pagePerLine;    // 1ページの残行数
            int pages = 1;                       // 1ページから
            int count;                      // チャンネル数
            int i = 0;                         // カウンター

            count = 6;                      // 情報部は尻切れが表示可
            count++;                        // ヘッダーのため1行多く
            for (i = 0; i < count; i++)
            {
                rest--;
                if (rest <= 0)
                {
                    pages++;
                    rest = this._pagePerLine;
                }
            }

            // The graph band plus the line after it, _graphLine + 1 lines, as pd_PrintPage
            // advances past it.
            count = this._graphLine;                   // トレースグラフは尻切れ不可
            count++;                            // グラフ終了のスペース
            for (i = 0; i < count; i++)
            {
                rest--;
                if (rest <= 0)
                {
                    pages++;
                    rest = this._pagePerLine;
                }
            }

            // トリガ情報
            count = this._validAnalogCh.Count + this._validDigitalCh.Count;
            // Trigger rows plus their header; a page break inside this section reserves one line
            // for the repeated header.
            count++;                        // ヘッダーのため1行多く
            for (i = 0; i < count; i++)
            {
                rest--;
                if (rest <= 0)
                {
                    pages++;
                    rest = this._pagePerLine;
                    rest--;                 // ヘッダー分
                }
            }

            // モニタ設定名リストの表示
            count = 1;                      // ヘッダーのため1行多く
            // One line for the gap before the channel table. Together the sections total
            // LINE_CH_D_END lines, for example 7 + 29 + 6 + 1 + 6 = 49.
            for (i = 0; i < count; i++)
            {
                rest--;
                if (rest <= 0)
                {
                    pages++;
                    rest = this._pagePerLine;
                }
            }

            // モニタ設定名リスト
            count = this._validAnalogCh.Count + this._validDigitalCh.Count;
            count++;                        // ヘッダーのため1行多く
            for (i = 0; i < count; i++)
            {
                rest--;
                if (rest <= 0)
                {
                    pages++;
                    rest = this._pagePerLine;
                    rest--;                 // ヘッダー分
                }
            }

            // When rest stands at _pagePerLine - 1, the last counted page is treated as holding
            // only its reserved line and is not counted.
            if (rest == this._pagePerLine - 1)
            {
                // まだ何もかかれていない場合（複数行に渡る帳票意外ではかならずここではずれる）
                pages--;
            }

            return pages;
        }

        /// <summary>
        /// マウスホイールイベントを処理する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintPreviewDialog_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            PrintPreviewDialog ppd = (PrintPreviewDialog)sender;
            // Moves one page per 120-unit wheel notch. Scrolling down (negative Delta) moves
            // forward, and integer division drops partial notches.
            int delta = e.Delta / -120;
            if ((ppd.PrintPreviewControl.StartPage + delta) < 0)
            {
                // ページにマイナス値を入れるとPrint時にException
                delta = 0;
            }
            ppd.PrintPreviewControl.StartPage += delta;
        }

        #endregion

        #endregion

        #region UI処理

        private void Display_BankInfo(int index)
        {
            // Nothing is listed until names0 exists, and the list is left untouched while
            // gstSTraceTbl holds entries.
            if (names0 == null) return;

            if (gstSTraceTbl.Count > 0)
            {
                return;
            }

            // Rows are rebuilt from scratch; an index other than 0 to 2 leaves the list empty.
            listView1.Items.Clear();

            // The index selects datas0, datas1 or datas2. names0 supplies the row labels for all
            // three, and data receives a copy of the values shown. Each loop runs names0.Length
            // times, so the chosen array and data must be at least that long.
            switch (index)
            {
                case 0:

                    // When values exist, both buttons are enabled; otherwise every row shows "---"
                    // and both buttons are disabled.
                    if (datas0 != null)
                    {
                        for (int i = 0; i < names0.Length; i++)
                        {
                            string[] s = { names0[i], datas0[i] };
                            System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem(s);
                            listView1.Items.Add(lvi);
                            data[i] = datas0[i];
                        }

                        //履歴型ボタン
                        button_ReadTraceBackWaveInfo.Enabled = true;

                        //機種毎制御コード確認ボタン
                        button_FuncCodeInfo.Enabled = true;
                    }
                    else
                    {
                        for (int i = 0; i < names0.Length; i++)
                        {
                            string[] s = { names0[i], "---" };
                            System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem(s);
                            listView1.Items.Add(lvi);
                            data[i] = "---";
                        }

                        //履歴型ボタン
                        button_ReadTraceBackWaveInfo.Enabled = false;

                        //機種毎制御コード確認ボタン
                        button_FuncCodeInfo.Enabled = false;
                    }

                    break;

                case 1:

                    // Same as bank 0, using datas1.
                    if (datas1 != null)
                    {
                        for (int i = 0; i < names0.Length; i++)
                        {
                            string[] s = { names0[i], datas1[i] };
                            System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem(s);
                            listView1.Items.Add(lvi);
                            data[i] = datas1[i];
                        }

                        //履歴型ボタン
                        button_ReadTraceBackWaveInfo.Enabled = true;

                        //機種毎制御コード確認ボタン
                        button_FuncCodeInfo.Enabled = true;
                    }
                    else
                    {
                        for (int i = 0; i < names0.Length; i++)
                        {
                            string[] s = { names0[i], "---" };
                            System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem(s);
                            listView1.Items.Add(lvi);
                            data[i] = "---";
                        }

                        //履歴型ボタン
                        button_ReadTraceBackWaveInfo.Enabled = false;

                        //機種毎制御コード確認ボタン
                        button_FuncCodeInfo.Enabled = false;
                    }

                    break;

                case 2:


                    // Same as bank 0, using datas2.
                    if (datas2 != null)
                    {
                        for (int i = 0; i < names0.Length; i++)
                        {
                            String[] s = { names0[i], datas2[i] };
                            ListViewItem lvi = new ListViewItem(s);
                            listView1.Items.Add(lvi);
                            data[i] = datas2[i];
                        }

                        //履歴型ボタン
                        button_ReadTraceBackWaveInfo.Enabled = true;

                        //機種毎制御コード確認ボタン
                        button_FuncCodeInfo.Enabled = true;
                    }
                    else
                    {
                        for (int i = 0; i < names0.Length; i++)
                        {
                            String[] s = { names0[i], "---" };
                            ListViewItem lvi = new ListViewItem(s);
                            listView1.Items.Add(lvi);
                            data[i] = "---";
                        }

                        //履歴型ボタン
                        button_ReadTraceBackWaveInfo.Enabled = false;

                        //機種毎制御コード確認ボタン
                        button_FuncCodeInfo.Enabled = false;
                    }

                    break;

                default:
                    break;
            }
        }
        #endregion


        /// <summary>
        /// モニタ設定名リスト表示部を初期化する
        /// </summary>
        private void InitMonitorTub()
        {
            // アナログの枠表示部
            this.A_ChMonSetting = new ChMonSetting[8];
            // Analog rows are stacked from the top of panel_MonTab, one control height apart.
            for (int i = 0; i < 8; i++)
            {
                this.A_ChMonSetting[i] = new ChMonSetting();
                this.panel_MonTab.Controls.Add(this.A_ChMonSetting[i]);
                this.A_ChMonSetting[i].Location = new Point(0, i * this.A_ChMonSetting[i].Height);
            }
            // Each analog picture box gets its own per-channel Paint handler.
            this.A_ChMonSetting[0].CHPict.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_C_ANA_CH1_Paint);
            this.A_ChMonSetting[1].CHPict.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_C_ANA_CH2_Paint);
            this.A_ChMonSetting[2].CHPict.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_C_ANA_CH3_Paint);
            this.A_ChMonSetting[3].CHPict.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_C_ANA_CH4_Paint);
            this.A_ChMonSetting[4].CHPict.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_C_ANA_CH5_Paint);
            this.A_ChMonSetting[5].CHPict.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_C_ANA_CH6_Paint);
            this.A_ChMonSetting[6].CHPict.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_C_ANA_CH7_Paint);
            this.A_ChMonSetting[7].CHPict.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_C_ANA_CH8_Paint);

            // デジタルの枠表示
            this.D_ChMonSetting = new ChMonSetting[16];
            // Digital rows start 15 units below the top of groupBox_Mon_Spr and are stacked the
            // same way.
            for (int i = 0; i < 16; i++)
            {
                this.D_ChMonSetting[i] = new ChMonSetting();
                this.panel_MonTab.Controls.Add(this.D_ChMonSetting[i]);
                this.D_ChMonSetting[i].Location = new Point(0, this.groupBox_Mon_Spr.Location.Y + 15 + i * this.D_ChMonSetting[i].Height);
            }

            // Each digital picture box gets its own per-channel Paint handler.
            this.D_ChMonSetting[0].CHPict.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_C_DIG_CH1_Paint);
            this.D_ChMonSetting[1].CHPict.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_C_DIG_CH2_Paint);
            this.D_ChMonSetting[2].CHPict.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_C_DIG_CH3_Paint);
            this.D_ChMonSetting[3].CHPict.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_C_DIG_CH4_Paint);
            this.D_ChMonSetting[4].CHPict.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_C_DIG_CH5_Paint);
            this.D_ChMonSetting[5].CHPict.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_C_DIG_CH6_Paint);
            this.D_ChMonSetting[6].CHPict.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_C_DIG_CH7_Paint);
            this.D_ChMonSetting[7].CHPict.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_C_DIG_CH8_Paint);
            this.D_ChMonSetting[8].CHPict.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_C_DIG_CH9_Paint);
            this.D_ChMonSetting[9].CHPict.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_C_DIG_CH10_Paint);
            this.D_ChMonSetting[10].CHPict.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_C_DIG_CH11_Paint);
            this.D_ChMonSetting[11].CHPict.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_C_DIG_CH12_Paint);
            this.D_ChMonSetting[12].CHPict.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_C_DIG_CH13_Paint);
            this.D_ChMonSetting[13].CHPict.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_C_DIG_CH14_Paint);
            this.D_ChMonSetting[14].CHPict.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_C_DIG_CH15_Paint);
            this.D_ChMonSetting[15].CHPict.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_C_DIG_CH16_Paint);

            // The scroll range equals how much taller the content panel is than its visible back
            // panel.
            this.vScrollBar_MonTab.Maximum = this.panel_MonTab.Height - this.panel_MonTabBack.Height;
        }

        private void LineDrawCursorTub(Graphics g, ushort index)
        {
            // index runs over the 24 graphLine slots. Below 8 it selects analog row index; from 8
            // up it selects digital row index - 8.
            Color lineColor = ColorTranslator.FromWin32((int)this.graphLine.dwChLineColor[index]);
            Pen pen = new System.Drawing.Pen(lineColor, this.graphLine.nChLineThickness[index]);
            this.SetPenStyle(ref pen, this.graphLine.nChLineKind[index]);

            if (index < 8)
            {
                // 通常波形のモニタ項目
                this.A_ChMonSetting[index].CHPict.SuspendLayout();
                // Clears the picture to its background, then draws a sample from x 3 to 35 at y 8
                // with the channel's color, thickness and dash style.
                g.Clear(this.A_ChMonSetting[index].CHPict.BackColor);
                g.DrawLine(pen, 3, 8, 35, 8);
                this.A_ChMonSetting[index].CHPict.ResumeLayout();
            }
            else
            {
                this.D_ChMonSetting[index - 8].CHPict.SuspendLayout();
                g.Clear(this.D_ChMonSetting[index - 8].CHPict.BackColor);
                g.DrawLine(pen, 3, 8, 35, 8);
                this.D_ChMonSetting[index - 8].CHPict.ResumeLayout();
            }

            // The pen is created on each call and disposed here.
            pen.Dispose();
            pen = null;
        }

        private void SetPenStyle(ref Pen pen, short lineKind)
        {
            // Values outside 0 to 4 fall back to a solid line.
            switch (lineKind)
            {
                case (0): //!< 実線
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    break;
                case (1): //!< 破線
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    break;
                case (2): //!< 点線
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    break;
                case (3): //!< 一点鎖線
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                    break;
                case (4): //!< 二点鎖線
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                    break;
                default:
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    break;
            }
        }
    }
}
