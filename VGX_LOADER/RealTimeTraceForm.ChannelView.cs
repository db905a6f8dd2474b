/*
 * Channel-view handlers of the trace window. The constructor builds the trace document, the
 * mode-specific look, the graph and the tabs, hands the stored settings to GraphAdaptor, and opens
 * the wave-details dialog. The channel radio buttons and the X-position, zoom and scale spinners
 * then edit graphPos for the selected channel. Each change is mirrored into the graph control's
 * per-channel property through a switch on index 0-23. Zoom and scale are linked: a zoom change
 * recomputes the shown scale and sets zoomChanged, so the scale handler that follows keeps the
 * base scale. Other handlers set the time range, grid divisions, line styles and peak search, then
 * redraw with FuncGrpDraw.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.IO;						// ﾌｧｲﾙ読み込みのため
using System.Text;						// stringBuilder
using System.Drawing.Drawing2D;			// グラフィック オブジェクト


using SettingFile = VGX_LOADER.FormSource.MainForm.SettingFile;
using VGX_RTM_Dialog;
using VGX_LOADER;


namespace VGX_LOADER
{
	/// <summary>
	/// RealTimeTraceForm の概要の説明です。
	/// </summary>
	public partial class RealTimeTraceForm : System.Windows.Forms.Form
	{
        private int nOldX = -1;
        // ドラッグ準備中
        GRP_DEST dest = GRP_DEST.NOTHING;
        GRP_CURSOR cursl = GRP_CURSOR.NOTHING;

        // 監視値動作
        private String[] data = new String[12];

        private String saveFilePath = "";
        private Boolean isDrawSave = true;

        #region 言語対応用変数

        /// <summary>
        /// Resource strings are read once, when the form is constructed, so they follow the UI
        /// culture in effect at that moment. A later culture change does not update them.
        /// </summary>
        private string _traceType = VGX_LOADER.Properties.Resources.Str_Tracetype;
        private string _traceTypeRealTime = VGX_LOADER.Properties.Resources.Str_RealTimeTrace;
        private string _traceTypeHistorical = VGX_LOADER.Properties.Resources.Str_HistoricalTrace;
        private string _traceTypeTraceBack = VGX_LOADER.Properties.Resources.Str_Traceback;
        private string _fileName = VGX_LOADER.Properties.Resources.Str_Filename;
        private string _InvModel = VGX_LOADER.Properties.Resources.Str_Invmodel;
        private string _printTime = VGX_LOADER.Properties.Resources.Str_Printtime;
        private string _alarmTime = VGX_LOADER.Properties.Resources.Str_Alarmtime;
        private string _timePerDiv = VGX_LOADER.Properties.Resources.Str_Timeperdiv;
        private string _channel = VGX_LOADER.Properties.Resources.Str_Channel;
        private string _filter = VGX_LOADER.Properties.Resources.Str_Filter;
        private string _triggerCondition = VGX_LOADER.Properties.Resources.Str_Triggercondition;
        private string _orAnd = VGX_LOADER.Properties.Resources.Str_Orand;
        private string _lineColor = VGX_LOADER.Properties.Resources.Str_Linecolor;
        private string _monitorName = VGX_LOADER.Properties.Resources.Str_Monitorname;
        private string _cursorA = VGX_LOADER.Properties.Resources.Str_CursorA;
        private string _cursorB = VGX_LOADER.Properties.Resources.Str_CursorB;
        private string _cursorAB = VGX_LOADER.Properties.Resources.Str_CursorAB;
        private string _invNo = VGX_LOADER.Properties.Resources.Str_Inv_No;

        #endregion


		/// <summary>
		/// コンストラクタ
		/// </summary>
        private RealTimeTraceForm()
		{
		}

        /// <summary>
        /// InitializeComponent must run first because every later step touches designer controls.
        /// doc must exist before its buffers and wave info are read further down.
        /// </summary>
        public RealTimeTraceForm(TRACE_MODE mode)
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            // wave info
            traceMode = mode;
            // The cast converts by underlying value, so TRACE_MODE and the global TraceMode must
            // number their members alike.
            doc = new RtmDoc( (global::TraceMode)traceMode );

            // mode
            switch (traceMode)
            {
                // Realtime
                case TRACE_MODE.RTM:
                    // A mode outside RTM, HIM and TBM matches no case and keeps the designer's
                    // title, icon and bank tab.
                    InitRealTraceMode();
                    break;

                // Histrical
                case TRACE_MODE.HIM:
                    InitHistricalTraceMode();
                    break;

                // TraceBack
                case TRACE_MODE.TBM:
                    InitTraceBackMode();
                    break;
            }

            // グラフの初期化
            this.Width = DEFAULT_WIDTH;
            this.Height = DEFAULT_HEIGHT;
            InitializeGraph();

            //タブの初期化
            InitGraphTub();
            InitMonitorTub();
            InitCHViewTab();

            // データの取得
            gstDigitalData = doc.Access.DigitalData;
            // gstSTraceTbl.Count bounds the peak search in GetAnalogMaxPeakTime, so these fields
            // must be filled before any peak search runs.
            gstSTraceTbl = doc.Access.Data;
            m_stTraceComandPrm = doc.Access.TraceCommand;

            //TraceAdaptor作成
            adaptor = new GraphAdaptor(this.axGrpVGLdr1, doc.getRtmWaveInfo(), traceMode);

            //変数の初期化
            InitData();

            //前回値を代入
            adaptor.Set();

			// 波形詳細設定
			bool cancel = true;
			// By now the adaptor has filled never-set settings with the graph's defaults, and Set
			// has pushed them into the control. cancel is passed by ref and read back after
			// construction. When it comes back false, the constructor returns here and skips
			// SaveRtmInfo, the timer setup and the clearing of the three trace-enable settings.
			Dialog_WaveDetailsSetting wave = new Dialog_WaveDetailsSetting(rtm, setting, isTracing, traceMode, ref cancel);
            if (!cancel) {
                return;
            }
            wave.SaveRtmInfo();

            // Calling Stop right after Enabled = true leaves the timer stopped with a 50 ms
            // interval, ready to be started.
            timer_RTM.Interval = 50;
            timer_RTM.Enabled = true;
            timer_RTM.Stop();

            SettingFile.MainSetting.Default.RealTraceEnable = false; // VGLデータがsetting情報クラスへのアクセスなので、重複保存防止で加える
            SettingFile.MainSetting.Default.HistTraceEnable = false;
            SettingFile.MainSetting.Default.TraceBackEnable = false;
        }

        /// <summary>
        /// リアルタイムトレースの場合の変更部分
        /// </summary>
        private void InitRealTraceMode()
        {
            this.Text = VGX_LOADER.Properties.Resources.Str_RealTimeTrace;
            this.Icon = VGX_LOADER.Properties.Resources.idr_real;
            // In this mode the bank tab is disposed and the field set to null, so any code that
            // touches tabPage_Bank has to allow for null.
            this.tabPage_Bank.Dispose();
            this.tabPage_Bank = null;

            this.titleColor = Color.Yellow;
            this.textBox_Title.BackColor = titleColor;

            // The window title comes from resources, while this box gets a fixed English text.
            this.textBox_Title.Text = "Real-time trace";
        }

        /// <summary>
        /// 過去トレースの場合の変更部分
        /// </summary>
        private void InitHistricalTraceMode()
        {
            this.Text = VGX_LOADER.Properties.Resources.Str_HistoricalTrace;
            this.Icon = VGX_LOADER.Properties.Resources.idr_hist;
            this.tabPage_Bank.Dispose();
            this.tabPage_Bank = null;
            this.titleColor = Color.Lime;
            this.textBox_Title.BackColor = titleColor;

            this.textBox_Title.Text = "Historical trace";

            // The historical mode enables these two buttons here; the real-time mode leaves them
            // as the designer set them.
            this.button_Start_Stop.Enabled = true;
            this.button_ReLoad.Enabled = true;
        }

        //トレース中かどうかを返すメソッド
        public bool GetTraceRunning()
        {
            return this.isTracing;
        }

		/// <summary>
		/// 数値アップダウンバー X位置
		/// </summary>
		private void numericUpDown_XPos_ValueChanged(object sender, System.EventArgs e)
		{
			int index = getSelectedChIndex();
            // The decimal spinner value is truncated to ushort and stored before the control is
            // updated, so graphPos and the graph agree for this channel.
            graphPos.nChXBias[index] = (ushort)numericUpDown_XPos.Value;

			// Index 0-7 maps to AchX1Shift-AchX8Shift and 8-23 to DchX1Shift-DchX16Shift, the same
			// layout GraphAdaptor.ChProperty builds by name. An index outside 0-23 changes no
			// property.
			switch(index)
			{
				case 0:		// A1
					axGrpVGLdr1.AchX1Shift = graphPos.nChXBias[index];
					break;
				case 1:		// A2
					axGrpVGLdr1.AchX2Shift = graphPos.nChXBias[index];
					break;
				case 2:		// A3
					axGrpVGLdr1.AchX3Shift = graphPos.nChXBias[index];
					break;
				case 3:		// A4
					axGrpVGLdr1.AchX4Shift = graphPos.nChXBias[index];
					break;
				case 4:		// A5
					axGrpVGLdr1.AchX5Shift = graphPos.nChXBias[index];
					break;
				case 5:		// A6
					axGrpVGLdr1.AchX6Shift = graphPos.nChXBias[index];
					break;
				case 6:		// A7
					axGrpVGLdr1.AchX7Shift = graphPos.nChXBias[index];
					break;
				case 7:		// A8
					axGrpVGLdr1.AchX8Shift = graphPos.nChXBias[index];
					break;
				case 8:		// D1
					axGrpVGLdr1.DchX1Shift = graphPos.nChXBias[index];
					break;
				case 9:		// D2
					axGrpVGLdr1.DchX2Shift = graphPos.nChXBias[index];
					break;
				case 10:	// D3
					axGrpVGLdr1.DchX3Shift = graphPos.nChXBias[index];
					break;
				case 11:	// D4
					axGrpVGLdr1.DchX4Shift = graphPos.nChXBias[index];
					break;
				case 12:	// D5
					axGrpVGLdr1.DchX5Shift = graphPos.nChXBias[index];
					break;
				case 13:	// D6
					axGrpVGLdr1.DchX6Shift = graphPos.nChXBias[index];
					break;
				case 14:	// D7
					axGrpVGLdr1.DchX7Shift = graphPos.nChXBias[index];
					break;
				case 15:	// D8
					axGrpVGLdr1.DchX8Shift = graphPos.nChXBias[index];
					break;
				case 16:	// D9
					axGrpVGLdr1.DchX9Shift = graphPos.nChXBias[index];
					break;
				case 17:	// D10
					axGrpVGLdr1.DchX10Shift = graphPos.nChXBias[index];
					break;
				case 18:	// D11
					axGrpVGLdr1.DchX11Shift = graphPos.nChXBias[index];
					break;
				case 19:	// D12
					axGrpVGLdr1.DchX12Shift = graphPos.nChXBias[index];
					break;
				case 20:	// D13
					axGrpVGLdr1.DchX13Shift = graphPos.nChXBias[index];
					break;
				case 21:	// D14
					axGrpVGLdr1.DchX14Shift = graphPos.nChXBias[index];
					break;
				case 22:	// D15
					axGrpVGLdr1.DchX15Shift = graphPos.nChXBias[index];
					break;
				case 23:	// D16
					axGrpVGLdr1.DchX16Shift = graphPos.nChXBias[index];
					break;
			}

            // While tracing, the handler forces no redraw; otherwise the new shift is drawn at
            // once.
            if (!isTracing)
            {
                axGrpVGLdr1.FuncGrpDraw(1);
            }
		}

        /// <summary>
        /// 数値アップダウンバー zoom(非表示)
        /// </summary>
        private void numericUpDown_zoom_ValueChanged(object sender, System.EventArgs e)
        {
            int index = getSelectedChIndex();
            // zoomChanged is set before the scale spinner is touched, so the scale handler reached
            // next keeps the base scale in fChScale. Without the flag it would overwrite that
            // scale with the divided value.
            graphPos.nChZoom[index] = (float)numericUpDown_zoom.Value;
            zoomChanged = true;

            // 最大値でクリップして補正 - minimumは100程度の通常使いでは低く設定して放置でいいと思うので
            float s = graphPos.fChScale[index] / graphPos.nChZoom[index];
            // The shown scale is the stored base scale divided by the zoom, clipped to the
            // spinner's maximum. Base 100 with zoom 4 gives 25. Base 100 with zoom 0.001 gives
            // 100000, which is clipped.
            if( s > (float)numericUpDown_scale.Maximum ){
                s = (float)numericUpDown_scale.Maximum;
            }

            // 10/14/2016 int->float test
            int ss = (int)((float)numericUpDown_scale.Value + 0.5);
            // ss is the shown scale rounded to a whole number (24.6 gives 25). Setting Value to an
            // unchanged number raises no ValueChanged. So when s equals the rounded shown value,
            // the handler is called directly and the graph still receives the scale and a redraw;
            // otherwise the assignment raises the event.
            if (!s.Equals((float)ss))
            {
                numericUpDown_scale.Value = (decimal)s; // value change event
            }
            else
            {
                // 表示値が変更されなかったときはメソッドを呼ぶ
                this.numericUpDown_scale_ValueChanged(null,null);
            }

            // The scale handler has already redrawn with the new scale by this point. The
            // amplitude follows here, and the redraw below shows both unless tracing.
            switch (index)
            {
                case 0:     // A1
                    axGrpVGLdr1.AchY1Amplitude = graphPos.nChZoom[index];
                    break;
                case 1:     // A2
                    axGrpVGLdr1.AchY2Amplitude = graphPos.nChZoom[index];
                    break;
                case 2:     // A3
                    axGrpVGLdr1.AchY3Amplitude = graphPos.nChZoom[index];
                    break;
                case 3:     // A4
                    axGrpVGLdr1.AchY4Amplitude = graphPos.nChZoom[index];
                    break;
                case 4:     // A5
                    axGrpVGLdr1.AchY5Amplitude = graphPos.nChZoom[index];
                    break;
                case 5:     // A6
                    axGrpVGLdr1.AchY6Amplitude = graphPos.nChZoom[index];
                    break;
                case 6:     // A7
                    axGrpVGLdr1.AchY7Amplitude = graphPos.nChZoom[index];
                    break;
                case 7:     // A8
                    axGrpVGLdr1.AchY8Amplitude = graphPos.nChZoom[index];
                    break;
                case 8:     // D1
                    axGrpVGLdr1.DchY1Amplitude = graphPos.nChZoom[index];
                    break;
                case 9:     // D2
                    axGrpVGLdr1.DchY2Amplitude = graphPos.nChZoom[index];
                    break;
                case 10:    // D3
                    axGrpVGLdr1.DchY3Amplitude = graphPos.nChZoom[index];
                    break;
                case 11:    // D4
                    axGrpVGLdr1.DchY4Amplitude = graphPos.nChZoom[index];
                    break;
                case 12:    // D5
                    axGrpVGLdr1.DchY5Amplitude = graphPos.nChZoom[index];
                    break;
                case 13:    // D6
                    axGrpVGLdr1.DchY6Amplitude = graphPos.nChZoom[index];
                    break;
                case 14:    // D7
                    axGrpVGLdr1.DchY7Amplitude = graphPos.nChZoom[index];
                    break;
                case 15:    // D8
                    axGrpVGLdr1.DchY8Amplitude = graphPos.nChZoom[index];
                    break;
                case 16:    // D9
                    axGrpVGLdr1.DchY9Amplitude = graphPos.nChZoom[index];
                    break;
                case 17:    // D10
                    axGrpVGLdr1.DchY10Amplitude = graphPos.nChZoom[index];
                    break;
                case 18:    // D11
                    axGrpVGLdr1.DchY11Amplitude = graphPos.nChZoom[index];
                    break;
                case 19:    // D12
                    axGrpVGLdr1.DchY12Amplitude = graphPos.nChZoom[index];
                    break;
                case 20:    // D13
                    axGrpVGLdr1.DchY13Amplitude = graphPos.nChZoom[index];
                    break;
                case 21:    // D14
                    axGrpVGLdr1.DchY14Amplitude = graphPos.nChZoom[index];
                    break;
                case 22:    // D15
                    axGrpVGLdr1.DchY15Amplitude = graphPos.nChZoom[index];
                    break;
                case 23:    // D16
                    axGrpVGLdr1.DchY16Amplitude = graphPos.nChZoom[index];
                    break;
            }

            if (!isTracing)
            {
                axGrpVGLdr1.FuncGrpDraw(1);
            }
        }


        /// <summary>
        /// 数値アップダウンバー スケール
        /// </summary>
        private void numericUpDown_scale_ValueChanged(object sender, System.EventArgs e)
        {
            int index = getSelectedChIndex();

            // Two paths reach here. A user edit (zoomChanged false) stores the rounded spinner
            // value as the new base scale. An update made by the zoom handler only clears the
            // flag, so fChScale keeps the undivided value. Example: base 100 and zoom set to 4 put
            // 25 in the spinner with the flag set, and fChScale stays 100.
            if (!zoomChanged)
            {   //Zoom値から計算して、Scale値が変化し、その変化でScaleがChangeした場合は
                //ScaleをZoomで割ったのを記録。Zoom値から計算して、Scale値が変化した場合は
                //Scale値で上書き
                graphPos.fChScale[index] = (ushort)((Single)numericUpDown_scale.Value + 0.5);
            }
            else
            {   //Scale値がChangeしたけど、Zoomで計算した場合はフラグだけもとに戻す
                zoomChanged = false;
            }

            // The graph receives the shown value rounded to a whole number, not fChScale, so with
            // a zoom in effect it gets the divided scale.
            int num = (int)( (float)numericUpDown_scale.Value + 0.5 );

            switch( index )
            {
                case 0:     // A1
                    axGrpVGLdr1.AchY1ScaleValue = (float)num;
                    break;
                case 1:     // A2
                    axGrpVGLdr1.AchY2ScaleValue = (float)num;
                    break;
                case 2:     // A3
                    axGrpVGLdr1.AchY3ScaleValue = (float)num;
                    break;
                case 3:     // A4
                    axGrpVGLdr1.AchY4ScaleValue = (float)num;
                    break;
                case 4:     // A5
                    axGrpVGLdr1.AchY5ScaleValue = (float)num;
                    break;
                case 5:     // A6
                    axGrpVGLdr1.AchY6ScaleValue = (float)num;
                    break;
                case 6:     // A7
                    axGrpVGLdr1.AchY7ScaleValue = (float)num;
                    break;
                case 7:     // A8
                    axGrpVGLdr1.AchY8ScaleValue = (float)num;
                    break;
                case 8:     // D1
                    axGrpVGLdr1.DchY1ScaleValue = (float)num;
                    break;
                case 9:     // D2
                    axGrpVGLdr1.DchY2ScaleValue = (float)num;
                    break;
                case 10:    // D3
                    axGrpVGLdr1.DchY3ScaleValue = (float)num;
                    break;
                case 11:    // D4
                    axGrpVGLdr1.DchY4ScaleValue = (float)num;
                    break;
                case 12:    // D5
                    axGrpVGLdr1.DchY5ScaleValue = (float)num;
                    break;
                case 13:    // D6
                    axGrpVGLdr1.DchY6ScaleValue = (float)num;
                    break;
                case 14:    // D7
                    axGrpVGLdr1.DchY7ScaleValue = (float)num;
                    break;
                case 15:    // D8
                    axGrpVGLdr1.DchY8ScaleValue = (float)num;
                    break;
                case 16:    // D9
                    axGrpVGLdr1.DchY9ScaleValue = (float)num;
                    break;
                case 17:    // D10
                    axGrpVGLdr1.DchY10ScaleValue = (float)num;
                    break;
                case 18:    // D11
                    axGrpVGLdr1.DchY11ScaleValue = (float)num;
                    break;
                case 19:    // D12
                    axGrpVGLdr1.DchY12ScaleValue = (float)num;
                    break;
                case 20:    // D13
                    axGrpVGLdr1.DchY13ScaleValue = (float)num;
                    break;
                case 21:    // D14
                    axGrpVGLdr1.DchY14ScaleValue = (float)num;
                    break;
                case 22:    // D15
                    axGrpVGLdr1.DchY15ScaleValue = (float)num;
                    break;
                case 23:    // D16
                    axGrpVGLdr1.DchY16ScaleValue = (float)num;
                    break;
            }

            // Unlike the X-position and zoom handlers, this one redraws even while tracing.
            axGrpVGLdr1.FuncGrpDraw( 1 );
        }


		/// <summary>
		/// 時間範囲のComboBox変更イベント
		/// </summary>

		private void comboBox_range_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // The combo index is stored raw. getViewGraphTime turns it into the grid time, and
            // ScreenTime is set to ten times that value; for example, a grid time of 10 gives
            // ScreenTime 100.
            graphPos.byGraphTime = (Byte)comboBox_range.SelectedIndex;
			axGrpVGLdr1.GridTime = getViewGraphTime();
			axGrpVGLdr1.ScreenTime = getViewGraphTime();
			axGrpVGLdr1.ScreenTime *= 10;

			axGrpVGLdr1.FuncGrpDraw( 1 );
			// The label is refreshed after the redraw, from the control's display start and end
			// times.
			label_TraceTime.Text = axGrpVGLdr1.DispStartTime + " - " + axGrpVGLdr1.DispEndTime;
				
			m_nGraphTime = getXTime();
		}


		/// <summary>
		/// グラフ時間の取得
		/// </summary>

		private int getViewGraphTime()
		{
			int graphTime = 0;

            int uiW = 0;                        //OCX用変換値
            // Example: combo index 0 gives table entry 2 (value 10) in the real-time and
            // historical modes, and entry 0 (value 1) in trace-back mode.
            if (this.TraceMode != TRACE_MODE.TBM)    //リアルタイム・過去トレース（選択肢に1ms,5msがない）
            {
                uiW = ( graphPos.byGraphTime +2);
            }
            else                                //トレースバック
            {
                uiW = ( graphPos.byGraphTime );
            }

            // An entry past 19 matches no case and returns 0, which then goes to GridTime and
            // ScreenTime as is.
            switch (uiW)
            {
                case 0:     //1s
                    graphTime = 1;
                    break;
                case 1:     //5s
                    graphTime = 5;
                    break;
                case 2:     //10s
                    graphTime = 10;
                    break;
                case 3:     //20s
                    graphTime = 20;
                    break;
                case 4:     //50s
                    graphTime = 50;
                    break;
                case 5:     //1m
                    graphTime = 100;
                    break;
                case 6:     //2m
                    graphTime = 200;
                    break;
                case 7:     //5m
                    graphTime = 500;
                    break;
                case 8:     //10m
                    graphTime = 1000;
                    break;
                case 9:     //20m
                    graphTime = 2000;
                    break;
                case 10:    //50m
                    graphTime = 5000;
                    break;
                case 11:    //1h
                    graphTime = 10000;
                    break;
                case 12:    //2h
                    graphTime = 20000;
                    break;
                case 13:    //3h
                    graphTime = 30000;
                    break;
                case 14:    //6h
					graphTime = 60000;
                    break;
                case 15:    //30h
					graphTime = 300000;
                    break;
                case 16:    //1day
					graphTime = 600000;
                    break;
                case 17:    //2day
					graphTime = 1200000;
                    break;
                case 18:    //3day
					graphTime = 1800000;
                    break;
                case 19:    //5day
					graphTime = 3600000;			
					break;
            }

			return graphTime;
		}
		/// <summary>
		/// ラジオボタンのチェック状況によってGroupBox_Graph内をEnabled設定する
		/// </summary>
        private void SetSelectChItem()
        {
            int index = getSelectedChIndex();

            // With no channel checked, the whole group is disabled and none of the spinners is
            // touched.
            if (index < 0)
            {   //-1(Checkedが無効)はアナログチャンネルGroupが未選択の場合のNT情報としてもどる
                this.groupBox_Graph.Enabled = false;
                return;
            }

            /* 単位てぃ寝くと不能に */
            if (index < 8)
            {
                // Entries 0-7 are analog; digital channels get no peak search and no scale
                // editing.
                this.button_DetectPeak.Enabled = true;
                this.numericUpDown_scale.Enabled = true;
            }
            else
            {
                this.button_DetectPeak.Enabled = false;
                this.numericUpDown_scale.Enabled = false;
            }

            // Setting a spinner's Value raises its ValueChanged handler when the number differs,
            // and that handler writes the value back into graphPos and the control. A stored value
            // outside the spinner's Minimum..Maximum makes the setter throw
            // ArgumentOutOfRangeException.
            numericUpDown_YPos.Value = graphPos.nChYBias[index];
            numericUpDown_XPos.Value = graphPos.nChXBias[index];

            decimal decScale = System.Convert.ToDecimal(graphPos.fChScale[index]);
            // When the stored scale already equals the spinner, no event fires, so the handler is
            // called directly and the control still receives the scale for the newly selected
            // channel.
            if (decScale != numericUpDown_scale.Value)
            {   //Zoom値から計算しての場合はここ
                numericUpDown_scale.Value = decScale;
            }
            else
            {   //変化なければ計算方法チェック
                numericUpDown_scale_ValueChanged(null, null);
            }

            //scaleから計算してzoom変更以下同文
            float nMulti = graphPos.nChZoom[index];
            // Scale is applied first and zoom second, so the zoom handler decides the final
            // display. Base 100 with zoom 2 first shows 100, then the zoom handler replaces it
            // with 50 while fChScale keeps 100. An exact float comparison chooses between the
            // event and the direct call.
            float nZoom = (float)numericUpDown_zoom.Value;
            if (!nMulti.Equals(nZoom)) // 7桁だから
            {
                numericUpDown_zoom.Value = (decimal)nMulti;
                //numericUpDown_zoom_ChangeValue Eventは呼ばれる
            }
            else
            {   //変化なければスケール適用
                numericUpDown_zoom_ValueChanged(null, null);
            }
        }

        /// <summary>
        /// 選択されたチャンネルのインデックスを取得する
        /// </summary>
        /// <returns>インデックス</returns>
		private int getSelectedChIndex()
		{
			// radioCh order defines the channel index every handler uses. The first checked button
			// wins, and -1 means none is checked.
			int returnValue = -1;

			for( int cnt = 0; cnt < VIEW_CH_MAX; cnt ++ ){
				if( radioCh[cnt].Checked ){
					returnValue = cnt;
					break;
				}
			}
			return returnValue;
		}
		#region CHVIEW ラジオボタンチェック状況チェック

        #region チャンネル選択ラジオボタンチェック状態

        /// <summary>
        /// CheckedChanged fires both for the button losing the check and for the one gaining it.
        /// Returning on the unchecked one makes SetSelectChItem run once per selection change.
        /// </summary>
        private void radioButton10_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rBm;
            rBm = (RadioButton)sender;

            if (rBm.Checked == false)
            {
                return;
            }
            SetSelectChItem();
        }
        private void radioButton11_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rBm;
            rBm = (RadioButton)sender;

            if (rBm.Checked == false)
            {
                return;
            }
            SetSelectChItem();
        }
        private void radioButton12_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rBm;
            rBm = (RadioButton)sender;

            if (rBm.Checked == false)
            {
                return;
            }
            SetSelectChItem();
        }
        private void radioButton13_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rBm;
            rBm = (RadioButton)sender;

            if (rBm.Checked == false)
            {
                return;
            }
            SetSelectChItem();
        }
        private void radioButton_A_CH_5_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rBm;
            rBm = (RadioButton)sender;

            if (rBm.Checked == false)
            {
                return;
            }
            SetSelectChItem();
        }
        private void radioButton_A_CH_6_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rBm;
            rBm = (RadioButton)sender;

            if (rBm.Checked == false)
            {
                return;
            }
            SetSelectChItem();
        }
        private void radioButton_A_CH_7_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rBm;
            rBm = (RadioButton)sender;

            if (rBm.Checked == false)
            {
                return;
            }
            SetSelectChItem();
        }
        private void radioButton_A_CH_8_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rBm;
            rBm = (RadioButton)sender;

            if (rBm.Checked == false)
            {
                return;
            }
            SetSelectChItem();
        }
        private void radioButton14_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rBm;
            rBm = (RadioButton)sender;

            if (rBm.Checked == false)
            {
                return;
            }
            SetSelectChItem();
        }
        private void radioButton15_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rBm;
            rBm = (RadioButton)sender;

            if (rBm.Checked == false)
            {
                return;
            }
            SetSelectChItem();
        }
        private void radioButton16_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rBm;
            rBm = (RadioButton)sender;

            if (rBm.Checked == false)
            {
                return;
            }
            SetSelectChItem();
        }
        private void radioButton17_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rBm;
            rBm = (RadioButton)sender;

            if (rBm.Checked == false)
            {
                return;
            }
            SetSelectChItem();
        }
        private void radioButton18_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rBm;
            rBm = (RadioButton)sender;

            if (rBm.Checked == false)
            {
                return;
            }
            SetSelectChItem();
        }
        private void radioButton19_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rBm;
            rBm = (RadioButton)sender;

            if (rBm.Checked == false)
            {
                return;
            }
            SetSelectChItem();
        }
        private void radioButton20_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rBm;
            rBm = (RadioButton)sender;

            if (rBm.Checked == false)
            {
                return;
            }
            SetSelectChItem();
        }
        private void radioButton_D_CH_8_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rBm;
            rBm = (RadioButton)sender;

            if (rBm.Checked == false)
            {
                return;
            }
            SetSelectChItem();
        }
        private void radioButton_D_CH_9_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rBm;
            rBm = (RadioButton)sender;

            if (rBm.Checked == false)
            {
                return;
            }
            SetSelectChItem();
        }
        private void radioButton_D_CH_10_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rBm;
            rBm = (RadioButton)sender;

            if (rBm.Checked == false)
            {
                return;
            }
            SetSelectChItem();
        }
        private void radioButton_D_CH_11_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rBm;
            rBm = (RadioButton)sender;

            if (rBm.Checked == false)
            {
                return;
            }
            SetSelectChItem();
        }
        private void radioButton_D_CH_12_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rBm;
            rBm = (RadioButton)sender;

            if (rBm.Checked == false)
            {
                return;
            }
            SetSelectChItem();
        }
        private void radioButton_D_CH_13_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rBm;
            rBm = (RadioButton)sender;

            if (rBm.Checked == false)
            {
                return;
            }
            SetSelectChItem();
        }
        private void radioButton_D_CH_14_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rBm;
            rBm = (RadioButton)sender;

            if (rBm.Checked == false)
            {
                return;
            }
            SetSelectChItem();
        }
        private void radioButton_D_CH_15_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rBm;
            rBm = (RadioButton)sender;

            if (rBm.Checked == false)
            {
                return;
            }
            SetSelectChItem();
        }
        private void radioButton_D_CH_16_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rBm;
            rBm = (RadioButton)sender;

            if (rBm.Checked == false)
            {
                return;
            }
            SetSelectChItem();
        }

        #endregion チャンネル選択ラジオボタンチェック状態

        #region 横軸グリッド分割ラジオボタンチェック状態

        private void radioButton_4Part_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rBm;
            rBm = (RadioButton)sender;

            if (rBm.Checked == false)
            {
                return;
            }
            // The division goes to the control and, when a line record exists, into graphLine.
            // GraphAdaptor.Set restores that value because it is 4 or 5.
            this.axGrpVGLdr1.SubXAxisPartValue = 4;

            if (graphLine != null)
            {
                graphLine.nGridSubAxisLineNum = 4;
            }
            // The grid division choice redraws at once, whether tracing or not.
            axGrpVGLdr1.FuncGrpDraw(1);
        }
        private void radioButton_5Part_CheckedChanged(object sender, System.EventArgs e)
        {
            RadioButton rBm;
            rBm = (RadioButton)sender;

            if (rBm.Checked == false)
            {
                return;
            }
            this.axGrpVGLdr1.SubXAxisPartValue = 5;

            if (graphLine != null)
            {
                graphLine.nGridSubAxisLineNum = 5;
            }
            axGrpVGLdr1.FuncGrpDraw(1);
        }

        #endregion 横軸グリッド分割ラジオボタンチェック状態

        #endregion
		#region TabPage CHVIEW スクロールバー編集に関するイベント

        /// <summary>
		/// Tabページ高さスクロールバーショーク状況コントローラ
		/// </summary>
		/// <param name="sender">スクロールバ</param>
		/// <param name="e">スクロールイベント</param>

		private void vScrollBar_GraphTab_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// Moving the panel up by the scroll value scrolls its contents; for example, NewValue
			// 120 puts the panel's top at -120.
			panel_GraphTab.Top = -e.NewValue;
		}

		#endregion


		/// <summary>
		/// [BUTTON] ピーク検出ボタンクリックイベント
		/// </summary>
        private void button_DetectPeak_Click(object sender, System.EventArgs e)
		{
			// Peak search is refused while tracing and when no channel is selected.
			if (this.isTracing)
			{
				return;
			}
			int ch = getSelectedChIndex();
			if (ch < 0)
			{
				return;
			}

            // The vertical display and cursor A are selected before the digital check. A digital
            // channel therefore returns with those two radio buttons changed and no peak shown.
            this.radioButton_Disp_Vertical.Checked = true;

            // データの最大値を取得
            this.radioButton_CurA.Checked = true;
            int analogMaxPeakTime = 0;
            if (ch < 8)
            {
                // The returned sample index then becomes the gauge scroll bar value unchanged. A
                // value outside that scroll bar's Minimum..Maximum makes the setter throw
                // ArgumentOutOfRangeException.
                analogMaxPeakTime = GetAnalogMaxPeakTime((Int16)ch);
            }
            else
            {
                return;
            }   // Digitalはピーク検出しない
            
            // カーソルを動かす
            this.hScrollBar_GageG.Value = analogMaxPeakTime; // ピークが表示されたように表示を変更する
            // nSampleTime is refreshed here, before the gauge display and the conversion below
            // read it.
            nSampleTime = this.getSamplingTime();

            dspGagePosition(analogMaxPeakTime);
            dspGageData(analogMaxPeakTime, true, false);

            // ピークデータが画面のちょうど真ん中に表示されるようにカーソルの左に二つのリードオフセット分を
            // 挿入する (カーソルの色変更で期のオフセット分を加算すればOK)
            int numIndata = analogMaxPeakTime;
            // Below a sample time of 1, the sample index is converted into scroll units by
            // dividing it by the samples per grid time. Peak 500, grid time 10 and sample time 0.5
            // give 500 / 20 = 25. At 1 or above, the sample index is used unchanged.
            if( nSampleTime < 1.0 )
            {   // X Mod 1ms is "sum"
                numIndata = (int)(analogMaxPeakTime / (this.getViewGraphTime() / this.nSampleTime));
            }

            // スライダーの値を再設定したが、setPosition()がうまく動かなかったのでイベントを直接呼び出す
            ScrollEventArgs args = new ScrollEventArgs(ScrollEventType.EndScroll, numIndata - 2);
            // The scroll handler is called with a null sender, so it must not rely on sender. The
            // position is moved back two units; for example, 25 becomes 23.
            this.hScrollBar_GrphMove_Scroll(null, args); // off by 2

            // 10/19/2016 修正
            this.axGrpVGLdr1.FuncGrpDraw(1);
        }

        /// <summary>
        /// アナログデータのみのピーク検出
        /// </summary>
        /// <param name="ch"></param>
        /// <returns></returns>
        private int GetAnalogMaxPeakTime(Int16 ch)
        {
            // max starts at decimal.MinValue, so the first readable sample becomes the first
            // maximum. With the strict comparison a tie keeps the earliest index; for example,
            // values 3, 7, 7 give index 1. Samples for which getMonitorGageData returns false are
            // skipped, and 0 is returned when none can be read.
            int time = 0;
            decimal gage, max = decimal.MinValue;

            UInt32 length = this.gstSTraceTbl.Count;
            for (int i = 0; i < length; i++)
            {
                string mon;
                Boolean ret = this.getMonitorGageData(ch, i, out mon);
                if (ret)
                {
                    // decimal.Parse uses the current culture and throws FormatException on text
                    // that is not a number.
                    gage = decimal.Parse(mon);
                    if (gage > max)
                    {
                        max = gage;
                        time = i;
                    }
                }
            }
            return time;
        }

        /// <summary>
        /// Each branch opens Dialog_LineSet on the current color, kind and thickness. On OK, the
        /// out arguments write straight into graphLine and the same values go to the control.
        /// Cancel leaves both untouched, and any other cursor value opens no dialog.
        /// </summary>
        private void SettingCurLine(GRP_CURSOR cur)
        {
            DialogResult res;
            Dialog_LineSet ds = null;

            switch (cur)
            {
                case GRP_CURSOR.A:
                    ds = new Dialog_LineSet(graphLine.dwCurALineColor, graphLine.nCurALineKind, graphLine.nCurALineThickness);
                    res = ds.ShowDialog();
                    if (res == DialogResult.OK)
                    {
                        ds.getLineData(out this.graphLine.dwCurALineColor, out this.graphLine.nCurALineKind, out this.graphLine.nCurALineThickness);

                        // 直接格納
                        axGrpVGLdr1.CursorACl = ColorTranslator.FromWin32((int)graphLine.dwCurALineColor);
                        axGrpVGLdr1.CursorABo = (int)graphLine.nCurALineThickness;
                        axGrpVGLdr1.CursorALn = (int)graphLine.nCurALineKind;
                    }
                    break;
                case GRP_CURSOR.B:
                    ds = new Dialog_LineSet(graphLine.dwCurBLineColor, graphLine.nCurBLineKind, graphLine.nCurBLineThickness);
                    res = ds.ShowDialog();
                    if (res == DialogResult.OK)
                    {
                        ds.getLineData(out this.graphLine.dwCurBLineColor, out this.graphLine.nCurBLineKind, out this.graphLine.nCurBLineThickness);

                        // 直接格納
                        axGrpVGLdr1.CursorBCl = ColorTranslator.FromWin32((int)graphLine.dwCurBLineColor);
                        axGrpVGLdr1.CursorBBo = (int)graphLine.nCurBLineThickness;
                        axGrpVGLdr1.CursorBLn = (int)graphLine.nCurBLineKind;
                    }
                    break;
                case GRP_CURSOR.Trigger:
                    ds = new Dialog_LineSet(graphLine.dwCurtriggerLineColor, graphLine.nCurtriggerLineKind, graphLine.nCurtriggerLineThickness);
                    res = ds.ShowDialog();
                    if (res == DialogResult.OK)
                    {
                        ds.getLineData(out this.graphLine.dwCurtriggerLineColor, out this.graphLine.nCurtriggerLineKind, out this.graphLine.nCurtriggerLineThickness);

                        // 直接格納
                        axGrpVGLdr1.TriggerCl = ColorTranslator.FromWin32((int)graphLine.dwCurtriggerLineColor);
                        axGrpVGLdr1.TriggerBo = (int)graphLine.nCurtriggerLineThickness;
                        axGrpVGLdr1.TriggerLn = (int)graphLine.nCurtriggerLineKind;
                    }
                    break;
            }
            // ダイアログと、表示は残しておく
            if (ds != null)
            {
                // A form shown with ShowDialog is not disposed when it closes, so Dispose releases
                // it here.
                ds.Close();
                ds.Dispose();
                ds = null;
            }
        }

        /// <summary>
        /// カーソル設定ボタン クリック・イベント
        /// </summary>
        private void button_CurLineSet_Click(object sender, System.EventArgs e)
        {
            // The selection dialog decides which setting dialog opens. The graph is redrawn only
            // when the selection is confirmed with OK, and the selection dialog is disposed either
            // way.
            Dialog_CursorSelect dsc = new Dialog_CursorSelect();
            DialogResult res = dsc.ShowDialog();

            if (res == DialogResult.OK)
            {
                switch (dsc.GetSettingType())
                {
                    case Dialog_CursorSelect.SETTING_TYPE.CH_LINE:
                        this.SettingCHLine();
                        break;
                    case Dialog_CursorSelect.SETTING_TYPE.GRID_LINE:
                        this.SettingGridLine();
                        break;
                    case Dialog_CursorSelect.SETTING_TYPE.CURSOR_LINE:
                        // The cursor line branch is the one that needs the cursor type chosen in
                        // the dialog, and it passes that type to SettingCurLine.
                        GRP_CURSOR cur = dsc.GetSelectedCurType();
                        this.SettingCurLine(cur);
                        break;
                    case Dialog_CursorSelect.SETTING_TYPE.GRAPH_BACK_COLOR:
                        this.SettingGraphBkColor();
                        break;
                }
                // 確定で描画
                axGrpVGLdr1.FuncGrpDraw( 1 );
            }
            // ダイアログと、表示は残しておく
            if (dsc != null)
            {
                dsc.Close();
                dsc.Dispose();
                dsc = null;
            }
        }
    }
}
