/*
 * Moves the gauge cursors on the ActiveX trace graph. One is a vertical-line cursor that selects a
 * sample index, used in VERTICAL mode. The other is a horizontal-line cursor that selects a
 * vertical offset, used in HORIZONTAL mode. Mouse down starts a drag, and IsGpaphRectangle turns
 * each pointer position into a position plus an edge flag. Mouse move and mouse up pass that
 * result as ThumbTrack events into the same scroll handlers the scrollbars use, which lead to
 * OnHGage or OnVGage. Those clamp the position, update the position box, scroll position and data
 * readout, and redraw. The pixel-to-sample mapping rests on the font-based label margin,
 * GRID_SIZE, the sampling time and m_unScPos, and nothing moves while isTracing is set.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VGX_LOADER
{
    public partial class RealTimeTraceForm : Form
    {
        #region 定数(Const)の定義

        private const int MNT_GRP_TOP_POSITION = 0;
        private const int MNT_GRP_LEFT_POSITION = 0;
        /// <summary>
        /// Pixels per grid division; getGrpRightIndex divides the plot width by it to count
        /// divisions, e.g. a 900-pixel plot area holds 18 divisions.
        /// </summary>
        private const float GRID_SIZE = 50;

        public const Int32 ANALOG_CH_MAX = 8;
        private const string ANA_CH_TEXT = "A-CH";
        public const Int32 DIGITAL_CH_MAX = 16;
        private const string DIG_CH_TEXT = "D-CH";

        private const Int32 SPLITTER_MAX_WIDTH = 412;
        private const string BUTTON_MIN_TEXT = "＿";
        private const string BUTTON_MAX_TEXT = "□";
        /// <summary>
        /// Equals ANALOG_CH_MAX plus DIGITAL_CH_MAX, 8 + 16 = 24.
        /// </summary>
        public const Int32 VIEW_CH_MAX = 24;

        private const int DEFAULT_WIDTH = 1080;
        private const int DEFAULT_HEIGHT = 768;
        private const int MIN_GRAPH_WIDTH = 300;

        private const System.Int16 GRAPH_CYCLE_TIME = 50;
        #endregion
        #region 変数の定義

        private double nSampleTime;

        private WrapTraceDigitalDataArea gstDigitalData;
        private WrapTraceData gstSTraceTbl;
        private WrapTraceCommand m_stTraceComandPrm;

        private LOGFONT logfont = new LOGFONT();
        private bool m_bGraphFirstFlg;
        /// <summary>
        /// Set on mouse down over the graph and cleared on every mouse up; MouseMove returns at
        /// once unless it is true, so pointer motion moves a cursor only while a button is held.
        /// </summary>
        private bool m_bGrpMouseDown;
        private int m_nGraphTime;
        /// <summary>
        /// Index of the leftmost visible sample, derived as AxisXOffset divided by the sampling
        /// time, e.g. an offset of 200 at a sampling time of 0.5 gives 400; IsGpaphRectangle uses
        /// it as the left end of the visible index range.
        /// </summary>
        private uint m_unScPos;
        /// <summary>
        /// Last x seen by IsGpaphRectangle, never below 0; the left-edge test compares against it
        /// so paging left happens only while the pointer is not moving right.
        /// </summary>
        private int nOldXPos;
        private uint m_nNumOfData;
        /// <summary>
        /// Pointer shape saved on mouse down and restored on mouse up; reset to null once restored.
        /// </summary>
        private Cursor cur;
        private RadioButton[] radioCh;
        private bool zoomChanged = false;

        /// <summary>
        /// Readonly, so it is assigned only during construction; TraceMode exposes it.
        /// </summary>
        private readonly TRACE_MODE traceMode;
        private RtmDoc doc;
        private RtmWaveInfo rtm;
        private SettingInfo setting;
        private ANALOG_WAVEINF[] analog;
        private DIGITAL_WAVEINF[] digital;
        private GRAPH_POSITIONINF graphPos;
        private GRAPH_LINEINF graphLine;
        private GraphAdaptor adaptor;
        private bool isTracing;
        private bool bAutoTraceFlg;
        private bool isDraw;
        private bool bDiscontinuousFlg;
        private short sCount;
        private int savefile_no;
        private int size;
        private int m_nChgCnt;
        private bool m_nColorType;
        private Color titleColor;
        private bool data_change;
        private bool isSaved;
        private bool isDrawView;
        private GraphAdaptor adaptor2;
        private RtmDoc doc2;
        private RtmWaveInfo rtm2;
        private string[] names0;
        private string[] datas0;
        private string[] datas1;
        private string[] datas2;
        private int _currentLine;
        private int _lineHeight;
        private int _currentPage;
        private int _maxPage;
        private int _pagePerLine;
        private int _graphLine;
        private List<int> _validAnalogCh;
        private List<int> _validDigitalCh;
        private bool _isTriggerInfoDrawing;
        private bool _isChannelInfoDrawing;
        private Font _font;
        private ChMonSetting[] A_ChMonSetting;
        private ChMonSetting[] D_ChMonSetting;
        private ChViewSetting[] A_ChSetting;
        private ChViewSetting[] D_ChSetting;

        #endregion

        #region コントロールの定義

        private System.ComponentModel.IContainer components;
        private TabControl tabControl_Setting;
        private TabPage tabPage_Graph;
        private TextBox textBox_Title;
        private TextBox textBox_traceStatus;
        private Button button_Save;
        private Button button_Copy;
        private GroupBox groupBox_Graph;
        private Button button_ResetLinePos;
        private Label label4;
        private NumericUpDown numericUpDown_scale;
        private Label label3;
        private NumericUpDown numericUpDown_zoom;
        private Label label_Graph_MagSelect;
        private NumericUpDown numericUpDown_YPos;
        private Label label_Graph_XSelect;
        private GroupBox groupBox_SelectCH;
        private Label label6;
        private ComboBox comboBox_range;
        private Label label5;
        private Label label_TraceTime;
        private HScrollBar hScrollBar_GageG;
        private HScrollBar hScrollBar_GrphMove;
        private VScrollBar vScrollBar_GrphMove;
        private Timer timer_RTM;
        private Button button_YGraphAdjust;
        private VScrollBar vScrollBar_GageH;
        private TabPage tabPage_Mon;
        private GroupBox groupBox_CursorValue;
        private Label label_CursorAB;
        private Label label_CursorB;
        private Label label_CursorA;
        private NumericUpDown numericUpDown_XPos;
        private Label label_Graph_YSelect;
        private SplitContainer splitContainer1;
        private Button button_Resize;
        private GroupBox groupBox_Mon_Spr;
        private GroupBox groupBox5;
        private RadioButton radioButton_D_CH_3;
        private RadioButton radioButton_D_CH_2;
        private RadioButton radioButton_D_CH_1;
        private RadioButton radioButton_A_CH_4;
        private RadioButton radioButton_A_CH_3;
        private RadioButton radioButton_A_CH_2;
        private RadioButton radioButton_A_CH_1;
        private RadioButton radioButton_D_CH_8;
        private RadioButton radioButton_D_CH_7;
        private RadioButton radioButton_D_CH_6;
        private RadioButton radioButton_D_CH_5;
        private RadioButton radioButton_D_CH_4;
        private AxGRPVGLDRLib.AxGrpVGLdr axGrpVGLdr1;
        private Button button_RtmDetailInfo;
        private GroupBox groupBox_Start_Stop;
        private Button button_Start_Stop;
        private TextBox textBox_GagePos;
        private Timer timer_AutoTrace;
        private TabPage tabPage_Bank;
        private ComboBox comboBox_Bank;
        private Label label1;
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Button button_ReadTraceBackWaveInfo;
        private GroupBox groupBox_Cur;
        private RadioButton radioButton_Disp_Horizontal;
        private RadioButton radioButton_Disp_Vertical;
        private TextBox textBox_Time_AB;
        private TextBox textBox_Time_B;
        private TextBox textBox_Time_A;
        private RadioButton radioButton_CurA;
        private RadioButton radioButton_Disp_Nothing;
        private RadioButton radioButton_CurAB;
        private RadioButton radioButton_CurB;
        private Panel panel1;
        private RadioButton radioButton_5Part;
        private RadioButton radioButton_4Part;
        private GroupBox groupBox_GridSubAxis;
        private Button button_FuncCodeInfo;
        private VScrollBar vScrollBar_GraphTab;
        private Panel panel_GraphTab;
        private RadioButton radioButton_A_CH_8;
        private RadioButton radioButton_A_CH_7;
        private RadioButton radioButton_A_CH_6;
        private RadioButton radioButton_A_CH_5;
        private RadioButton radioButton_D_CH_16;
        private RadioButton radioButton_D_CH_14;
        private RadioButton radioButton_D_CH_15;
        private RadioButton radioButton_D_CH_13;
        private RadioButton radioButton_D_CH_12;
        private RadioButton radioButton_D_CH_11;
        private RadioButton radioButton_D_CH_10;
        private RadioButton radioButton_D_CH_9;
        private Panel panel_GraphTabBack;
        private VScrollBar vScrollBar_MonTab;
        private Panel panel_MonTab;
        private Panel panel_MonTabBack;
        private Button button_TraceBackUpdate;
        private Button button_DetectPeak;
        private Label label2;
        private AxGRPVGLDRLib.AxGrpVGLdr axGrpVGLdr2;
        private Button button_ReLoad;
        private Button button_ColorSetting;

        #endregion

        #region プロパティ

        /// <summary>
        /// Read-only view of the mode fixed for this window.
        /// </summary>
        public TRACE_MODE TraceMode
        {
            get
            {
                return traceMode;
            }
        }

        #endregion

        #region 機能

        #region グラフ制御処理

        /// <summary>
        /// Sets the graph's vertical scroll range and steps; IsGpaphRectangle later caps the offset
        /// it adds from this scrollbar at 1350.
        /// </summary>
        private void InitializeGraph()
        {
            this.vScrollBar_GrphMove.Maximum = 1800;
            this.vScrollBar_GrphMove.LargeChange = 50;
            this.vScrollBar_GrphMove.SmallChange = 50;
        }

        /// <summary>
        /// Places the vertical-line cursor at its starting sample, sizes the scrollbars to the
        /// data, enables the A and B vertical cursors and disables the horizontal ones, then moves
        /// and redraws the graph.
        /// </summary>
        private void setGagePosition(TRACE_MODE mode)
        {
            //現在のグラフの最右位置に設定する
            uint posMax = 0;
            // posMax is the last sample index, Count - 1, in either branch.
            if (rtm.m_stRtmWaveInf.nNumOfDigitalCh >= 1)
            {
                posMax = gstSTraceTbl.Count - 1;
            }
            else
            {
                posMax = gstSTraceTbl.Count - 1;
            }
            this.hScrollBar_GrphMove.Enabled = true;
            this.hScrollBar_GrphMove.Minimum = 0;
            // Below a sampling time of 1 the graph scrollbar range is in time units, not samples,
            // e.g. 1001 samples at 0.5 give posMax 1000 and Maximum 1000 * 0.5 + 5 = 505;
            // otherwise Maximum is the sample index itself.
            if (getSamplingTime() < 1)
            {
                this.hScrollBar_GrphMove.Maximum = (int)(posMax * getSamplingTime() + 5);
            }
            else
            {
                this.hScrollBar_GrphMove.Maximum = (int)posMax;
            }
            this.hScrollBar_GageG.Minimum = 0;
            this.hScrollBar_GageG.Maximum = (int)posMax;

            this.axGrpVGLdr1.CursolEnable = true;
            this.axGrpVGLdr1.CursolEnableB = true;

            this.axGrpVGLdr1.YkCursolEnable = false;
            this.axGrpVGLdr1.YkCursolEnableB = false;

            // Only a real-time trace starts the cursor at the newest sample; every other mode
            // starts it at sample 0, and all the scroll positions below follow that choice.
            if (mode != TRACE_MODE.REAL_TIME_TRACE)
            {
                posMax = 0;
            }

            this.hScrollBar_GageG.Value = (int)posMax;
            this.vScrollBar_GageH.Value = 0;
            if (getSamplingTime() < 1)
            {
                this.hScrollBar_GrphMove.Value = (int)(posMax * getSamplingTime());
            }
            else
            {
                this.hScrollBar_GrphMove.Value = (int)posMax;
            }

            // グラフルートを移動する
            axGrpVGLdr1.FuncGrpXMove(((int)posMax) - 1, 1);

            // ゲージ位置の表示
            dspGagePosition((int)posMax);

            axGrpVGLdr1.FuncGrpDraw(1);
        }

        private void axGrpVGLdr1_MouseDownEvent(object sender, AxGRPVGLDRLib._DGrpVGLdrEvents_MouseDownEvent e)
        {
            // Keep the current pointer shape so MouseUp can put it back after the hand is shown.
            this.cur = this.Cursor;
            this.Cursor = Cursors.Hand;
            
            m_bGrpMouseDown = true;
        }

        private void axGrpVGLdr1_MouseUpEvent(object sender, AxGRPVGLDRLib._DGrpVGLdrEvents_MouseUpEvent e)
        {
            // While tracing, a release only restores the pointer and ends the drag; the cursor
            // does not move.
            if (isTracing)
            {
                if (this.cur != null) {
                    this.Cursor = this.cur;
                    this.cur = null;
                }
                m_bGrpMouseDown = false;
                return;
            }

            int nDataIndex = 0;
            int nPageEnd = 0;

            // Turn the release point into a sample index (VERTICAL) or vertical offset
            // (HORIZONTAL), then send it as a ThumbTrack to the matching scroll handler so a click
            // lands where a scrollbar drag would.
            bool bRet = IsGpaphRectangle(e.x, e.y, out nDataIndex, out nPageEnd);

            if (bRet == true)
            {
                if (dest == GRP_DEST.VERTICAL)
                {
                    ScrollEventArgs evt = new ScrollEventArgs(ScrollEventType.ThumbTrack, nDataIndex);
                    hScrollBar_GageG_Scroll(null, evt);
                }
                else if (dest == GRP_DEST.HORIZONTAL)
                {
                    ScrollEventArgs evt_V = new ScrollEventArgs(ScrollEventType.ThumbTrack, nDataIndex);
                    vScrollBar_GageH_Scroll(null, evt_V);
                }
            }

            // Restore the pointer and clear the drag flag on every release, whether or not the
            // point fell inside the plot.
            if (this.cur != null){
                this.Cursor = this.cur;
                this.cur = null;
            }
            m_bGrpMouseDown = false;
        }

        private Int32 getGrpXLinePos(LOGFONT logfont)
        {
            // Character width for the label margin: the font width if set, else half the absolute
            // height, else 6.
            Int32 w = 6;
            if (logfont.lfWidth != 0)
            {
                w = logfont.lfWidth;
            }
            else if (logfont.lfHeight != 0)
            {
                w = Math.Abs(logfont.lfHeight) / 2;
            }

            // The plot starts after 25 characters plus 5 pixels, e.g. lfWidth 0 and lfHeight -12
            // give width 6 and a start at x = 155.
            Int32 nxPos = w * 25  + 5;

            return nxPos;
        }

        private double getGrpRightIndex(LOGFONT logfont)
        {
            Int32 nxPos = getGrpXLinePos(logfont);
            
            // Visible sample count: e.g. a 1055-pixel control less the 155 margin is 900 pixels,
            // 18 divisions; at a view time of 10 per division that is 180, and at a sampling time
            // of 0.5 that is 360 samples, returned unrounded.
            float nGageWidth = axGrpVGLdr1.Width - nxPos;
            float nRightBarPos = nGageWidth / GRID_SIZE;
            float fTime = nRightBarPos * getViewGraphTime();
            return fTime / getSamplingTime();
        }

        private bool IsGpaphRectangle(int x, int y, out int pnDataIndex, out int pnPageEnd)
        {
            pnDataIndex = 0;    pnPageEnd = 0;
            double fMax = 0;
            double fMin = 0;
            int nData = 0;
            bool bRet = false;

            // VERTICAL mode maps x to a sample within fMin..fMax, the visible range starting at
            // m_unScPos.
            if (dest == GRP_DEST.VERTICAL){
                Int32 nxPos = getGrpXLinePos(logfont);
                fMin = (float)m_unScPos;
                fMax = m_unScPos + getGrpRightIndex(logfont);

                int nMaxPos = 0;
                if (rtm.m_stRtmWaveInf.nNumOfDigitalCh >= 1){
                        nMaxPos = (int)(gstSTraceTbl.Count - 1);
                }else{
                        nMaxPos = (int)(gstSTraceTbl.Count - 1);
                }

                Int32 nxEndPos = axGrpVGLdr1.Width - nxPos;
                // Pixels per visible sample, e.g. 900 pixels over 360 samples is 2.5; the edge
                // tests treat a pointer within one sample width of either end as being at that
                // end.
                double graphWidth = nxEndPos / (fMax - fMin);

                if (x >= nxPos && x <= (nxEndPos + nxPos)){
                    bRet = true;
                    float pwrRate = 0;
                    if ((x - nxPos) == 0){
                        pwrRate = 0;
                    }else{
                        // Fraction of the way across the plot, rounded to two decimals by
                        // formatting and parsing, so the chosen index moves in hundredths of the
                        // visible span.
                        pwrRate = (float)(x - nxPos) / nxEndPos;
                        pwrRate = float.Parse(pwrRate.ToString("0.00"));
                    }

                    int nInterval = (int)fMax - (int)fMin;
                    // Scale the fraction to the visible span and round half up, e.g. x = 605 gives
                    // 450 / 900 = 0.5, and with fMin 100 and fMax 460 that is 0.5 * 360 + 100 +
                    // 0.5 = 280.5, truncated to 280.
                    nData = (int)(pwrRate * nInterval + (int)fMin + 0.5);
                    pnPageEnd = 0;
                    // Right edge, flag 2: the point is within one sample width of the plot's right
                    // end, and the index is held at or below the last sample.
                    if ((x + graphWidth >= (nxEndPos + nxPos))){
                        pnPageEnd = 2;
                        if (nData >= nMaxPos) nData = nMaxPos;
                    }
                    else if ((x - graphWidth <= nxPos) && (x - graphWidth <= nOldXPos))
                    {
                        // Left edge, flag 1: the point is within one sample width of the margin
                        // and no further right than nOldXPos, so the index snaps to the first
                        // visible sample.
                        pnPageEnd = 1;
                        nData = (int)fMin;
                    }

                }else{
                    // Outside the plot, a point at the left or no further right than last time
                    // pages left. Otherwise it pages right, stopping at fMax while more data lies
                    // beyond, else at the last sample.
                    pnPageEnd = 0;
                    if ((x - graphWidth <= nxPos) && (x - graphWidth <= nOldXPos))
                    {
                        pnPageEnd = 1;
                        nData = (int)fMin;

                    }else if ((x + graphWidth >= nxPos) && (x + graphWidth >= nOldXPos)){
                        pnPageEnd = 2;
                        if (nMaxPos > fMax + 1)
                            nData = (int)fMax;
                        else
                            nData = (int)nMaxPos;
                    }
                }

                // Final clamp so the index never passes the last sample, whatever branch set it.
                if(nMaxPos < nData+1)
                    nData = (int)nMaxPos;


                pnDataIndex = nData;
                // Remember this x for the next left-edge test, clamped so a pointer left of the
                // control counts as 0.
                nOldXPos = x;
                if (nOldXPos < 0)
                {
                    nOldXPos = 0;
                }
            }else if(dest == GRP_DEST.HORIZONTAL){
                // HORIZONTAL mode maps y to a position in 0..vScrollBar_GageH.Maximum.
                fMin = 0d;
                fMax = this.vScrollBar_GageH.Maximum;

                Int32 nyPos = 0;
                // Usable plot height leaves out one text line of the absolute font height.
                Int32 nyEndPos = axGrpVGLdr1.Height - Math.Abs(logfont.lfHeight);
                double graphHeight = (nyEndPos - nyPos) / (fMax - fMin);

                if (y >= nyPos && y <= nyEndPos){
                    bRet = true;

                    // Position is pointer y plus the graph's vertical scroll offset, the offset
                    // capped at 1350, e.g. y = 100 with the scrollbar at 1500 gives 1450.
                    nData = y;

                    Int32 yValue = vScrollBar_GrphMove.Value;

                    if(vScrollBar_GrphMove.Value > 1350)
                        yValue = 1350;

                    nData = nData + yValue;
                    pnPageEnd = 0;
                }

                // At or beyond the plot bottom, or past the gauge maximum less one, the value
                // steps back one and is flagged 2; near the top or below 0 it is flagged 1.
                if ((nData >= nyEndPos) || (nData > fMax - 1))
                {
                    nData = nData - 1;
                    pnPageEnd = 2;

                }else if ((y - graphHeight <= nyPos) || (nData < fMin))
                {
                    pnPageEnd = 1;
                }

                pnDataIndex = nData;
            }
            return bRet;
        }

        private void axGrpVGLdr1_MouseMoveEvent(object sender, AxGRPVGLDRLib._DGrpVGLdrEvents_MouseMoveEvent e)
        {
            int nData = 0, nOldData = 0;
            int nMaxPos = 0;
            int nPageEnd = 0;


            // Motion does nothing during a trace or when no button went down on the graph.
            if (isTracing)
            {
                return;
            }

            if (!m_bGrpMouseDown)
            {
                return;
            }

            if (dest == GRP_DEST.VERTICAL){
                
                int nSampleEndIndex = 0;

                if (rtm.m_stRtmWaveInf.nNumOfDigitalCh >= 1){
                    nMaxPos = (int)gstSTraceTbl.Count - 1;
                }else{
                    nMaxPos = (int)gstSTraceTbl.Count - 1;
                }

                nOldData = (int)m_unScPos;
                nSampleEndIndex = (int)(m_nGraphTime / getSamplingTime());

                #region 原点をサンプリング位置に直す
                // Re-derive m_unScPos from the control's X offset when the two disagree, so
                // IsGpaphRectangle measures against the range actually shown.
                int nxPos = axGrpVGLdr1.AxisXOffset;
                if ((nOldData * getSamplingTime()) != nxPos){
                    m_unScPos = (uint)(nxPos / getSamplingTime());
                }
                #endregion

                bool bRet = IsGpaphRectangle(e.x, e.y, out nData, out nPageEnd);
                

                if (bRet)
                {
                    #region ポインタがグラフの範囲内の場合
                    // At the right edge the index moves one sample further, capped at the last
                    // sample, so each move event held there steps the cursor forward.
                    if (nPageEnd == 2){
                        if ((nMaxPos) >= (nData + 1))
                        {
                            nData++;
                        }
                        else
                        {
                            nData = (int)(nMaxPos);
                        }
                       
                        ScrollEventArgs evttracing = new ScrollEventArgs(ScrollEventType.ThumbTrack, nData);
                        hScrollBar_GageG_Scroll(null, evttracing);

                    }else if (nPageEnd == 1){
                        // At the left edge a move to the right only records x and returns, so the
                        // cursor steps back only while the pointer keeps moving left or holds
                        // still.
                        if (nOldX != -1 && nOldX < e.x)
                        {
                            this.nOldX = e.x;
                            return;
                        }
                        
                        this.nOldX = e.x;

                        // Step back one sample, never below 0.
                        if ((nData - 1) >= 0){
                            nData--;
                        }else{
                            nData = 0;
                        }
                        ScrollEventArgs evttracing = new ScrollEventArgs(ScrollEventType.ThumbTrack, nData);
                        hScrollBar_GageG_Scroll(null, evttracing);
                    }else{
                        ScrollEventArgs evttracing = new ScrollEventArgs(ScrollEventType.ThumbTrack, nData);
                        hScrollBar_GageG_Scroll(null, evttracing);
                    }
                    // Record x after every handled in-plot move, so the next left-edge test
                    // compares against this one.
                    nOldX = e.x;
                    #endregion
                }else{
                    // Outside the plot the same left-edge stepping applies; on the right the
                    // cursor advances only while the index still lies within the data.
                    if (nPageEnd == 1){
                        if (nOldX != -1 && nOldX < e.x)
                        {
                            this.nOldX = e.x;
                            return;
                        }

                        this.nOldX = e.x;

                        if ((nData - 1) >= 0)
                        {
                            nData--;
                        }else{
                            nData = 0;
                        }
                      
                        ScrollEventArgs evttracing = new ScrollEventArgs(ScrollEventType.ThumbTrack, nData);
                        hScrollBar_GageG_Scroll(null, evttracing);

                    }else if (nPageEnd == 2){
                        if (nMaxPos >= nData)
                        {
                            if ((nMaxPos) >= (nData + 1))
                            {
                                nData++;
                            }else{
                                nData = (int)(nMaxPos);
                            }
                           
                            ScrollEventArgs evttracing = new ScrollEventArgs(ScrollEventType.ThumbTrack, nData);
                            hScrollBar_GageG_Scroll(null, evttracing);
                        }
                    }
                }//bRet
            }else if (dest == GRP_DEST.HORIZONTAL){
                int nMaxVal = this.vScrollBar_GageH.Maximum;

                bool bRet = IsGpaphRectangle(e.x, e.y, out nData, out nPageEnd);
                if (bRet){
                    // In HORIZONTAL mode every in-plot result, edge or not, goes to OnVGage
                    // unchanged; outside the plot only a flagged edge moves the cursor.
                    if (nPageEnd == 2)
                    {
                        OnVGage(ScrollEventType.ThumbTrack, nData);
                    }else if (nPageEnd == 1){
                        OnVGage(ScrollEventType.ThumbTrack, nData);
                    }else{
                        OnVGage(ScrollEventType.ThumbTrack, nData);
                    }
                }
                else
                {
                    if (nPageEnd == 1){
                        OnVGage(ScrollEventType.ThumbTrack, nData);

                    }else if (nPageEnd == 2){
                        OnVGage(ScrollEventType.ThumbTrack, nData);
                    }
                }
            }

            // One redraw after each handled move.
            axGrpVGLdr1.FuncGrpDraw(0);
        }

        /// <summary>
        /// Moves the vertical-line cursor to sample nPos. It returns early with no data, outside
        /// VERTICAL mode, or while tracing.
        /// </summary>
        private void OnHGage(ScrollEventType nSBCode, uint nPos)
        {
            int nMaxPos = 0;
            int nSampleIndex = 0;
            int nSampleEndIndex = 0;

            if (gstSTraceTbl.Count == 0){
                return;
            }
            if (dest != GRP_DEST.VERTICAL){
                return;
            }

            // Clamp into the gauge scrollbar range, e.g. a ThumbTrack value of 1200 with Maximum
            // 1000 becomes 1000.
            if ((long)nPos < hScrollBar_GageG.Minimum){
                nPos = (uint)hScrollBar_GageG.Minimum;
            }
            if (hScrollBar_GageG.Maximum < (long)nPos){
                nPos = (uint)hScrollBar_GageG.Maximum;
            }

            if (rtm.m_stRtmWaveInf.nNumOfDigitalCh >= 1){
                nMaxPos = (int)gstSTraceTbl.Count;
            }else{
                nMaxPos = (int)gstSTraceTbl.Count;
            }

            // Scrollbar value before this move; MoveScrollBar gets it with the new position to
            // compare them.
            Int32 nOldGrphPos = this.hScrollBar_GageG.Value;
            int nScPos = 0;

            int nxPos = axGrpVGLdr1.AxisXOffset;
            // Visible index range for MoveScrollBar, e.g. AxisXOffset 200 at sampling time 0.5
            // gives 400, and adding 360 visible samples gives an end of 760.
            m_unScPos = (uint)(nxPos / getSamplingTime());
            nSampleIndex = (int)m_unScPos;
            nSampleEndIndex = (int)(nSampleIndex + getGrpRightIndex(logfont));

            if (gstSTraceTbl.Count > 0){
                if (isTracing){
                    return;
                }

                switch (nSBCode){
                    case ScrollEventType.SmallDecrement:
                    case ScrollEventType.SmallIncrement:
                    case ScrollEventType.LargeDecrement:
                    case ScrollEventType.LargeIncrement:
                    case ScrollEventType.ThumbTrack:
                    case ScrollEventType.First:
                    case ScrollEventType.Last:
                        // Order per event: position text, scroll position, data readout, then
                        // MoveScrollBar with old and new positions and the visible range, then a
                        // redraw.
                        nScPos = (int)nPos;
                        dspGagePosition(nScPos);
                        GageSetScrollPos(nScPos);

                        dspGageData(nScPos, true, false);
                        MoveScrollBar((uint)nOldGrphPos, (uint)nScPos, m_unScPos, (uint)nSampleEndIndex);
                        axGrpVGLdr1.FuncGrpDraw(1);

                        break;
                    // ThumbPosition and EndScroll change nothing, since ThumbTrack events already
                    // placed the cursor.
                    case ScrollEventType.ThumbPosition:
                    case ScrollEventType.EndScroll:
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Moves the horizontal-line cursor to offset nPos, with the same early returns as OnHGage
        /// but for HORIZONTAL mode.
        /// </summary>
        private void OnVGage(ScrollEventType nSBCode, int nPos)
        {
            if (gstSTraceTbl.Count == 0){
                return;
            }
            if (dest != GRP_DEST.HORIZONTAL){
                return;
            }

            int nOldGrphPos = this.vScrollBar_GageH.Value;

            int nOldYVolue = this.vScrollBar_GageH.Value;
            int nScPos = 0;
            int nOldScYPos = this.vScrollBar_GrphMove.Value;

            // Bottom of the visible band: scroll offset plus plot height less one text line and 9
            // pixels, e.g. 300 + 600 - 12 - 9 = 879.
            uint nHeightTime = (uint)(nOldScYPos + axGrpVGLdr1.Height - Math.Abs(logfont.lfHeight) - 9);

            if (gstSTraceTbl.Count > 0){
                if (this.isTracing)
                {
                    return;
                }

                switch (nSBCode){
                    case ScrollEventType.SmallDecrement:
                    case ScrollEventType.SmallIncrement:
                    case ScrollEventType.LargeDecrement:
                    case ScrollEventType.LargeIncrement:
                    case ScrollEventType.ThumbTrack:
                    case ScrollEventType.First:
                    case ScrollEventType.Last:
                        nScPos = nPos;

                        dspGagePosition(nPos);
                        GageYkSetScrollPos(nScPos);

                        // Unlike OnHGage, the redraw here comes before the data readout.
                        MoveVScrollBar((uint)nOldYVolue, (uint)nScPos, (uint)nOldScYPos, nHeightTime);
                        axGrpVGLdr1.FuncGrpDraw(1);
                        dspGageData(nScPos, true, false);
                        break;
                    case ScrollEventType.ThumbPosition:
                    case ScrollEventType.EndScroll:
                    default:
                        break;
                }
            }
        }

        #endregion

        #region その他処理
        /// <summary>
        /// Shows the position cut to 3 decimals through ToRoundDown.
        /// </summary>
        private void dspGagePositionEdit(double lIndex)
        {
            // ボックスに表示
            this.textBox_GagePos.Text = ToRoundDown(lIndex, 3).ToString();
        }

        //指定した小数点位置切捨て用
        public double ToRoundDown(double dValue, int iDigits)
        {
            // Nudge 0.0005 away from zero before cutting, e.g. 1.2346 becomes 1.2351 and cuts to
            // 1.235, while 1.2344 becomes 1.2349 and cuts to 1.234; at 3 digits this rounds half
            // away from zero.
            if (dValue < 0)
                dValue = dValue - 0.0005;
            else
                dValue = dValue + 0.0005;

            double dCoef = System.Math.Pow(10, iDigits);

            // Floor for positive values and ceiling for others both cut toward zero, e.g. -1.2346
            // nudged to -1.2351 scales to -1235.1, whose ceiling -1235 gives -1.235.
            return dValue > 0 ? Math.Floor(dValue * dCoef) / dCoef :
                                  Math.Ceiling(dValue * dCoef) / dCoef;
        }
        #endregion

        #endregion
    }
}
