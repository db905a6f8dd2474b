/*
 * Edits the settings of one wave trace: how many analog (0–8) and digital (0–16) channels are
 * used, the per-channel detail panels, sampling time, pre-trigger count, trigger condition and the
 * auto trace and auto save options. The constructor fills the mode-specific sampling list, builds
 * one tab and one confirmation row per channel, loads each channel panel over the connection,
 * fills the inverter list and then copies the stored values into the controls; a failure is
 * reported through bRet. The channel-count radio buttons keep analogChCount and digitalChCount,
 * which decide which channel tabs are enabled and, on OK, which channels are marked for display.
 * OK checks the auto-trace time, writes everything back into the RtmWaveInfo and AUTO_TRACEINF
 * objects through SaveRtmInfo and closes, and the caller then asks isOKClosed. Closing the form
 * disposes the shared connection and every per-channel control, so the panels cannot be used once
 * FormClosed has run.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using VGX_LOADER.Properties;
using VGX_LOADER;

namespace VGX_RTM_Dialog
{
	/// <summary>
	/// Modal settings form; the values are edited in the controls and reach the stored trace
	/// settings only through SaveRtmInfo.
	/// </summary>
	public class Dialog_WaveDetailsSetting : Form
	{
		/// <summary>
		/// Leaves every field unset, so outside code has to use the public constructor, which wires
		/// up the channel panels and stored data.
		/// </summary>
		private Dialog_WaveDetailsSetting()
		{
		}

		/// <summary>
		/// Byte flag values written into bExCmdFlg, bAuto, bSave and bSaveSize, and compared
		/// against them when Update_EtcTub loads the stored state.
		/// </summary>
		public const byte FALSE = 0;
		public const byte TRUE = 1;
		// 入力アナログチャネル数の設定対象画面の配列
		TabPage[] A_ChTab;
		/// <summary>
		/// One detail panel per analog channel, indexes 0 to 7, created in InitTabPage, loaded by
		/// InitData in the constructor, saved by SaveRtmInfo and disposed and nulled in
		/// FinalizeForm.
		/// </summary>
		A_WaveDetailsSetting[] A_ChDetail;
		/// <summary>
		/// Analog channel count chosen with the radio buttons, 0 to 8; channel indexes below it are
		/// enabled, and on OK they get bDispFlg set and kind 0 in byChKind.
		/// </summary>
		short analogChCount = 0;
		/// <summary>
		/// Rows on the analog confirmation tab, filled from A_ChDetail each time that tab is
		/// selected.
		/// </summary>
		CHSetting[] A_ChSetting;
		// 入力デジタルチャネルの設定対象画面の配列
		TabPage[] D_ChTab;
		/// <summary>
		/// Sixteen digital detail panels, with the same lifecycle as A_ChDetail but no trigger
		/// observer.
		/// </summary>
		D_WaveDetailsSetting[] D_ChDetail;
		/// <summary>
		/// Digital channel count, 0 to 16; it decides which digital tabs are enabled and which
		/// byChKind slots from index 8 on are set to 1.
		/// </summary>
		short digitalChCount = 0;
		CHSetting[] D_ChSetting;

		/// <summary>
		/// Auto trace record taken from rtm in the constructor; Update_EtcTub reads its fields into
		/// the controls and SaveRtmInfo writes them back.
		/// </summary>
		private readonly AUTO_TRACEINF autoTrace;
		private readonly RtmWaveInfo rtm;
		private readonly SettingInfo setting;
		/// <summary>
		/// Dialog mode passed by the caller; it selects the sampling list, the offset used when
		/// comparing sampling indexes, and the file extension. It is separate from rtm.Mode, which
		/// Update_EtcTub tests.
		/// </summary>
		private readonly RealTimeTraceForm.TRACE_MODE mode;
		/// <summary>
		/// Connection info read once in the constructor and passed to all 24 channel panels;
		/// disposed and nulled in the FormClosed handler.
		/// </summary>
		ConnectInfo	connect;

		/// <summary>
		/// True only after OK passes its check and SaveRtmInfo has run; Cancel sets it false.
		/// </summary>
		private bool updated;

		/// <summary>
		/// Set to true by either sampling-time combo handler when its selection no longer matches
		/// the stored index; this class never sets it back to false.
		/// </summary>
		public bool bStopflg;

		#region Windows Forms Designer generated code
		/// <summary>
		/// Container disposed in Dispose; the per-channel controls built at run time are not in it
		/// and are released by FinalizeForm instead.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage_AnaConfirm;
		private System.Windows.Forms.TabPage tabPage11;
		private System.Windows.Forms.GroupBox groupBox_SelectCh;
		private System.Windows.Forms.GroupBox groupBox_Analogue;
		private System.Windows.Forms.RadioButton radioButton_Analogue4;
		private System.Windows.Forms.GroupBox groupBox_Digital;
		private System.Windows.Forms.RadioButton radioButton_Digital4;
		private System.Windows.Forms.RadioButton radioButton_Digital3;
		private System.Windows.Forms.RadioButton radioButton_Digital2;
		private System.Windows.Forms.RadioButton radioButton_Digital1;
		private System.Windows.Forms.RadioButton radioButton_Digital_Nothing;
		private System.Windows.Forms.Button button_Cancel;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button5;
		private System.Windows.Forms.ComboBox comboBox7;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.ComboBox comboBox8;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.ComboBox comboBox21;
		private System.Windows.Forms.Label label51;
		private System.Windows.Forms.ComboBox comboBox25;
		private System.Windows.Forms.Label label60;
		private System.Windows.Forms.ComboBox comboBox29;
		private System.Windows.Forms.Label label69;
		private System.Windows.Forms.ComboBox comboBox33;
		private System.Windows.Forms.Label label78;
		private System.Windows.Forms.Label label103;
		private System.Windows.Forms.Label label101;
		private System.Windows.Forms.Label label99;
		private System.Windows.Forms.Label label97;
		private System.Windows.Forms.GroupBox groupBox_SmpTime;
		private System.Windows.Forms.Label label_SmpTime1;
		private System.Windows.Forms.GroupBox groupBox_AutoSave;
		private System.Windows.Forms.CheckBox checkBox_AutoSave;
		private System.Windows.Forms.GroupBox groupBox_AutoTrace;
		private System.Windows.Forms.Label dateTimePicker_Date_Label;
		private System.Windows.Forms.Label dateTimePicker_Time_Label;
		private System.Windows.Forms.CheckBox checkBox_AutTrace;
		private System.Windows.Forms.GroupBox groupBox_TrgPos;
		private System.Windows.Forms.ComboBox comboBox_SmpTime1;
		private System.Windows.Forms.GroupBox groupBox_SpecialCommand;
		private System.Windows.Forms.CheckBox checkBox_ExtraCmmand;
		private System.Windows.Forms.Label label150;
		private System.Windows.Forms.Button button17;
		private System.Windows.Forms.TextBox textBox_fileName;
		private System.Windows.Forms.Label label149;
		private System.Windows.Forms.GroupBox groupBox_TrgDetect;
		private System.Windows.Forms.RadioButton radioButton_TrgAnd;
		private System.Windows.Forms.RadioButton radioButton_TrgOr;
		private System.Windows.Forms.RadioButton radioButton_Analogue3;
		private System.Windows.Forms.RadioButton radioButton_AnalogueNothing;
		private System.Windows.Forms.RadioButton radioButton_Analogue1;
		private System.Windows.Forms.RadioButton radioButton_Analogue2;
		private System.Windows.Forms.DateTimePicker dateTimePicker_Date;
		private System.Windows.Forms.RadioButton radioButton_Analogue7;
		private System.Windows.Forms.RadioButton radioButton_Analogue5;
		private System.Windows.Forms.RadioButton radioButton_Analogue6;
		private System.Windows.Forms.RadioButton radioButton_Analogue8;
		private System.Windows.Forms.RadioButton radioButton_Digital16;
		private System.Windows.Forms.RadioButton radioButton_Digital15;
		private System.Windows.Forms.RadioButton radioButton_Digital14;
		private System.Windows.Forms.RadioButton radioButton_Digital13;
		private System.Windows.Forms.RadioButton radioButton_Digital12;
		private System.Windows.Forms.RadioButton radioButton_Digital11;
		private System.Windows.Forms.RadioButton radioButton_Digital10;
		private System.Windows.Forms.RadioButton radioButton_Digital9;
		private System.Windows.Forms.RadioButton radioButton_Digital8;
		private System.Windows.Forms.RadioButton radioButton_Digital7;
		private System.Windows.Forms.RadioButton radioButton_Digital6;
		private System.Windows.Forms.RadioButton radioButton_Digital5;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.GroupBox groupBox_SaveSize;
		private System.Windows.Forms.Label label205;
		private System.Windows.Forms.Label label204;
		private System.Windows.Forms.TrackBar trackBar_PreTrg;
		private System.Windows.Forms.DateTimePicker dateTimePicker_Time;
		private System.Windows.Forms.Label label207;
		private System.Windows.Forms.Label label206;
		private System.Windows.Forms.NumericUpDown numericUpDown_FileAllSize;
		private System.Windows.Forms.NumericUpDown numericUpDown_File1Size;
		private System.Windows.Forms.TabPage tabPage_DigiConfirm;
		private System.Windows.Forms.Label label199;
		private System.Windows.Forms.Label label200;
		private System.Windows.Forms.Label label201;
		private System.Windows.Forms.Label label203;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabControl tabControl_Analog;
		private System.Windows.Forms.TabPage tabPage_AnaDummy;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.TabControl tabControl_Digital;
		private System.Windows.Forms.TabPage tabPage_DigiDummy;
		private System.Windows.Forms.NumericUpDown numericUpDown_PreTrg;
		private System.Windows.Forms.ComboBox comboBox_SmpTime2;
		private System.Windows.Forms.Label label_SmpTime2;
		private System.Windows.Forms.GroupBox groupBox_TargetInv;
		private System.Windows.Forms.ComboBox comboBox_InvName;
		private System.Windows.Forms.Label label_TargetInv;
		private System.Windows.Forms.CheckBox checkBox_SaveFile;

		#endregion

		/// <summary>
		/// bRet comes back false when a channel panel's InitData returns -1 or the inverter list
		/// cannot be read or parsed; in both cases the constructor stops part way, so the caller
		/// must check bRet before showing the form.
		/// </summary>
		public Dialog_WaveDetailsSetting( RtmWaveInfo rtmInfo, SettingInfo setinfo,
			bool isTracing,
			RealTimeTraceForm.TRACE_MODE mode,
			ref bool bRet )
		{
			this.mode = mode;

			// Starts true; each early return below sets it false first.
			bRet = true;			// Initial value
									// フォームのInitializeComponent メソッドのラインを実行するために必要です。
			InitializeComponent();

			// While a trace is running the OK button is disabled, so the dialog can be viewed and
			// cancelled but SaveRtmInfo cannot be reached through OK.
			if( isTracing == true ){
				this.button_OK.Enabled = false;
			}
			else{
				this.button_OK.Enabled = true;
			}

			//---------------------------------
			//	ボーダースタイル設定
			//---------------------------------
			this.FormBorderStyle = FormBorderStyle.FixedSingle;

			//---------------------------------
			//	サンプリング時間の表示設定
			//---------------------------------
			this.comboBox_SmpTime1.Items.Clear();

			// The list differs by mode. RTM has only the eleven times, so index 0 is "1ms"; HIM
			// puts "Time set 1" to "Time set 3" first, so "1ms" is index 3; TBM puts only "Time
			// set 3" first, so "1ms" is index 1. comboBox_SmpTime1_SelectedIndexChanged and
			// Update_EtcTub rely on these positions.
			if( mode == RealTimeTraceForm.TRACE_MODE.RTM ){
				this.Text = this.Text = Resources.Str_Trace_Advanced;
				this.label_SmpTime2.Enabled = false;
				this.comboBox_SmpTime2.Enabled = false;
			}
			else if( mode == RealTimeTraceForm.TRACE_MODE.HIM ){
				this.Text = this.Text = Resources.Str_Trace_Advanced;
				this.comboBox_SmpTime2.Enabled = false;

				this.comboBox_SmpTime1.Items.Add( "Time set 1" );
				this.comboBox_SmpTime1.Items.Add( "Time set 2" );
				this.comboBox_SmpTime1.Items.Add( "Time set 3" );
			}
			else if( mode == RealTimeTraceForm.TRACE_MODE.TBM ){
				this.Text = this.Text = Resources.Str_Trace_Advanced;
				this.comboBox_SmpTime1.Items.Clear();
				this.comboBox_SmpTime1.Items.Add( "Time set 3" );
			}

			// Appended after any "Time set" entries in the order "1ms" to "1s", which matches
			// sampling indexes 3 to 13 as assigned in SaveRtmInfo.
			this.comboBox_SmpTime1.Items.Add( "1ms" );
			this.comboBox_SmpTime1.Items.Add( "2ms" );
			this.comboBox_SmpTime1.Items.Add( "5ms" );
			this.comboBox_SmpTime1.Items.Add( "10ms" );
			this.comboBox_SmpTime1.Items.Add( "20ms" );
			this.comboBox_SmpTime1.Items.Add( "30ms" );
			this.comboBox_SmpTime1.Items.Add( "50ms" );
			this.comboBox_SmpTime1.Items.Add( "100ms" );
			this.comboBox_SmpTime1.Items.Add( "200ms" );
			this.comboBox_SmpTime1.Items.Add( "500ms" );
			this.comboBox_SmpTime1.Items.Add( "1s" );

			// This raises SelectedIndexChanged while rtm is still null, so the handler returns at
			// its null check; the same holds for comboBox_SmpTime2 below.
			this.comboBox_SmpTime1.SelectedIndex = 0;
			this.comboBox_SmpTime2.Items.Clear();
			this.comboBox_SmpTime2.Items.Add( "Time set 1" );
			this.comboBox_SmpTime2.Items.Add( "Time set 2" );
			this.comboBox_SmpTime2.SelectedIndex = 0;

			// rtm and setting have to be assigned before InitTabPage, because every channel panel
			// is built with them.
			this.rtm = rtmInfo;
			this.setting = setinfo;
			this.autoTrace = this.rtm.getAutoTraceInf();

			// Read once here; each panel gets this same instance, so the inverter data stays the
			// same across channels.
			this.connect = new ConnectInfo();
			this.connect.readConnectInfo();

			// Builds the tab arrays that the radio-button handlers below iterate, so it has to run
			// before any radio button is checked.
			InitTabPage();

			// アナログ確認画面タブ初期化
			InitCHConfirmationTab();

			// Checking these raises their CheckedChanged handlers, which set the counts and enable
			// the matching tabs. Update_CHConstitutionTub then moves the selection to the stored
			// counts; when a stored count equals these defaults, no further event fires and this
			// state stands.
			this.radioButton_Analogue1.Checked = true;
			this.radioButton_Digital_Nothing.Checked = true;

			// 入力チャネル数設定タブの初期化
			Update_CHConstitutionTub();

			// 入力アナログチャネル別設定
			int	res = (int)0;

			int chIndex;
			// Each analog panel loads its own data; a return of -1 is treated as a communication
			// failure, which shows a warning and abandons construction with bRet false.
			for( chIndex=0; chIndex<8; chIndex++ ){
				res = A_ChDetail[chIndex].InitData();

				// 通信失敗時
				if( res == -1 ){
					VGX_LOADER.Common.dispWarning( VGX_LOADER.Properties.Resources.WarnMsg_ConnectLook );
					bRet = false;

					return;
				}
			}

			// 入力デジタルチャネル別設定
			for( chIndex=0; chIndex<16; chIndex++ ){
				// Same check for the sixteen digital panels; any failure stops the loop at that
				// channel.
				res = D_ChDetail[chIndex].InitData();

				// 通信失敗時
				if( res == -1 ){
					VGX_LOADER.Common.dispWarning( VGX_LOADER.Properties.Resources.WarnMsg_ConnectLook );
					bRet = false;

					return;
				}
			}

			// 対象インバータ名の設定
			CONNECTINF ci = connect.getConnectInfo(this.rtm.getAnalogWaveInf(0).nInvNo);

			// 接続インバータの一覧を得る
			int indexCnt = 0;
			string[] strArray;
			try{
				// Any exception from fetching the list or from Substring on a short entry is
				// caught below and reported only through bRet.
				strArray = API.GetConnectionInverterList();
				this.comboBox_InvName.Items.AddRange( strArray );

				// 現在の値を選択しておく
				for( int i=0; i<strArray.Length; i++ ){
					// Characters 6 to 8 of each entry are compared with nID right-aligned to width
					// 3; for example nID 5 is formatted as "  5". The last matching entry wins,
					// and when none matches index 0 is kept.
					string strConnectID = strArray[i].Substring( 6, 3 );
					if( string.Format("{0, 3}", ci.nID) == strConnectID ){
						indexCnt = i;
					}
				}
			}
			catch{
				// The combo is left with no selection and Update_EtcTub is skipped.
				bRet = false;
				return;
			}
			// Because the combo starts with no selection, this changes the index and raises
			// comboBox_InvName_SelectedIndexChanged, which hands the index to every channel panel.
			this.comboBox_InvName.SelectedIndex = indexCnt;

			// 種々データ反映
			Update_EtcTub();
		}

		/// <summary>
		/// 画面処理に必要なメモリ領域を確保し、各画面上オブジェクトを初期化する。
		/// </summary>
		private void InitTabPage()
		{
			//---------------------------------------------
			// アナログチャネル数の設定対象画面の初期化
			//---------------------------------------------
			// アナログチャネル数の設定対象画面配列
			this.A_ChTab = new TabPage[8];
			// アナログチャネル設定値用データ格納域
			this.A_ChDetail = new A_WaveDetailsSetting[8];
			
			int chIndex;
			// Tab titles are "A-Ch1" to "A-Ch8"; each panel receives its zero-based index and the
			// shared rtm, connect and setting objects.
			for( chIndex=0; chIndex<8; chIndex++ ){
				string strAnalogCHNO = "A-Ch" + (chIndex + 1).ToString();
				this.A_ChTab[chIndex] = new TabPage(strAnalogCHNO);
				this.A_ChDetail[chIndex] = new A_WaveDetailsSetting((short)chIndex, this.mode, this.rtm, this.connect, this.setting);
				// Whenever this panel's trigger setting changes, OnUpdateAnalogTriggerSetting
				// recomputes which analog panels may set a trigger.
				this.A_ChDetail[chIndex].AddObserver_AnalogTriggerSetting(
					new System.EventHandler( this.OnUpdateAnalogTriggerSetting ));
				this.tabControl_Analog.Controls.Add( this.A_ChTab[chIndex] );
				this.A_ChTab[chIndex].Controls.Add( this.A_ChDetail[chIndex] );
			}

			//---------------------------------------------
			// デジタルチャネル数の設定対象画面の初期化
			//---------------------------------------------
			// デジタルチャネル数の設定対象画面配列
			this.D_ChTab = new TabPage[16];
			// デジタルチャネル設定値用データ格納域
			this.D_ChDetail = new D_WaveDetailsSetting[16];
			// Digital panels get no trigger observer; their trigger enabling is refreshed only by
			// ResetDigiChTabSetting.
			for( chIndex=0; chIndex<16; chIndex++ ){
				string strAnalogCHNO = "D-Ch" + (chIndex + 1).ToString();
				this.D_ChTab[chIndex] = new TabPage(strAnalogCHNO);
				this.D_ChDetail[chIndex] = new D_WaveDetailsSetting((short)chIndex, this.mode, this.rtm, this.connect, this.setting);
				this.tabControl_Digital.Controls.Add( this.D_ChTab[chIndex] );
				this.D_ChTab[chIndex].Controls.Add( this.D_ChDetail[chIndex] );
			}

			// ダミータブは削除
			this.tabControl_Analog.Controls.Remove( this.tabPage_AnaDummy );
			// The designer's placeholder page is removed only after the real pages are added; it
			// is disposed and the field is nulled, so it is not touched again.
			this.tabPage_AnaDummy.Dispose();
			this.tabPage_AnaDummy = null;

			this.tabControl_Digital.Controls.Remove( this.tabPage_DigiDummy );
			this.tabPage_DigiDummy.Dispose();
			this.tabPage_DigiDummy = null;
		}

		/// <summary>
		/// アナログ、デジタルチャネル確認画面を初期化する
		/// </summary>
		private void InitCHConfirmationTab()
		{
			// Rows are stacked 28 pixels apart from y = 17, so analog row 7 sits at 213 and
			// digital row 15 at 437; viewAnalogChSetting and viewDigitalChSetting later hide the
			// rows beyond the current counts.
			this.A_ChSetting = new CHSetting[8];
			for( int chIndex=0; chIndex<8; chIndex++ ){
				this.A_ChSetting[chIndex] = new CHSetting();
				this.tabPage_AnaConfirm.Controls.Add( this.A_ChSetting[chIndex] );
				this.A_ChSetting[chIndex].Location = new Point( 10, 17 + chIndex*28 );
				this.A_ChSetting[chIndex].Visible = true;
			}

			this.D_ChSetting = new CHSetting[16];
			for( int chIndex=0; chIndex<16; chIndex++ ){
				this.D_ChSetting[chIndex] = new CHSetting();
				this.tabPage_DigiConfirm.Controls.Add( this.D_ChSetting[chIndex] );
				this.D_ChSetting[chIndex].Location = new Point( 10, 17 + chIndex*28 );
				this.D_ChSetting[chIndex].Visible = true;
			}
		}


		/// <summary>
		/// Nothing is saved and the dialog stays open when the check below fails.
		/// </summary>
		private void button_OK_Click(object sender, System.EventArgs e)
		{
			// 自動トレース設定時は日時 >= 設定時間
			if( checkBox_AutTrace.Checked ){

				//--------------------------------------------
				//	現在日時取得
				//--------------------------------------------
				DateTime curr_date = dateTimePicker_Date.Value;	// 日付
				// The date comes from the date picker and the time of day from the time picker.
				// They are combined to whole seconds, so milliseconds are dropped, and a start
				// time already in the past is rejected with a warning.
				DateTime curr_time = dateTimePicker_Time.Value;	// 時刻
				DateTime autoTraceDatetime = new DateTime( curr_date.Year, curr_date.Month, 
					curr_date.Day, curr_time.Hour, curr_time.Minute, curr_time.Second );
				
				DateTime current_datetime = System.DateTime.Now;

				if( current_datetime > autoTraceDatetime ){
					VGX_LOADER.Common.dispWarning( VGX_LOADER.Properties.Resources.WarnMsg_Err_TimeOver );
					return;
				}
			}

			// ウェーブフォームを表示するように設定
			for( int i=0; i<analogChCount; i++ ){
				rtm.getAnalogWaveInf(i).bDispFlg = 1;
			}
			for( int i=0; i<digitalChCount; i++ ){
				rtm.getDigitalWaveInf(i).bDispFlg = 1;
			}

			// 設定を保存
			SaveRtmInfo();

			updated = true;
			this.Close();
		}


		/// <summary>
		/// Nothing is written back; FormClosed still runs and releases the per-channel controls.
		/// </summary>
		private void button_Cancel_Click(object sender, System.EventArgs e)
		{
			updated = false;
			this.Close();
		}

		/// <summary>
		/// False after Cancel, after the close box, or when OK was refused, because only a
		/// successful OK sets updated.
		/// </summary>
		public bool isOKClosed()
		{
			return updated;
		}


		/// <summary>
		/// 記憶部へ値を反映する
		/// </summary>
		public void SaveRtmInfo()
		{
			// It must be called before the form closes, since FinalizeForm nulls A_ChDetail and
			// D_ChDetail.
			int ch;

			// チャネルの初期化
			for( ch=0; ch<24; ch++ ){
				// All 24 kind slots are reset to 2 (none) first, so slots for channels dropped
				// since the last save do not keep an old kind.
				this.rtm.m_stRtmWaveInf.byChKind[ch] = 2;
			}

			// アナログチャネル別設定を反映
			for( ch=0; ch<8; ch++ ){
				// Every panel saves its edits, including panels for channels beyond the selected
				// counts.
				this.A_ChDetail[ch].SetEditData( (short)ch );
			}
			// デジタルチャネル別設定を反映
			for( ch=0; ch<16; ch++ ){
				this.D_ChDetail[ch].SetEditData();
			}

			//--------------------------------------------
			// チャネル諸設定設定
			//--------------------------------------------
			{
				// アナログ、デジタルのチャネル数を記憶部へ保存
				this.rtm.m_stRtmWaveInf.nNumOfAnalogCh	= this.analogChCount;
				this.rtm.m_stRtmWaveInf.nNumOfDigitalCh	= this.digitalChCount;

				// チャネル種類を配列に設定
				// アナログ:0 デジタル:1 なし:2
				int aCount = 0;
				int dCount = 0;
				// Analog kinds fill slots from 0 and digital kinds fill slots from 8. For example,
				// 3 analog and 2 digital give 0,0,0 in slots 0 to 2, 1,1 in slots 8 and 9, and 2
				// everywhere else.
				for( ch=0; ch<this.rtm.m_stRtmWaveInf.nNumOfAnalogCh; ch++ ){
					this.rtm.m_stRtmWaveInf.byChKind[aCount] = 0;
					aCount++;
				}
				// デジタルチャネルは配列の9番目から設定
				for( ch=0; ch<this.rtm.m_stRtmWaveInf.nNumOfDigitalCh; ch++ ){
					this.rtm.m_stRtmWaveInf.byChKind[dCount+8] = 1;
					dCount++;
				}

				//--------------------------------------------
				// サンプリング時間は"0.05"のような文字列から「設定用の番号」と「取得時間」へ変換する
				//--------------------------------------------
				string strSmpTime = this.comboBox_SmpTime1.Text;
				if( strSmpTime == "Time set 1" )
				{
					if( this.rtm.m_stRtmWaveInf.nSamplingIndex != 0 ){
						strSmpTime = "0.05";
					}
					else{
						strSmpTime = this.rtm.m_stRtmWaveInf.nSamplingTime.ToString();
					}
					this.rtm.m_stRtmWaveInf.nSamplingIndex = 0;
				}
				else if( strSmpTime == "Time set 2" )
				{
					if( this.rtm.m_stRtmWaveInf.nSamplingIndex != 1 ){
						strSmpTime = "0.05";
					}
					else{
						strSmpTime = this.rtm.m_stRtmWaveInf.nSamplingTime.ToString();
					}
					this.rtm.m_stRtmWaveInf.nSamplingIndex = 1;
				}
				else if( strSmpTime == "Time set 3" )
				{
					if( this.rtm.m_stRtmWaveInf.nSamplingIndex != 2 ){
						strSmpTime = "0.05";
					}
					else{
						strSmpTime = this.rtm.m_stRtmWaveInf.nSamplingTime.ToString();
					}
					this.rtm.m_stRtmWaveInf.nSamplingIndex = 2;
				}
				else
				{
					// An "ms" value not listed in the switch keeps the previous nSamplingIndex
					// while its number is still parsed as the time.
					if( strSmpTime.EndsWith("ms") ){
						strSmpTime = strSmpTime.Substring( 0, strSmpTime.Length - 2 );
						switch( strSmpTime )
						{
							case "1":
								this.rtm.m_stRtmWaveInf.nSamplingIndex = 3;
								break;
							case "2":
								this.rtm.m_stRtmWaveInf.nSamplingIndex = 4;
								break;
							case "5":
								this.rtm.m_stRtmWaveInf.nSamplingIndex = 5;
								break;
							case "10":
								this.rtm.m_stRtmWaveInf.nSamplingIndex = 6;
								break;
							case "20":
								this.rtm.m_stRtmWaveInf.nSamplingIndex = 7;
								break;
							case "30":
								this.rtm.m_stRtmWaveInf.nSamplingIndex = 8;
								break;
							case "50":
								this.rtm.m_stRtmWaveInf.nSamplingIndex = 9;
								break;
							case "100":
								this.rtm.m_stRtmWaveInf.nSamplingIndex = 10;
								break;
							case "200":
								this.rtm.m_stRtmWaveInf.nSamplingIndex = 11;
								break;
							case "500":
								this.rtm.m_stRtmWaveInf.nSamplingIndex = 12;
								break;
						}
					}
					else if( strSmpTime.EndsWith("s") ){
						strSmpTime = strSmpTime.Substring(0, strSmpTime.Length - 1);
						strSmpTime += "000";
						this.rtm.m_stRtmWaveInf.nSamplingIndex = 13;
					}
				}
				// Update_EtcTub later rebuilds the combo text from this stored number, as in 20
				// giving "20ms".
				this.rtm.m_stRtmWaveInf.nSamplingTime = Double.Parse( strSmpTime );
				// The second combo has only two entries, so this stores 0 or 1.
				this.rtm.m_stRtmWaveInf.nHighSamplingIndex = (short)this.comboBox_SmpTime2.SelectedIndex;

				// プレトリガスライダーの値を記憶部へ保存
				this.rtm.m_stRtmWaveInf.nNumOfPreTrig		= (short)this.trackBar_PreTrg.Value;

				// トリガ条件を記憶部へ保存
				if( this.radioButton_TrgOr.Checked ){
					this.rtm.m_stRtmWaveInf.byTrgCondition = (byte)0;
				}
				else{
					this.rtm.m_stRtmWaveInf.byTrgCondition = (byte)1;
				}

				// 特殊指令スキャン
				if( this.checkBox_ExtraCmmand.Checked ){
					this.rtm.m_stRtmWaveInf.bExCmdFlg = TRUE;
				}
				else{
					this.rtm.m_stRtmWaveInf.bExCmdFlg = FALSE;
				}

				// 自動トレースON/OFF
				if( checkBox_AutTrace.Checked ){
					// Written even when the group is disabled; in rtm.Mode RTM, Update_EtcTub
					// unchecked these boxes, so OK stores FALSE for them.
					this.autoTrace.bAuto = TRUE;
				}
				else{
					this.autoTrace.bAuto = FALSE;
				}

				// DateTimePickerの値を代入
				DateTime curr_date = this.dateTimePicker_Date.Value;	// 日付
				DateTime curr_time = this.dateTimePicker_Time.Value;	// 時刻

				// 年月日時分秒に分割して取得
				long nRetTime = Utility.GetTime( curr_date.Year, curr_date.Month, curr_date.Day, 
					curr_time.Hour, curr_time.Minute, curr_time.Second );
				// Update_EtcTub reads tStartTime back as seconds after the Unix epoch in UTC and
				// converts it to local time for the pickers.
				this.autoTrace.tStartTime = nRetTime;

				// 自動で保存するON/OFF
				if( checkBox_AutoSave.Checked ){
					this.autoTrace.bSave = TRUE;
				}
				else{
					this.autoTrace.bSave = FALSE;
				}

				// ファイル名保存
				if( this.textBox_fileName.Text.EndsWith(".RT1") || this.textBox_fileName.Text.EndsWith(".HT1") 
					|| this.textBox_fileName.Text.EndsWith(".TB1") ){
					if( this.textBox_fileName.Text.Length > 4 ){
						this.autoTrace.szSaveFile = this.textBox_fileName.Text ;
					} else {
						string saveFileName = this.textBox_fileName.Text ;
						switch ( this.mode ) {
						case VGX_LOADER.RealTimeTraceForm.TRACE_MODE.RTM :
							saveFileName = VGX_LOADER.Properties.Resources.Str_RealTimeTrace;
							this.autoTrace.szSaveFile = saveFileName + ".RT1";
							break;
						case VGX_LOADER.RealTimeTraceForm.TRACE_MODE.HIM :
							saveFileName = VGX_LOADER.Properties.Resources.Str_HistoricalTrace;
							this.autoTrace.szSaveFile = saveFileName + ".HT1";
							break;
						case VGX_LOADER.RealTimeTraceForm.TRACE_MODE.TBM :
							this.autoTrace.szSaveFile = this.textBox_fileName.Text + ".TB1";
							break;
						}
					}
				} else {
					// Any other text gets the mode's extension appended, as "log" becoming
					// "log.RT1" in RTM; an empty box falls back to the default name in RTM and
					// HIM, but in TBM it gives just ".TB1".
					string saveFileName = this.textBox_fileName.Text ;
					switch ( this.mode ) {
					case VGX_LOADER.RealTimeTraceForm.TRACE_MODE.RTM :
						saveFileName = ( saveFileName.Length > 0 ) ? saveFileName : VGX_LOADER.Properties.Resources.Str_RealTimeTrace;
						this.autoTrace.szSaveFile = saveFileName + ".RT1";
						break;
					case VGX_LOADER.RealTimeTraceForm.TRACE_MODE.HIM :
						saveFileName = ( saveFileName.Length > 0 ) ? saveFileName : VGX_LOADER.Properties.Resources.Str_HistoricalTrace;
						this.autoTrace.szSaveFile = saveFileName + ".HT1";
						break;
					case VGX_LOADER.RealTimeTraceForm.TRACE_MODE.TBM :
						this.autoTrace.szSaveFile = this.textBox_fileName.Text + ".TB1";
						break;
					}
				}

				if( this.checkBox_SaveFile.Checked ){
					this.autoTrace.bSaveSize = TRUE;
				}
				else{
					this.autoTrace.bSaveSize = FALSE;
				}

				// ファイルサイズ保存
				this.autoTrace.nSaveSize		= (short)this.numericUpDown_File1Size.Value ;
				this.autoTrace.nSaveSizeAll		= (short)this.numericUpDown_FileAllSize.Value ;
			}
		}


		private void OnUpdateAnalogTriggerSetting(object sender, System.EventArgs e)
		{
			// Counts checked triggers only among the enabled channels, and disables trigger
			// setting on the channels beyond analogChCount.
			int	anaTrg = 0;
			//チェックされているアナログトリガの数
			for( int index=0; index<8; index++ )
			{
				if( index < analogChCount )
				{
					if( this.A_ChDetail[index].isSettingChecked() ){
						anaTrg++;
					}
				}
				else
				{
					this.A_ChDetail[index].EnableTrgSetting( false );
				}
			}

			//チェックがない場合は全て有効。ある場合にはチェックされたもの以外を無効。
			for( int index=0; index<8; index++ )
			{
				// When any trigger is checked, every unchecked panel is disabled, so only the
				// checked ones stay editable. When none is checked, all eight panels are enabled,
				// including those beyond analogChCount that the first loop disabled.
				if( anaTrg > 0 )
				{
					if( this.A_ChDetail[index].isSettingChecked() == false ){
						this.A_ChDetail[index].EnableTrgSetting( false );
					}
				}
				else
				{
					this.A_ChDetail[index].EnableTrgSetting( true );
				}
			}
		}

		private void OnUpdateDigitalTriggerSetting(object sender, System.EventArgs e)
		{
			// Only disables channels beyond digitalChCount; channels within the count keep
			// whatever trigger state their panels have.
			for( int index=0; index<16; index++ )
			{
				if( index >= digitalChCount ){
					this.D_ChDetail[index].EnableTrgSetting( false );
				}
			}
		}
		
		private void Dialog_WaveDetailsSetting_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			// Runs on every close, whether by OK, Cancel or the close box, after OK has finished
			// saving.
			connect.Dispose();
			connect = null;
			FinalizeForm();
		}
		/// <summary>
		/// Removes and disposes the confirmation rows, then hides each tab control before disposing
		/// its panels and tab pages, and nulls the arrays. Any later call that indexes them, such
		/// as SaveRtmInfo, would then fail.
		/// </summary>
		private void FinalizeForm(){
			int index;

			//------------------------
			//	RtmWaveInfoの情報
			//------------------------
			// アナログ確認画面タブ削除
			for (index = 0; index < 8; index++)
			{
				// TabControlから削除
				this.tabPage_AnaConfirm.Controls.Remove(this.A_ChSetting[index]);
				this.A_ChSetting[index].Dispose();
				this.A_ChSetting[index] = null;
			}

			// デジタル確認画面タブ削除
			for (index = 0; index < 16; index++)
			{
				// TabControlから削除
				this.tabPage_DigiConfirm.Controls.Remove(this.D_ChSetting[index]);
				this.D_ChSetting[index].Dispose();
				this.D_ChSetting[index] = null;
			}

			//*--------------------------------------------------*
			//* アナログチャンネルの情報             
			//*--------------------------------------------------*
			this.tabControl_Analog.Visible = false;
			for (index = 0; index < 8; index++)
			{
				// 退避領域の解放
				A_ChDetail[index].Dispose();
				A_ChDetail[index] = null;

				// 画面上のオブジェクトの解放
				A_ChTab[index].Dispose();
				A_ChTab[index] = null;
			}
			A_ChDetail = null;
			A_ChTab = null;

			//*--------------------------------------------------*
			//* デジタルチャンネルの情報             
			//*--------------------------------------------------*
			this.tabControl_Digital.Visible = false;
			for (index = 0; index < 16; index++)
			{
				// 退避領域の解放
				D_ChDetail[index].Dispose();
				D_ChDetail[index] = null;

				// 画面上のオブジェクトの解放
				D_ChTab[index].Dispose();
				D_ChTab[index] = null;
			}
			D_ChDetail = null;
			D_ChTab = null;
		}
		/// <summary>
		/// The confirmation tabs are rebuilt each time they are selected, so they show the panels'
		/// current unsaved edits.
		/// </summary>
		private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//アナログチャンネル詳細設定画面(Confirmation)を表示する
			if( this.tabControl1.SelectedTab == this.tabPage_AnaConfirm ){
				//アナログチャンネルの設定内容を画面に反映させる
				viewAnalogChSetting();
			}
			//デジタルチャンネル詳細設定画面(Confirmation)を表示する
			else if( this.tabControl1.SelectedTab == this.tabPage_DigiConfirm ){
				//デジタルチャンネルの設定内容を画面に反映させる
				viewDigitalChSetting();
			}
		}

		//*************************
		//	アナログチャンネル詳細設定画面(Confirmation)を表示させる
		//*************************
		private void viewAnalogChSetting(){
			string channel="";
			string filterFreq="";
			string filter="";
			string trigger="";
			string invNo="";

			// Rows beyond analogChCount are hidden; each shown row takes its texts from the panel
			// and its enabled state from the panel's isVisible. Channel names are looked up
			// 1-based.
			for( int index=0; index<8; index++ ){
				if( index < this.analogChCount ){
					this.A_ChSetting[index].Visible = true;
					this.A_ChDetail[index].GetCHSetting(
						out channel,
						out filterFreq,
						out filter,
						out trigger,
						out invNo
						);
					this.A_ChSetting[index].ChName = A_WaveDetailsSetting.GetChStr(index+1);
					this.A_ChSetting[index].LineName = channel;
					this.A_ChSetting[index].ViewState = filterFreq;
					this.A_ChSetting[index].AnalogFilter = filter;
					this.A_ChSetting[index].Trigger = trigger;
					this.A_ChSetting[index].InvNo = invNo;
					this.A_ChSetting[index].Enabled = this.A_ChDetail[index].isVisible();
				}
				else{
					this.A_ChSetting[index].Visible = false;
				}
			}
		}

		//*************************
		//	デジタルチャンネル詳細設定画面(Confirmation)を表示させる
		//*************************
		private void viewDigitalChSetting(){
			string name="";
			string viewState="";
			string trigger="";
			string invNo="";

			// Same as the analog view for sixteen rows, with no filter column.
			for( int index=0; index<16; index++ ){
				if( index < this.digitalChCount ){
					this.D_ChSetting[index].Visible = true;
					this.D_ChDetail[index].GetCHSetting(
						out name,
						out viewState,
						out trigger,
						out invNo
						);
					this.D_ChSetting[index].ChName = D_WaveDetailsSetting.GetChStr(index+1);
					this.D_ChSetting[index].LineName = name;
					this.D_ChSetting[index].ViewState = viewState;
					this.D_ChSetting[index].Trigger = trigger;
					this.D_ChSetting[index].InvNo = invNo;
					this.D_ChSetting[index].Enabled = this.D_ChDetail[index].isVisible();
				}
				else{
					this.D_ChSetting[index].Visible = false;
				}
			}
		}

		private void checkBox_ExtraCmmand_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		//**********************************
		// サンプリング時間1変更値チェック
		//**********************************
		private void comboBox_SmpTime1_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//********************
			//rtm=Nullの場合
			//********************
			if(this.rtm == null){
				return;
			}
			//********************
			// rtmがNullではない場合
			// rtmの値と一致する場合
			//********************
			int smpTime1Index = 0;
			// The offset converts the combo index into the nSamplingIndex numbering: RTM adds 3,
			// because "1ms" is index 0 there; TBM adds 2, so "Time set 3" at index 0 maps to 2;
			// HIM adds nothing. A mismatch with the stored index sets bStopflg.
			if(mode == RealTimeTraceForm.TRACE_MODE.RTM){
				smpTime1Index = 3;
			}
			else if(mode == RealTimeTraceForm.TRACE_MODE.TBM){
				smpTime1Index = 2;
			}
			else{
				smpTime1Index = 0;
			}

			if(this.rtm.m_stRtmWaveInf.nSamplingIndex != this.comboBox_SmpTime1.SelectedIndex + smpTime1Index){
				bStopflg = true;
			}
		}
		//**********************************
		// サンプリング時間2変更値チェック
		//**********************************
		private void comboBox_SmpTime2_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			//********************
			//rtm=Nullの場合
			//********************
			if(this.rtm == null){
				// Returns while rtm is unassigned, which covers the selection made in the
				// constructor before rtm is set.
				return;
			}
			//********************
			// rtmがNullではない場合
			// rtmの値と一致する場合
			//********************

			if(this.rtm.m_stRtmWaveInf.nHighSamplingIndex != this.comboBox_SmpTime2.SelectedIndex){
				bStopflg = true;
			}
		}

		//*************************************
		//	種々データ反映処理
		//*************************************
		private void Update_EtcTub(){

			//-----------------------------------------------
			// サンプリング時間の設定番号が3未満の場合
			//-----------------------------------------------
			if( this.rtm.m_stRtmWaveInf.nSamplingIndex < 3 ){
				if( this.mode == RealTimeTraceForm.TRACE_MODE.TBM ){
					this.comboBox_SmpTime1.SelectedIndex = Math.Max( this.rtm.m_stRtmWaveInf.nSamplingIndex - 2, 0 );
				}
				else{
					this.comboBox_SmpTime1.SelectedIndex = (int)this.rtm.m_stRtmWaveInf.nSamplingIndex;
				}
			}
			//サンプル時間が1秒。
			else if( this.rtm.m_stRtmWaveInf.nSamplingIndex == 13 ){
				// Index 13 is the one-second entry; the first character of the stored time is
				// kept, so 1000 gives "1s".
				this.comboBox_SmpTime1.Text = this.rtm.m_stRtmWaveInf.nSamplingTime.ToString().Substring(0,1) + "s";
			}
			// それ以外
			else {
				// Any other index is selected by its text, for example a stored time of 20 gives
				// "20ms".
				this.comboBox_SmpTime1.Text = this.rtm.m_stRtmWaveInf.nSamplingTime.ToString() + "ms";
			}

			// 設定情報で有効なプレトリガデータ数
			this.trackBar_PreTrg.Maximum = this.setting.getRealTimeTraceInfo(
				(byte)1,
				(byte)3 ).nNumOfRealMaxPreTrigData - 1;

			this.comboBox_SmpTime2.SelectedIndex = (int)this.rtm.m_stRtmWaveInf.nHighSamplingIndex;
			this.numericUpDown_PreTrg.Maximum = this.trackBar_PreTrg.Maximum;

			//RTM未入力時はトリガ条件、プレトリガをグレー表示
			if( this.rtm.Mode == TraceMode.RTM ){

				//ラジオボタンON設定
				if( this.rtm.m_stRtmWaveInf.byTrgCondition == (byte)0 ){
					this.radioButton_TrgOr.Checked = true;
				}
				else{
					this.radioButton_TrgAnd.Checked = true;
				}

				//--------------
				// グレーアウト
				//--------------
				this.groupBox_TrgPos.Enabled = false;
				this.groupBox_SpecialCommand.Enabled = false;
				this.groupBox_AutoTrace.Enabled = false;
				this.groupBox_AutoSave.Enabled = false;
				this.groupBox_SaveSize.Enabled = false;

				//各値
				this.trackBar_PreTrg.Value = 0;					// プレトリガ数
				this.checkBox_ExtraCmmand.Checked = false;		// 特殊指令スキャン
				this.checkBox_AutTrace.Checked = false;			// 自動トレース
				this.checkBox_AutoSave.Checked = false;			// 自動でファイル保存
				this.checkBox_SaveFile.Checked = false;			// 存ファイルサイズ分割

				return;
			}

			//-----------------------------
			// VCLで入力したデータを反映
			//-----------------------------

			// 設定情報で有効なプレトリガデータ数
			if (this.rtm.m_stRtmWaveInf.nNumOfPreTrig > this.trackBar_PreTrg.Maximum){
				this.trackBar_PreTrg.Value = 0;
			}
			else{
				this.trackBar_PreTrg.Value = this.rtm.m_stRtmWaveInf.nNumOfPreTrig;
			}

			// トリガとプリトリガ
			if (this.rtm.m_stRtmWaveInf.byTrgCondition == (byte)0){
				this.radioButton_TrgOr.Checked = true;
			}
			else{
				this.radioButton_TrgAnd.Checked = true;
			}

			// 特殊指令スキャン
			if (this.rtm.m_stRtmWaveInf.bExCmdFlg == FALSE){
				this.checkBox_ExtraCmmand.Checked = false;
			}
			else{
				this.checkBox_ExtraCmmand.Checked = true;
			}


			// 自動トレース
			if (this.autoTrace.bAuto == FALSE){
				this.checkBox_AutTrace.Checked = false;			//OFF
			}
			else{
				this.checkBox_AutTrace.Checked = true;					//ON
			}

			// 自動トレース時刻
			long tAuto = autoTrace.tStartTime;
			// The base DateTime has unspecified kind, which ToLocalTime treats as UTC, so the
			// stored seconds are read as UTC and shown in local time.
			DateTime refDateTime = new DateTime(1970, 1, 1);
			DateTime utcDateTime = refDateTime.AddSeconds(tAuto);
			DateTime localDateTime = utcDateTime.ToLocalTime();
			// Both pickers get the same value; the date picker shows only its date and the time
			// picker only its time, and button_OK_Click and SaveRtmInfo read them that way.
			this.dateTimePicker_Time.Value = localDateTime;
			this.dateTimePicker_Date.Value = localDateTime;


			// 自動セーブ
			if (autoTrace.bSave == FALSE){
				this.checkBox_AutoSave.Checked = false;				// OFF
			}
			else{
				this.checkBox_AutoSave.Checked = true;				// ON
			}

			// 自動セーブファイル名
			this.textBox_fileName.Text = autoTrace.szSaveFile;
			// In HTM mode file splitting is switched off. Otherwise the single-file size is fixed
			// at one eighth of the max data count, using integer division so 4000 gives 500, and
			// NumericUpDown.Value throws if that value or nSaveSizeAll falls outside the control's
			// range.
			if( this.rtm.Mode == TraceMode.HTM ) {
				this.groupBox_SaveSize.Enabled = false ;
				this.checkBox_SaveFile.Checked = false;
			} else {
				this.numericUpDown_File1Size.Enabled = false;
				this.numericUpDown_File1Size.Value = this.setting.getRealTimeTraceInfo(
					(byte)1,
					(byte)3 ).nNumOfRealMaxData / 8;
				this.numericUpDown_FileAllSize.Value = autoTrace.nSaveSizeAll;
			}
		}

		private void checkBox1_CheckedChanged(object sender, System.EventArgs e)
		{
			// The date and time controls follow the auto-trace box; the designer starts it
			// checked, so they begin enabled.
			bool isEnabled = this.checkBox_AutTrace.Checked;
			this.dateTimePicker_Time_Label.Enabled = isEnabled;
			this.dateTimePicker_Date_Label.Enabled = isEnabled;

			this.dateTimePicker_Time.Enabled = isEnabled;
			this.dateTimePicker_Date.Enabled = isEnabled;
		}

		private void checkBox_AutoSave_CheckedChanged(object sender, System.EventArgs e)
		{
			// The file-name box, its browse button and the labels are usable only while auto save
			// is checked.
			this.label149.Enabled = this.checkBox_AutoSave.Checked;
			this.textBox_fileName.Enabled = this.checkBox_AutoSave.Checked;
			this.button17.Enabled = this.checkBox_AutoSave.Checked ;
			this.label150.Enabled = this.checkBox_AutoSave.Checked ;
		}

		private void checkBox_SaveFile_CheckedChanged(object sender, System.EventArgs e)
		{
			// Enables only the total-size box and its labels; the single-file size box stays
			// disabled, as Update_EtcTub leaves it.
			this.label204.Enabled = this.checkBox_SaveFile.Checked;

			this.label206.Enabled = this.checkBox_SaveFile.Checked ;
			this.label205.Enabled = this.checkBox_SaveFile.Checked;
			this.numericUpDown_FileAllSize.Enabled = this.checkBox_SaveFile.Checked;
			this.label207.Enabled = this.checkBox_SaveFile.Checked ;
		}

		private void trackBar_PreTrg_ValueChanged(object sender, System.EventArgs e)
		{
			// The two handlers mirror each other; the loop ends because setting a value equal to
			// the current one raises no ValueChanged.
			this.numericUpDown_PreTrg.Value = trackBar_PreTrg.Value;
		}

		private void numericUpDown_PreTrg_ValueChanged(object sender, System.EventArgs e)
		{
			// The numeric box's maximum matches the slider's, so the cast value stays inside the
			// slider's range.
			trackBar_PreTrg.Value = (int)numericUpDown_PreTrg.Value;
		}

		private void button17_Click(object sender, System.EventArgs e)
		{
			System.Windows.Forms.SaveFileDialog saveFileDialog3 = new SaveFileDialog();
			//------------------------------------------------
			//	RTM,HTM,TBMのままでは拡張子が英語表記にならなかったので変更
			//------------------------------------------------
			string modeStringS = "";
			// The filter has the mode's trace-file entry followed by a CSV entry. The chosen path
			// is copied back with its own extension, and SaveRtmInfo then decides whether to
			// append the mode's extension.
			switch(mode)
			{
				case RealTimeTraceForm.TRACE_MODE.RTM:
					saveFileDialog3.Filter = Resources.SaveDlg_Filter_RealTimeTrace_RTX_File + "|*.RT1";
					modeStringS = Resources.Str_RealTimeTrace;
					break;
				case RealTimeTraceForm.TRACE_MODE.HIM:
					saveFileDialog3.Filter = Resources.SaveDlg_Filter_RealTimeTrace_HTX_File + "|*.HT1";
					modeStringS = Resources.Str_HistoricalTrace;
					break;
				case RealTimeTraceForm.TRACE_MODE.TBM:
					saveFileDialog3.Filter = Resources.SaveDlg_Filter_RealTimeTrace_TBX_File + "|*.TB1";
					modeStringS = Resources.Str_Traceback;
					break;
			}
			
			saveFileDialog3.Filter += "|" + modeStringS + Resources.SaveDlg_Filter_RealTimeTrace_CSV_File + "|*.CSV";
			saveFileDialog3.FileName = this.textBox_fileName.Text;

			DialogResult result = saveFileDialog3.ShowDialog();
			if(result == DialogResult.OK){
				this.textBox_fileName.Text = saveFileDialog3.FileName;
			}
			// The dialog is disposed here because it is created on every click.
			saveFileDialog3.Dispose();
			saveFileDialog3 = null;
		}


		//***************************************
		//	種々データ反映処理
		//***************************************
		private void Update_CHConstitutionTub(){
			// アナログチャネル数を取得
			this.analogChCount = this.rtm.m_stRtmWaveInf.nNumOfAnalogCh;
			switch (this.analogChCount){
				case 0:
					this.radioButton_AnalogueNothing.Checked = true;
					break;
				case 1:
					this.radioButton_Analogue1.Checked = true;
					break;
				case 2:
					this.radioButton_Analogue2.Checked = true;
					break;
				case 3:
					this.radioButton_Analogue3.Checked = true;
					break;
				case 4:
					this.radioButton_Analogue4.Checked = true;
					break;
				case 5:
					this.radioButton_Analogue5.Checked = true;
					break;
				case 6:
					this.radioButton_Analogue6.Checked = true;
					break;
				case 7:
					this.radioButton_Analogue7.Checked = true;
					break;
				case 8:
					this.radioButton_Analogue8.Checked = true;
					break;
				default:
					break;
			}

			// デジタルチャネル数を取得
			this.digitalChCount = this.rtm.m_stRtmWaveInf.nNumOfDigitalCh;
			switch(this.digitalChCount){
				case 0:
					this.radioButton_Digital_Nothing.Checked = true;
					break;
				case 1:
					this.radioButton_Digital1.Checked = true;
					break;
				case 2:
					this.radioButton_Digital2.Checked = true;
					break;
				case 3:
					this.radioButton_Digital3.Checked = true;
					break;
				case 4:
					this.radioButton_Digital4.Checked = true;
					break;
				case 5:
					this.radioButton_Digital5.Checked = true;
					break;
				case 6:
					this.radioButton_Digital6.Checked = true;
					break;
				case 7:
					this.radioButton_Digital7.Checked = true;
					break;
				case 8:
					this.radioButton_Digital8.Checked = true;
					break;
				case 9:
					this.radioButton_Digital9.Checked = true;
					break;
				case 10:
					this.radioButton_Digital10.Checked = true;
					break;
				case 11:
					this.radioButton_Digital11.Checked = true;
					break;
				case 12:
					this.radioButton_Digital12.Checked = true;
					break;
				case 13:
					this.radioButton_Digital13.Checked = true;
					break;
				case 14:
					this.radioButton_Digital14.Checked = true;
					break;
				case 15:
					this.radioButton_Digital15.Checked = true;
					break;
				case 16:
					this.radioButton_Digital16.Checked = true;
					break;
				default:
					break;
			}
		}
		#region ラジオボタンを押された時
		//***********************
		//	アナログ：なし
		//***********************
		private void radioButton_AnalogueNothing_CheckedChanged(object sender, System.EventArgs e)
		{
			// RadioButtonが選択されていないときは何もしない
			RadioButton rb = (RadioButton)sender;
			// Switching radio buttons also raises CheckedChanged on the one being unchecked;
			// returning here means only the newly checked button's handler updates the count.
			if (rb.Checked == false){
				return;
			}

			// アナログチャネル数[なし]で更新
			this.analogChCount = 0;
			// Enables the tabs up to the new count and recomputes the analog trigger enabling.
			ResetAnaChTabSetting(analogChCount);
		}

		//***********************
		//	アナログ：１つ
		//***********************
		private void radioButton_Analogue1_CheckedChanged(object sender, System.EventArgs e)
		{
			// RadioButtonが選択されていないときは何もしない
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked == false){
				return;
			}

			// アナログチャネル数[1つ]で更新
			this.analogChCount = 1;
			ResetAnaChTabSetting(analogChCount);
		}

		//***********************
		//	アナログ：２つ
		//***********************
		private void radioButton_Analogue2_CheckedChanged(object sender, System.EventArgs e)
		{
			// RadioButtonが選択されていないときは何もしない
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked == false){
				return;
			}

			// アナログチャネル数[2つ]で更新
			this.analogChCount = 2;
			ResetAnaChTabSetting(analogChCount);
		}

		//***********************
		//	アナログ：３つ
		//***********************
		private void radioButton_Analogue3_CheckedChanged(object sender, System.EventArgs e)
		{
			// RadioButtonが選択されていないときは何もしない
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked == false){
				return;
			}

			// アナログチャネル数[3つ]で更新
			this.analogChCount = 3;
			ResetAnaChTabSetting(analogChCount);
		}

		//***********************
		//	アナログ：４つ
		//***********************
		private void radioButton_Analogue4_CheckedChanged(object sender, System.EventArgs e)
		{
			// RadioButtonが選択されていないときは何もしない
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked == false){
				return;
			}

			// アナログチャネル数[4つ]で更新
			this.analogChCount = 4;
			ResetAnaChTabSetting(analogChCount);
		}

		//***********************
		//	アナログ：５つ
		//***********************
		private void radioButton_Analogue5_CheckedChanged(object sender, System.EventArgs e)
		{
			// RadioButtonが選択されていないときは何もしない
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked == false){
				return;
			}

			// アナログチャネル数[5つ]で更新
			this.analogChCount = 5;
			ResetAnaChTabSetting(analogChCount);
		}

		//***********************
		//	アナログ：6つ
		//***********************
		private void radioButton_Analogue6_CheckedChanged(object sender, System.EventArgs e)
		{
			// RadioButtonが選択されていないときは何もしない
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked == false){
				return;
			}

			// アナログチャネル数[6つ]で更新
			this.analogChCount = 6;
			ResetAnaChTabSetting(analogChCount);
		}

		//***********************
		//	アナログ：7つ
		//***********************
		private void radioButton_Analogue7_CheckedChanged(object sender, System.EventArgs e)
		{
			// RadioButtonが選択されていないときは何もしない
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked == false){
				return;
			}

			// アナログチャネル数[7つ]で更新
			this.analogChCount = 7;
			ResetAnaChTabSetting(analogChCount);
		}

		//***********************
		//	アナログ：8つ
		//***********************
		private void radioButton_Analogue8_CheckedChanged(object sender, System.EventArgs e)
		{
			// RadioButtonが選択されていないときは何もしない
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked == false){
				return;
			}

			// アナログチャネル数[8つ]で更新
			this.analogChCount = 8;
			ResetAnaChTabSetting(analogChCount);
		}

		//***********************
		//	デジタル：なし
		//***********************
		private void radioButton_Digital_Nothing_CheckedChanged(object sender, System.EventArgs e)
		{
			// RadioButtonが選択されていないときは何もしない
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked == false){
				return;
			}

			// デジタルチャネル数[なし]で更新
			this.digitalChCount = 0;
			// Same as the analog handlers: the count is stored, then the digital tabs and trigger
			// enabling are refreshed.
			ResetDigiChTabSetting(digitalChCount);
		}

		//***********************
		//	デジタル：１つ
		//***********************
		private void radioButton_Digital1_CheckedChanged(object sender, System.EventArgs e)
		{
			// RadioButtonが選択されていないときは何もしない
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked == false){
				return;
			}

			// デジタルチャネル数[1つ]で更新
			this.digitalChCount = 1;
			ResetDigiChTabSetting(digitalChCount);
		}

		//***********************
		//	デジタル：２つ
		//***********************
		private void radioButton_Digital2_CheckedChanged(object sender, System.EventArgs e)
		{
			// RadioButtonが選択されていないときは何もしない
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked == false){
				return;
			}

			// デジタルチャネル数[2つ]で更新
			this.digitalChCount = 2;
			ResetDigiChTabSetting(digitalChCount);
		}

		//***********************
		//	デジタル：３つ
		//***********************
		private void radioButton_Digital3_CheckedChanged(object sender, System.EventArgs e)
		{
			// RadioButtonが選択されていないときは何もしない
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked == false){
				return;
			}

			// デジタルチャネル数[3つ]で更新
			this.digitalChCount = 3;
			ResetDigiChTabSetting(digitalChCount);
		}

		//***********************
		//	デジタル：４つ
		//***********************
		private void radioButton_Digital4_CheckedChanged(object sender, System.EventArgs e)
		{
			// RadioButtonが選択されていないときは何もしない
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked == false){
				return;
			}

			// デジタルチャネル数[4つ]で更新
			this.digitalChCount = 4;
			ResetDigiChTabSetting(digitalChCount);
		}
		//***********************
		//	デジタル：５つ
		//***********************
		private void radioButton_Digital5_CheckedChanged(object sender, System.EventArgs e)
		{
			// RadioButtonが選択されていないときは何もしない
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked == false){
				return;
			}

			// デジタルチャネル数[5つ]で更新
			this.digitalChCount = 5;
			ResetDigiChTabSetting(digitalChCount);
		}
		//***********************
		//	デジタル：６つ
		//***********************
		private void radioButton_Digital6_CheckedChanged(object sender, System.EventArgs e)
		{
			// RadioButtonが選択されていないときは何もしない
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked == false){
				return;
			}

			// デジタルチャネル数[6つ]で更新
			this.digitalChCount = 6;
			ResetDigiChTabSetting(digitalChCount);
		}

		//***********************
		//	デジタル：７つ
		//***********************
		private void radioButton_Digital7_CheckedChanged(object sender, System.EventArgs e)
		{
			// RadioButtonが選択されていないときは何もしない
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked == false){
				return;
			}

			// デジタルチャネル数[7つ]で更新
			this.digitalChCount = 7;
			ResetDigiChTabSetting(digitalChCount);
		}

		//***********************
		//	デジタル：８つ
		//***********************
		private void radioButton_Digital8_CheckedChanged(object sender, System.EventArgs e)
		{
			// RadioButtonが選択されていないときは何もしない
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked == false){
				return;
			}

			// デジタルチャネル数[8つ]で更新
			this.digitalChCount = 8;
			ResetDigiChTabSetting(digitalChCount);
		}
		//***********************
		//	デジタル：９つ
		//***********************
		private void radioButton_Digital9_CheckedChanged(object sender, System.EventArgs e)
		{
			// RadioButtonが選択されていないときは何もしない
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked == false){
				return;
			}

			// デジタルチャネル数[9つ]で更新
			this.digitalChCount = 9;
			ResetDigiChTabSetting(digitalChCount);
		}

		//***********************
		//	デジタル：10つ
		//***********************
		private void radioButton_Digital10_CheckedChanged(object sender, System.EventArgs e)
		{
			// RadioButtonが選択されていないときは何もしない
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked == false){
				return;
			}

			// デジタルチャネル数[10]で更新
			this.digitalChCount = 10;
			ResetDigiChTabSetting(digitalChCount);
		}

		//***********************
		//	デジタル：11つ
		//***********************
		private void radioButton_Digital11_CheckedChanged(object sender, System.EventArgs e)
		{
			// RadioButtonが選択されていないときは何もしない
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked == false){
				return;
			}

			// デジタルチャネル数[11]で更新
			this.digitalChCount = 11;
			ResetDigiChTabSetting(digitalChCount);
		}

		//***********************
		//	デジタル：12つ
		//***********************
		private void radioButton_Digital12_CheckedChanged(object sender, System.EventArgs e)
		{
			// RadioButtonが選択されていないときは何もしない
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked == false){
				return;
			}

			// デジタルチャネル数[12]で更新
			this.digitalChCount = 12;
			ResetDigiChTabSetting(digitalChCount);
		}

		//***********************
		//	デジタル：13つ
		//***********************
		private void radioButton_Digital13_CheckedChanged(object sender, System.EventArgs e)
		{
			// RadioButtonが選択されていないときは何もしない
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked == false){
				return;
			}

			// デジタルチャネル数[13]で更新
			this.digitalChCount = 13;
			ResetDigiChTabSetting(digitalChCount);
		}

		//***********************
		//	デジタル：14つ
		//***********************
		private void radioButton_Digital14_CheckedChanged(object sender, System.EventArgs e)
		{
			// RadioButtonが選択されていないときは何もしない
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked == false){
				return;
			}

			// デジタルチャネル数[14]で更新
			this.digitalChCount = 14;
			ResetDigiChTabSetting(digitalChCount);
		}

		//***********************
		//	デジタル：15つ
		//***********************
		private void radioButton_Digital15_CheckedChanged(object sender, System.EventArgs e)
		{
			// RadioButtonが選択されていないときは何もしない
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked == false){
				return;
			}

			// デジタルチャネル数[15]で更新
			this.digitalChCount = 15;
			ResetDigiChTabSetting(digitalChCount);
		}

		//***********************
		//	デジタル：16つ
		//***********************
		private void radioButton_Digital16_CheckedChanged(object sender, System.EventArgs e)
		{
			// RadioButtonが選択されていないときは何もしない
			RadioButton rb = (RadioButton)sender;
			if (rb.Checked == false){
				return;
			}

			// デジタルチャネル数[16]で更新
			this.digitalChCount = 16;
			// Sixteen is the largest count, so every digital tab is enabled.
			ResetDigiChTabSetting(digitalChCount);
		}
		#endregion

		private void ResetAnaChTabSetting( int analogCh )
		{
			this.SuspendLayout() ;
			// A tab is enabled when its zero-based index is below the count; for example a count
			// of 3 enables A-Ch1 to A-Ch3 and disables A-Ch4 to A-Ch8. Layout is suspended around
			// the loop so the changes are laid out once.
			for( int chIndex=0; chIndex<8; chIndex++ )
			{
				foreach( Control con in this.A_ChTab[chIndex].Controls )
				{
					if (chIndex < analogCh)
					{
						con.Enabled = true;
					}
					else
					{
						con.Enabled = false;
					}
				}
			}
			//トリガ設定の有効無効判定を更新
			OnUpdateAnalogTriggerSetting( null, null );
			this.ResumeLayout() ;
		}

		private void ResetDigiChTabSetting( int digitalCh )
		{
			this.SuspendLayout() ;
			// Same rule for the sixteen digital tabs, followed by the digital trigger pass.
			for( int chIndex=0; chIndex<16; chIndex++ )
			{
				foreach( Control con in this.D_ChTab[chIndex].Controls )
				{
					if (chIndex < digitalCh)
					{
						con.Enabled = true;
					}
					else
					{
						con.Enabled = false;
					}
				}
			}
			//トリガ設定の有効無効判定を更新
			OnUpdateDigitalTriggerSetting( null, null );
			this.ResumeLayout() ;
		}

		//***********************
		//　対象インバータ選択
		//***********************
		private void comboBox_InvName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The selected list index is passed to all 24 panels, so analog and digital channels
			// always share one target inverter.
			for (int i = 0; i < 8; i++)
			{
				this.A_ChDetail[i].SetInvIndex(this.comboBox_InvName.SelectedIndex);
			}

			for (int i = 0; i < 16; i++)
			{
				this.D_ChDetail[i].SetInvIndex(this.comboBox_InvName.SelectedIndex);
			}
		}

		/// <summary>
		/// Releases only the designer container; the run-time channel panels, tab pages and
		/// confirmation rows are released in FinalizeForm.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null ){
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Builds the designer layout from resources and wires every event handler used above. The
		/// auto-trace, auto-save and split-file boxes start checked and no channel radio button
		/// starts checked. The pre-trigger controls start with a maximum of 499, and the sampling
		/// items loaded here are cleared and replaced in the constructor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_WaveDetailsSetting));
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.groupBox_TargetInv = new System.Windows.Forms.GroupBox();
			this.comboBox_InvName = new System.Windows.Forms.ComboBox();
			this.label_TargetInv = new System.Windows.Forms.Label();
			this.groupBox_SelectCh = new System.Windows.Forms.GroupBox();
			this.groupBox_Analogue = new System.Windows.Forms.GroupBox();
			this.radioButton_Analogue7 = new System.Windows.Forms.RadioButton();
			this.radioButton_Analogue5 = new System.Windows.Forms.RadioButton();
			this.radioButton_Analogue6 = new System.Windows.Forms.RadioButton();
			this.radioButton_Analogue8 = new System.Windows.Forms.RadioButton();
			this.radioButton_Analogue3 = new System.Windows.Forms.RadioButton();
			this.radioButton_AnalogueNothing = new System.Windows.Forms.RadioButton();
			this.radioButton_Analogue1 = new System.Windows.Forms.RadioButton();
			this.radioButton_Analogue2 = new System.Windows.Forms.RadioButton();
			this.radioButton_Analogue4 = new System.Windows.Forms.RadioButton();
			this.groupBox_Digital = new System.Windows.Forms.GroupBox();
			this.radioButton_Digital16 = new System.Windows.Forms.RadioButton();
			this.radioButton_Digital15 = new System.Windows.Forms.RadioButton();
			this.radioButton_Digital14 = new System.Windows.Forms.RadioButton();
			this.radioButton_Digital13 = new System.Windows.Forms.RadioButton();
			this.radioButton_Digital12 = new System.Windows.Forms.RadioButton();
			this.radioButton_Digital11 = new System.Windows.Forms.RadioButton();
			this.radioButton_Digital10 = new System.Windows.Forms.RadioButton();
			this.radioButton_Digital9 = new System.Windows.Forms.RadioButton();
			this.radioButton_Digital8 = new System.Windows.Forms.RadioButton();
			this.radioButton_Digital7 = new System.Windows.Forms.RadioButton();
			this.radioButton_Digital6 = new System.Windows.Forms.RadioButton();
			this.radioButton_Digital5 = new System.Windows.Forms.RadioButton();
			this.radioButton_Digital4 = new System.Windows.Forms.RadioButton();
			this.radioButton_Digital3 = new System.Windows.Forms.RadioButton();
			this.radioButton_Digital2 = new System.Windows.Forms.RadioButton();
			this.radioButton_Digital1 = new System.Windows.Forms.RadioButton();
			this.radioButton_Digital_Nothing = new System.Windows.Forms.RadioButton();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.tabControl_Analog = new System.Windows.Forms.TabControl();
			this.tabPage_AnaDummy = new System.Windows.Forms.TabPage();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.tabControl_Digital = new System.Windows.Forms.TabControl();
			this.tabPage_DigiDummy = new System.Windows.Forms.TabPage();
			this.tabPage_AnaConfirm = new System.Windows.Forms.TabPage();
			this.label1 = new System.Windows.Forms.Label();
			this.label103 = new System.Windows.Forms.Label();
			this.label101 = new System.Windows.Forms.Label();
			this.label99 = new System.Windows.Forms.Label();
			this.label97 = new System.Windows.Forms.Label();
			this.tabPage_DigiConfirm = new System.Windows.Forms.TabPage();
			this.label199 = new System.Windows.Forms.Label();
			this.label200 = new System.Windows.Forms.Label();
			this.label201 = new System.Windows.Forms.Label();
			this.label203 = new System.Windows.Forms.Label();
			this.tabPage11 = new System.Windows.Forms.TabPage();
			this.groupBox_SaveSize = new System.Windows.Forms.GroupBox();
			this.checkBox_SaveFile = new System.Windows.Forms.CheckBox();
			this.label207 = new System.Windows.Forms.Label();
			this.label206 = new System.Windows.Forms.Label();
			this.numericUpDown_FileAllSize = new System.Windows.Forms.NumericUpDown();
			this.numericUpDown_File1Size = new System.Windows.Forms.NumericUpDown();
			this.label205 = new System.Windows.Forms.Label();
			this.label204 = new System.Windows.Forms.Label();
			this.groupBox_TrgDetect = new System.Windows.Forms.GroupBox();
			this.radioButton_TrgAnd = new System.Windows.Forms.RadioButton();
			this.radioButton_TrgOr = new System.Windows.Forms.RadioButton();
			this.groupBox_SpecialCommand = new System.Windows.Forms.GroupBox();
			this.checkBox_ExtraCmmand = new System.Windows.Forms.CheckBox();
			this.groupBox_AutoSave = new System.Windows.Forms.GroupBox();
			this.label150 = new System.Windows.Forms.Label();
			this.button17 = new System.Windows.Forms.Button();
			this.textBox_fileName = new System.Windows.Forms.TextBox();
			this.label149 = new System.Windows.Forms.Label();
			this.checkBox_AutoSave = new System.Windows.Forms.CheckBox();
			this.groupBox_AutoTrace = new System.Windows.Forms.GroupBox();
			this.dateTimePicker_Time = new System.Windows.Forms.DateTimePicker();
			this.dateTimePicker_Date = new System.Windows.Forms.DateTimePicker();
			this.dateTimePicker_Date_Label = new System.Windows.Forms.Label();
			this.dateTimePicker_Time_Label = new System.Windows.Forms.Label();
			this.checkBox_AutTrace = new System.Windows.Forms.CheckBox();
			this.groupBox_TrgPos = new System.Windows.Forms.GroupBox();
			this.numericUpDown_PreTrg = new System.Windows.Forms.NumericUpDown();
			this.trackBar_PreTrg = new System.Windows.Forms.TrackBar();
			this.groupBox_SmpTime = new System.Windows.Forms.GroupBox();
			this.comboBox_SmpTime2 = new System.Windows.Forms.ComboBox();
			this.label_SmpTime2 = new System.Windows.Forms.Label();
			this.comboBox_SmpTime1 = new System.Windows.Forms.ComboBox();
			this.label_SmpTime1 = new System.Windows.Forms.Label();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.button_OK = new System.Windows.Forms.Button();
			this.button5 = new System.Windows.Forms.Button();
			this.comboBox7 = new System.Windows.Forms.ComboBox();
			this.label17 = new System.Windows.Forms.Label();
			this.comboBox8 = new System.Windows.Forms.ComboBox();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.comboBox21 = new System.Windows.Forms.ComboBox();
			this.label51 = new System.Windows.Forms.Label();
			this.comboBox25 = new System.Windows.Forms.ComboBox();
			this.label60 = new System.Windows.Forms.Label();
			this.comboBox29 = new System.Windows.Forms.ComboBox();
			this.label69 = new System.Windows.Forms.Label();
			this.comboBox33 = new System.Windows.Forms.ComboBox();
			this.label78 = new System.Windows.Forms.Label();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.groupBox_TargetInv.SuspendLayout();
			this.groupBox_SelectCh.SuspendLayout();
			this.groupBox_Analogue.SuspendLayout();
			this.groupBox_Digital.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabControl_Analog.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.tabControl_Digital.SuspendLayout();
			this.tabPage_AnaConfirm.SuspendLayout();
			this.tabPage_DigiConfirm.SuspendLayout();
			this.tabPage11.SuspendLayout();
			this.groupBox_SaveSize.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FileAllSize)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_File1Size)).BeginInit();
			this.groupBox_TrgDetect.SuspendLayout();
			this.groupBox_SpecialCommand.SuspendLayout();
			this.groupBox_AutoSave.SuspendLayout();
			this.groupBox_AutoTrace.SuspendLayout();
			this.groupBox_TrgPos.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PreTrg)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_PreTrg)).BeginInit();
			this.groupBox_SmpTime.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.AccessibleDescription = null;
			this.tabControl1.AccessibleName = null;
			resources.ApplyResources(this.tabControl1, "tabControl1");
			this.tabControl1.BackgroundImage = null;
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage_AnaConfirm);
			this.tabControl1.Controls.Add(this.tabPage_DigiConfirm);
			this.tabControl1.Controls.Add(this.tabPage11);
			this.tabControl1.Font = null;
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// tabPage1
			// 
			this.tabPage1.AccessibleDescription = null;
			this.tabPage1.AccessibleName = null;
			resources.ApplyResources(this.tabPage1, "tabPage1");
			this.tabPage1.BackColor = System.Drawing.Color.Transparent;
			this.tabPage1.BackgroundImage = null;
			this.tabPage1.Controls.Add(this.groupBox_TargetInv);
			this.tabPage1.Controls.Add(this.groupBox_SelectCh);
			this.tabPage1.Font = null;
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// groupBox_TargetInv
			// 
			this.groupBox_TargetInv.AccessibleDescription = null;
			this.groupBox_TargetInv.AccessibleName = null;
			resources.ApplyResources(this.groupBox_TargetInv, "groupBox_TargetInv");
			this.groupBox_TargetInv.BackgroundImage = null;
			this.groupBox_TargetInv.Controls.Add(this.comboBox_InvName);
			this.groupBox_TargetInv.Controls.Add(this.label_TargetInv);
			this.groupBox_TargetInv.Font = null;
			this.groupBox_TargetInv.Name = "groupBox_TargetInv";
			this.groupBox_TargetInv.TabStop = false;
			// 
			// comboBox_InvName
			// 
			this.comboBox_InvName.AccessibleDescription = null;
			this.comboBox_InvName.AccessibleName = null;
			resources.ApplyResources(this.comboBox_InvName, "comboBox_InvName");
			this.comboBox_InvName.BackgroundImage = null;
			this.comboBox_InvName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_InvName.Font = null;
			this.comboBox_InvName.FormattingEnabled = true;
			this.comboBox_InvName.Name = "comboBox_InvName";
			this.comboBox_InvName.SelectedIndexChanged += new System.EventHandler(this.comboBox_InvName_SelectedIndexChanged);
			// 
			// label_TargetInv
			// 
			this.label_TargetInv.AccessibleDescription = null;
			this.label_TargetInv.AccessibleName = null;
			resources.ApplyResources(this.label_TargetInv, "label_TargetInv");
			this.label_TargetInv.Font = null;
			this.label_TargetInv.Name = "label_TargetInv";
			// 
			// groupBox_SelectCh
			// 
			this.groupBox_SelectCh.AccessibleDescription = null;
			this.groupBox_SelectCh.AccessibleName = null;
			resources.ApplyResources(this.groupBox_SelectCh, "groupBox_SelectCh");
			this.groupBox_SelectCh.BackgroundImage = null;
			this.groupBox_SelectCh.Controls.Add(this.groupBox_Analogue);
			this.groupBox_SelectCh.Controls.Add(this.groupBox_Digital);
			this.groupBox_SelectCh.Font = null;
			this.groupBox_SelectCh.Name = "groupBox_SelectCh";
			this.groupBox_SelectCh.TabStop = false;
			// 
			// groupBox_Analogue
			// 
			this.groupBox_Analogue.AccessibleDescription = null;
			this.groupBox_Analogue.AccessibleName = null;
			resources.ApplyResources(this.groupBox_Analogue, "groupBox_Analogue");
			this.groupBox_Analogue.BackgroundImage = null;
			this.groupBox_Analogue.Controls.Add(this.radioButton_Analogue7);
			this.groupBox_Analogue.Controls.Add(this.radioButton_Analogue5);
			this.groupBox_Analogue.Controls.Add(this.radioButton_Analogue6);
			this.groupBox_Analogue.Controls.Add(this.radioButton_Analogue8);
			this.groupBox_Analogue.Controls.Add(this.radioButton_Analogue3);
			this.groupBox_Analogue.Controls.Add(this.radioButton_AnalogueNothing);
			this.groupBox_Analogue.Controls.Add(this.radioButton_Analogue1);
			this.groupBox_Analogue.Controls.Add(this.radioButton_Analogue2);
			this.groupBox_Analogue.Controls.Add(this.radioButton_Analogue4);
			this.groupBox_Analogue.Font = null;
			this.groupBox_Analogue.Name = "groupBox_Analogue";
			this.groupBox_Analogue.TabStop = false;
			// 
			// radioButton_Analogue7
			// 
			this.radioButton_Analogue7.AccessibleDescription = null;
			this.radioButton_Analogue7.AccessibleName = null;
			resources.ApplyResources(this.radioButton_Analogue7, "radioButton_Analogue7");
			this.radioButton_Analogue7.BackgroundImage = null;
			this.radioButton_Analogue7.Font = null;
			this.radioButton_Analogue7.Name = "radioButton_Analogue7";
			this.radioButton_Analogue7.TabStop = true;
			this.radioButton_Analogue7.UseVisualStyleBackColor = true;
			this.radioButton_Analogue7.CheckedChanged += new System.EventHandler(this.radioButton_Analogue7_CheckedChanged);
			// 
			// radioButton_Analogue5
			// 
			this.radioButton_Analogue5.AccessibleDescription = null;
			this.radioButton_Analogue5.AccessibleName = null;
			resources.ApplyResources(this.radioButton_Analogue5, "radioButton_Analogue5");
			this.radioButton_Analogue5.BackgroundImage = null;
			this.radioButton_Analogue5.Font = null;
			this.radioButton_Analogue5.Name = "radioButton_Analogue5";
			this.radioButton_Analogue5.TabStop = true;
			this.radioButton_Analogue5.UseVisualStyleBackColor = true;
			this.radioButton_Analogue5.CheckedChanged += new System.EventHandler(this.radioButton_Analogue5_CheckedChanged);
			// 
			// radioButton_Analogue6
			// 
			this.radioButton_Analogue6.AccessibleDescription = null;
			this.radioButton_Analogue6.AccessibleName = null;
			resources.ApplyResources(this.radioButton_Analogue6, "radioButton_Analogue6");
			this.radioButton_Analogue6.BackgroundImage = null;
			this.radioButton_Analogue6.Font = null;
			this.radioButton_Analogue6.Name = "radioButton_Analogue6";
			this.radioButton_Analogue6.TabStop = true;
			this.radioButton_Analogue6.UseVisualStyleBackColor = true;
			this.radioButton_Analogue6.CheckedChanged += new System.EventHandler(this.radioButton_Analogue6_CheckedChanged);
			// 
			// radioButton_Analogue8
			// 
			this.radioButton_Analogue8.AccessibleDescription = null;
			this.radioButton_Analogue8.AccessibleName = null;
			resources.ApplyResources(this.radioButton_Analogue8, "radioButton_Analogue8");
			this.radioButton_Analogue8.BackgroundImage = null;
			this.radioButton_Analogue8.Font = null;
			this.radioButton_Analogue8.Name = "radioButton_Analogue8";
			this.radioButton_Analogue8.TabStop = true;
			this.radioButton_Analogue8.UseVisualStyleBackColor = true;
			this.radioButton_Analogue8.CheckedChanged += new System.EventHandler(this.radioButton_Analogue8_CheckedChanged);
			// 
			// radioButton_Analogue3
			// 
			this.radioButton_Analogue3.AccessibleDescription = null;
			this.radioButton_Analogue3.AccessibleName = null;
			resources.ApplyResources(this.radioButton_Analogue3, "radioButton_Analogue3");
			this.radioButton_Analogue3.BackgroundImage = null;
			this.radioButton_Analogue3.Font = null;
			this.radioButton_Analogue3.Name = "radioButton_Analogue3";
			this.radioButton_Analogue3.TabStop = true;
			this.radioButton_Analogue3.UseVisualStyleBackColor = true;
			this.radioButton_Analogue3.CheckedChanged += new System.EventHandler(this.radioButton_Analogue3_CheckedChanged);
			// 
			// radioButton_AnalogueNothing
			// 
			this.radioButton_AnalogueNothing.AccessibleDescription = null;
			this.radioButton_AnalogueNothing.AccessibleName = null;
			resources.ApplyResources(this.radioButton_AnalogueNothing, "radioButton_AnalogueNothing");
			this.radioButton_AnalogueNothing.BackgroundImage = null;
			this.radioButton_AnalogueNothing.Font = null;
			this.radioButton_AnalogueNothing.Name = "radioButton_AnalogueNothing";
			this.radioButton_AnalogueNothing.UseVisualStyleBackColor = true;
			this.radioButton_AnalogueNothing.CheckedChanged += new System.EventHandler(this.radioButton_AnalogueNothing_CheckedChanged);
			// 
			// radioButton_Analogue1
			// 
			this.radioButton_Analogue1.AccessibleDescription = null;
			this.radioButton_Analogue1.AccessibleName = null;
			resources.ApplyResources(this.radioButton_Analogue1, "radioButton_Analogue1");
			this.radioButton_Analogue1.BackgroundImage = null;
			this.radioButton_Analogue1.Font = null;
			this.radioButton_Analogue1.Name = "radioButton_Analogue1";
			this.radioButton_Analogue1.TabStop = true;
			this.radioButton_Analogue1.UseVisualStyleBackColor = true;
			this.radioButton_Analogue1.CheckedChanged += new System.EventHandler(this.radioButton_Analogue1_CheckedChanged);
			// 
			// radioButton_Analogue2
			// 
			this.radioButton_Analogue2.AccessibleDescription = null;
			this.radioButton_Analogue2.AccessibleName = null;
			resources.ApplyResources(this.radioButton_Analogue2, "radioButton_Analogue2");
			this.radioButton_Analogue2.BackgroundImage = null;
			this.radioButton_Analogue2.Font = null;
			this.radioButton_Analogue2.Name = "radioButton_Analogue2";
			this.radioButton_Analogue2.TabStop = true;
			this.radioButton_Analogue2.UseVisualStyleBackColor = true;
			this.radioButton_Analogue2.CheckedChanged += new System.EventHandler(this.radioButton_Analogue2_CheckedChanged);
			// 
			// radioButton_Analogue4
			// 
			this.radioButton_Analogue4.AccessibleDescription = null;
			this.radioButton_Analogue4.AccessibleName = null;
			resources.ApplyResources(this.radioButton_Analogue4, "radioButton_Analogue4");
			this.radioButton_Analogue4.BackgroundImage = null;
			this.radioButton_Analogue4.Font = null;
			this.radioButton_Analogue4.Name = "radioButton_Analogue4";
			this.radioButton_Analogue4.TabStop = true;
			this.radioButton_Analogue4.UseVisualStyleBackColor = true;
			this.radioButton_Analogue4.CheckedChanged += new System.EventHandler(this.radioButton_Analogue4_CheckedChanged);
			// 
			// groupBox_Digital
			// 
			this.groupBox_Digital.AccessibleDescription = null;
			this.groupBox_Digital.AccessibleName = null;
			resources.ApplyResources(this.groupBox_Digital, "groupBox_Digital");
			this.groupBox_Digital.BackgroundImage = null;
			this.groupBox_Digital.Controls.Add(this.radioButton_Digital16);
			this.groupBox_Digital.Controls.Add(this.radioButton_Digital15);
			this.groupBox_Digital.Controls.Add(this.radioButton_Digital14);
			this.groupBox_Digital.Controls.Add(this.radioButton_Digital13);
			this.groupBox_Digital.Controls.Add(this.radioButton_Digital12);
			this.groupBox_Digital.Controls.Add(this.radioButton_Digital11);
			this.groupBox_Digital.Controls.Add(this.radioButton_Digital10);
			this.groupBox_Digital.Controls.Add(this.radioButton_Digital9);
			this.groupBox_Digital.Controls.Add(this.radioButton_Digital8);
			this.groupBox_Digital.Controls.Add(this.radioButton_Digital7);
			this.groupBox_Digital.Controls.Add(this.radioButton_Digital6);
			this.groupBox_Digital.Controls.Add(this.radioButton_Digital5);
			this.groupBox_Digital.Controls.Add(this.radioButton_Digital4);
			this.groupBox_Digital.Controls.Add(this.radioButton_Digital3);
			this.groupBox_Digital.Controls.Add(this.radioButton_Digital2);
			this.groupBox_Digital.Controls.Add(this.radioButton_Digital1);
			this.groupBox_Digital.Controls.Add(this.radioButton_Digital_Nothing);
			this.groupBox_Digital.Font = null;
			this.groupBox_Digital.Name = "groupBox_Digital";
			this.groupBox_Digital.TabStop = false;
			// 
			// radioButton_Digital16
			// 
			this.radioButton_Digital16.AccessibleDescription = null;
			this.radioButton_Digital16.AccessibleName = null;
			resources.ApplyResources(this.radioButton_Digital16, "radioButton_Digital16");
			this.radioButton_Digital16.BackgroundImage = null;
			this.radioButton_Digital16.Font = null;
			this.radioButton_Digital16.Name = "radioButton_Digital16";
			this.radioButton_Digital16.TabStop = true;
			this.radioButton_Digital16.UseVisualStyleBackColor = true;
			this.radioButton_Digital16.CheckedChanged += new System.EventHandler(this.radioButton_Digital16_CheckedChanged);
			// 
			// radioButton_Digital15
			// 
			this.radioButton_Digital15.AccessibleDescription = null;
			this.radioButton_Digital15.AccessibleName = null;
			resources.ApplyResources(this.radioButton_Digital15, "radioButton_Digital15");
			this.radioButton_Digital15.BackgroundImage = null;
			this.radioButton_Digital15.Font = null;
			this.radioButton_Digital15.Name = "radioButton_Digital15";
			this.radioButton_Digital15.TabStop = true;
			this.radioButton_Digital15.UseVisualStyleBackColor = true;
			this.radioButton_Digital15.CheckedChanged += new System.EventHandler(this.radioButton_Digital15_CheckedChanged);
			// 
			// radioButton_Digital14
			// 
			this.radioButton_Digital14.AccessibleDescription = null;
			this.radioButton_Digital14.AccessibleName = null;
			resources.ApplyResources(this.radioButton_Digital14, "radioButton_Digital14");
			this.radioButton_Digital14.BackgroundImage = null;
			this.radioButton_Digital14.Font = null;
			this.radioButton_Digital14.Name = "radioButton_Digital14";
			this.radioButton_Digital14.TabStop = true;
			this.radioButton_Digital14.UseVisualStyleBackColor = true;
			this.radioButton_Digital14.CheckedChanged += new System.EventHandler(this.radioButton_Digital14_CheckedChanged);
			// 
			// radioButton_Digital13
			// 
			this.radioButton_Digital13.AccessibleDescription = null;
			this.radioButton_Digital13.AccessibleName = null;
			resources.ApplyResources(this.radioButton_Digital13, "radioButton_Digital13");
			this.radioButton_Digital13.BackgroundImage = null;
			this.radioButton_Digital13.Font = null;
			this.radioButton_Digital13.Name = "radioButton_Digital13";
			this.radioButton_Digital13.TabStop = true;
			this.radioButton_Digital13.UseVisualStyleBackColor = true;
			this.radioButton_Digital13.CheckedChanged += new System.EventHandler(this.radioButton_Digital13_CheckedChanged);
			// 
			// radioButton_Digital12
			// 
			this.radioButton_Digital12.AccessibleDescription = null;
			this.radioButton_Digital12.AccessibleName = null;
			resources.ApplyResources(this.radioButton_Digital12, "radioButton_Digital12");
			this.radioButton_Digital12.BackgroundImage = null;
			this.radioButton_Digital12.Font = null;
			this.radioButton_Digital12.Name = "radioButton_Digital12";
			this.radioButton_Digital12.TabStop = true;
			this.radioButton_Digital12.UseVisualStyleBackColor = true;
			this.radioButton_Digital12.CheckedChanged += new System.EventHandler(this.radioButton_Digital12_CheckedChanged);
			// 
			// radioButton_Digital11
			// 
			this.radioButton_Digital11.AccessibleDescription = null;
			this.radioButton_Digital11.AccessibleName = null;
			resources.ApplyResources(this.radioButton_Digital11, "radioButton_Digital11");
			this.radioButton_Digital11.BackgroundImage = null;
			this.radioButton_Digital11.Font = null;
			this.radioButton_Digital11.Name = "radioButton_Digital11";
			this.radioButton_Digital11.TabStop = true;
			this.radioButton_Digital11.UseVisualStyleBackColor = true;
			this.radioButton_Digital11.CheckedChanged += new System.EventHandler(this.radioButton_Digital11_CheckedChanged);
			// 
			// radioButton_Digital10
			// 
			this.radioButton_Digital10.AccessibleDescription = null;
			this.radioButton_Digital10.AccessibleName = null;
			resources.ApplyResources(this.radioButton_Digital10, "radioButton_Digital10");
			this.radioButton_Digital10.BackgroundImage = null;
			this.radioButton_Digital10.Font = null;
			this.radioButton_Digital10.Name = "radioButton_Digital10";
			this.radioButton_Digital10.TabStop = true;
			this.radioButton_Digital10.UseVisualStyleBackColor = true;
			this.radioButton_Digital10.CheckedChanged += new System.EventHandler(this.radioButton_Digital10_CheckedChanged);
			// 
			// radioButton_Digital9
			// 
			this.radioButton_Digital9.AccessibleDescription = null;
			this.radioButton_Digital9.AccessibleName = null;
			resources.ApplyResources(this.radioButton_Digital9, "radioButton_Digital9");
			this.radioButton_Digital9.BackgroundImage = null;
			this.radioButton_Digital9.Font = null;
			this.radioButton_Digital9.Name = "radioButton_Digital9";
			this.radioButton_Digital9.TabStop = true;
			this.radioButton_Digital9.UseVisualStyleBackColor = true;
			this.radioButton_Digital9.CheckedChanged += new System.EventHandler(this.radioButton_Digital9_CheckedChanged);
			// 
			// radioButton_Digital8
			// 
			this.radioButton_Digital8.AccessibleDescription = null;
			this.radioButton_Digital8.AccessibleName = null;
			resources.ApplyResources(this.radioButton_Digital8, "radioButton_Digital8");
			this.radioButton_Digital8.BackgroundImage = null;
			this.radioButton_Digital8.Font = null;
			this.radioButton_Digital8.Name = "radioButton_Digital8";
			this.radioButton_Digital8.TabStop = true;
			this.radioButton_Digital8.UseVisualStyleBackColor = true;
			this.radioButton_Digital8.CheckedChanged += new System.EventHandler(this.radioButton_Digital8_CheckedChanged);
			// 
			// radioButton_Digital7
			// 
			this.radioButton_Digital7.AccessibleDescription = null;
			this.radioButton_Digital7.AccessibleName = null;
			resources.ApplyResources(this.radioButton_Digital7, "radioButton_Digital7");
			this.radioButton_Digital7.BackgroundImage = null;
			this.radioButton_Digital7.Font = null;
			this.radioButton_Digital7.Name = "radioButton_Digital7";
			this.radioButton_Digital7.TabStop = true;
			this.radioButton_Digital7.UseVisualStyleBackColor = true;
			this.radioButton_Digital7.CheckedChanged += new System.EventHandler(this.radioButton_Digital7_CheckedChanged);
			// 
			// radioButton_Digital6
			// 
			this.radioButton_Digital6.AccessibleDescription = null;
			this.radioButton_Digital6.AccessibleName = null;
			resources.ApplyResources(this.radioButton_Digital6, "radioButton_Digital6");
			this.radioButton_Digital6.BackgroundImage = null;
			this.radioButton_Digital6.Font = null;
			this.radioButton_Digital6.Name = "radioButton_Digital6";
			this.radioButton_Digital6.TabStop = true;
			this.radioButton_Digital6.UseVisualStyleBackColor = true;
			this.radioButton_Digital6.CheckedChanged += new System.EventHandler(this.radioButton_Digital6_CheckedChanged);
			// 
			// radioButton_Digital5
			// 
			this.radioButton_Digital5.AccessibleDescription = null;
			this.radioButton_Digital5.AccessibleName = null;
			resources.ApplyResources(this.radioButton_Digital5, "radioButton_Digital5");
			this.radioButton_Digital5.BackgroundImage = null;
			this.radioButton_Digital5.Font = null;
			this.radioButton_Digital5.Name = "radioButton_Digital5";
			this.radioButton_Digital5.TabStop = true;
			this.radioButton_Digital5.UseVisualStyleBackColor = true;
			this.radioButton_Digital5.CheckedChanged += new System.EventHandler(this.radioButton_Digital5_CheckedChanged);
			// 
			// radioButton_Digital4
			// 
			this.radioButton_Digital4.AccessibleDescription = null;
			this.radioButton_Digital4.AccessibleName = null;
			resources.ApplyResources(this.radioButton_Digital4, "radioButton_Digital4");
			this.radioButton_Digital4.BackgroundImage = null;
			this.radioButton_Digital4.Font = null;
			this.radioButton_Digital4.Name = "radioButton_Digital4";
			this.radioButton_Digital4.TabStop = true;
			this.radioButton_Digital4.UseVisualStyleBackColor = true;
			this.radioButton_Digital4.CheckedChanged += new System.EventHandler(this.radioButton_Digital4_CheckedChanged);
			// 
			// radioButton_Digital3
			// 
			this.radioButton_Digital3.AccessibleDescription = null;
			this.radioButton_Digital3.AccessibleName = null;
			resources.ApplyResources(this.radioButton_Digital3, "radioButton_Digital3");
			this.radioButton_Digital3.BackgroundImage = null;
			this.radioButton_Digital3.Font = null;
			this.radioButton_Digital3.Name = "radioButton_Digital3";
			this.radioButton_Digital3.TabStop = true;
			this.radioButton_Digital3.UseVisualStyleBackColor = true;
			this.radioButton_Digital3.CheckedChanged += new System.EventHandler(this.radioButton_Digital3_CheckedChanged);
			// 
			// radioButton_Digital2
			// 
			this.radioButton_Digital2.AccessibleDescription = null;
			this.radioButton_Digital2.AccessibleName = null;
			resources.ApplyResources(this.radioButton_Digital2, "radioButton_Digital2");
			this.radioButton_Digital2.BackgroundImage = null;
			this.radioButton_Digital2.Font = null;
			this.radioButton_Digital2.Name = "radioButton_Digital2";
			this.radioButton_Digital2.TabStop = true;
			this.radioButton_Digital2.UseVisualStyleBackColor = true;
			this.radioButton_Digital2.CheckedChanged += new System.EventHandler(this.radioButton_Digital2_CheckedChanged);
			// 
			// radioButton_Digital1
			// 
			this.radioButton_Digital1.AccessibleDescription = null;
			this.radioButton_Digital1.AccessibleName = null;
			resources.ApplyResources(this.radioButton_Digital1, "radioButton_Digital1");
			this.radioButton_Digital1.BackgroundImage = null;
			this.radioButton_Digital1.Font = null;
			this.radioButton_Digital1.Name = "radioButton_Digital1";
			this.radioButton_Digital1.TabStop = true;
			this.radioButton_Digital1.UseVisualStyleBackColor = true;
			this.radioButton_Digital1.CheckedChanged += new System.EventHandler(this.radioButton_Digital1_CheckedChanged);
			// 
			// radioButton_Digital_Nothing
			// 
			this.radioButton_Digital_Nothing.AccessibleDescription = null;
			this.radioButton_Digital_Nothing.AccessibleName = null;
			resources.ApplyResources(this.radioButton_Digital_Nothing, "radioButton_Digital_Nothing");
			this.radioButton_Digital_Nothing.BackgroundImage = null;
			this.radioButton_Digital_Nothing.Font = null;
			this.radioButton_Digital_Nothing.Name = "radioButton_Digital_Nothing";
			this.radioButton_Digital_Nothing.TabStop = true;
			this.radioButton_Digital_Nothing.UseVisualStyleBackColor = true;
			this.radioButton_Digital_Nothing.CheckedChanged += new System.EventHandler(this.radioButton_Digital_Nothing_CheckedChanged);
			// 
			// tabPage3
			// 
			this.tabPage3.AccessibleDescription = null;
			this.tabPage3.AccessibleName = null;
			resources.ApplyResources(this.tabPage3, "tabPage3");
			this.tabPage3.BackColor = System.Drawing.Color.Transparent;
			this.tabPage3.BackgroundImage = null;
			this.tabPage3.Controls.Add(this.tabControl_Analog);
			this.tabPage3.Font = null;
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// tabControl_Analog
			// 
			this.tabControl_Analog.AccessibleDescription = null;
			this.tabControl_Analog.AccessibleName = null;
			resources.ApplyResources(this.tabControl_Analog, "tabControl_Analog");
			this.tabControl_Analog.BackgroundImage = null;
			this.tabControl_Analog.Controls.Add(this.tabPage_AnaDummy);
			this.tabControl_Analog.Font = null;
			this.tabControl_Analog.Name = "tabControl_Analog";
			this.tabControl_Analog.SelectedIndex = 0;
			// 
			// tabPage_AnaDummy
			// 
			this.tabPage_AnaDummy.AccessibleDescription = null;
			this.tabPage_AnaDummy.AccessibleName = null;
			resources.ApplyResources(this.tabPage_AnaDummy, "tabPage_AnaDummy");
			this.tabPage_AnaDummy.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage_AnaDummy.BackgroundImage = null;
			this.tabPage_AnaDummy.Font = null;
			this.tabPage_AnaDummy.Name = "tabPage_AnaDummy";
			// 
			// tabPage4
			// 
			this.tabPage4.AccessibleDescription = null;
			this.tabPage4.AccessibleName = null;
			resources.ApplyResources(this.tabPage4, "tabPage4");
			this.tabPage4.BackColor = System.Drawing.Color.Transparent;
			this.tabPage4.BackgroundImage = null;
			this.tabPage4.Controls.Add(this.tabControl_Digital);
			this.tabPage4.Font = null;
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// tabControl_Digital
			// 
			this.tabControl_Digital.AccessibleDescription = null;
			this.tabControl_Digital.AccessibleName = null;
			resources.ApplyResources(this.tabControl_Digital, "tabControl_Digital");
			this.tabControl_Digital.BackgroundImage = null;
			this.tabControl_Digital.Controls.Add(this.tabPage_DigiDummy);
			this.tabControl_Digital.Font = null;
			this.tabControl_Digital.Name = "tabControl_Digital";
			this.tabControl_Digital.SelectedIndex = 0;
			// 
			// tabPage_DigiDummy
			// 
			this.tabPage_DigiDummy.AccessibleDescription = null;
			this.tabPage_DigiDummy.AccessibleName = null;
			resources.ApplyResources(this.tabPage_DigiDummy, "tabPage_DigiDummy");
			this.tabPage_DigiDummy.BackColor = System.Drawing.SystemColors.Control;
			this.tabPage_DigiDummy.BackgroundImage = null;
			this.tabPage_DigiDummy.Font = null;
			this.tabPage_DigiDummy.Name = "tabPage_DigiDummy";
			// 
			// tabPage_AnaConfirm
			// 
			this.tabPage_AnaConfirm.AccessibleDescription = null;
			this.tabPage_AnaConfirm.AccessibleName = null;
			resources.ApplyResources(this.tabPage_AnaConfirm, "tabPage_AnaConfirm");
			this.tabPage_AnaConfirm.BackColor = System.Drawing.Color.Transparent;
			this.tabPage_AnaConfirm.BackgroundImage = null;
			this.tabPage_AnaConfirm.Controls.Add(this.label1);
			this.tabPage_AnaConfirm.Controls.Add(this.label103);
			this.tabPage_AnaConfirm.Controls.Add(this.label101);
			this.tabPage_AnaConfirm.Controls.Add(this.label99);
			this.tabPage_AnaConfirm.Controls.Add(this.label97);
			this.tabPage_AnaConfirm.Font = null;
			this.tabPage_AnaConfirm.Name = "tabPage_AnaConfirm";
			this.tabPage_AnaConfirm.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// label103
			// 
			this.label103.AccessibleDescription = null;
			this.label103.AccessibleName = null;
			resources.ApplyResources(this.label103, "label103");
			this.label103.Font = null;
			this.label103.Name = "label103";
			// 
			// label101
			// 
			this.label101.AccessibleDescription = null;
			this.label101.AccessibleName = null;
			resources.ApplyResources(this.label101, "label101");
			this.label101.Font = null;
			this.label101.Name = "label101";
			// 
			// label99
			// 
			this.label99.AccessibleDescription = null;
			this.label99.AccessibleName = null;
			resources.ApplyResources(this.label99, "label99");
			this.label99.Font = null;
			this.label99.Name = "label99";
			// 
			// label97
			// 
			this.label97.AccessibleDescription = null;
			this.label97.AccessibleName = null;
			resources.ApplyResources(this.label97, "label97");
			this.label97.Font = null;
			this.label97.Name = "label97";
			// 
			// tabPage_DigiConfirm
			// 
			this.tabPage_DigiConfirm.AccessibleDescription = null;
			this.tabPage_DigiConfirm.AccessibleName = null;
			resources.ApplyResources(this.tabPage_DigiConfirm, "tabPage_DigiConfirm");
			this.tabPage_DigiConfirm.BackColor = System.Drawing.Color.Transparent;
			this.tabPage_DigiConfirm.BackgroundImage = null;
			this.tabPage_DigiConfirm.Controls.Add(this.label199);
			this.tabPage_DigiConfirm.Controls.Add(this.label200);
			this.tabPage_DigiConfirm.Controls.Add(this.label201);
			this.tabPage_DigiConfirm.Controls.Add(this.label203);
			this.tabPage_DigiConfirm.Font = null;
			this.tabPage_DigiConfirm.Name = "tabPage_DigiConfirm";
			this.tabPage_DigiConfirm.UseVisualStyleBackColor = true;
			// 
			// label199
			// 
			this.label199.AccessibleDescription = null;
			this.label199.AccessibleName = null;
			resources.ApplyResources(this.label199, "label199");
			this.label199.Font = null;
			this.label199.Name = "label199";
			// 
			// label200
			// 
			this.label200.AccessibleDescription = null;
			this.label200.AccessibleName = null;
			resources.ApplyResources(this.label200, "label200");
			this.label200.Font = null;
			this.label200.Name = "label200";
			// 
			// label201
			// 
			this.label201.AccessibleDescription = null;
			this.label201.AccessibleName = null;
			resources.ApplyResources(this.label201, "label201");
			this.label201.Font = null;
			this.label201.Name = "label201";
			// 
			// label203
			// 
			this.label203.AccessibleDescription = null;
			this.label203.AccessibleName = null;
			resources.ApplyResources(this.label203, "label203");
			this.label203.Font = null;
			this.label203.Name = "label203";
			// 
			// tabPage11
			// 
			this.tabPage11.AccessibleDescription = null;
			this.tabPage11.AccessibleName = null;
			resources.ApplyResources(this.tabPage11, "tabPage11");
			this.tabPage11.BackColor = System.Drawing.Color.Transparent;
			this.tabPage11.BackgroundImage = null;
			this.tabPage11.Controls.Add(this.groupBox_SaveSize);
			this.tabPage11.Controls.Add(this.groupBox_TrgDetect);
			this.tabPage11.Controls.Add(this.groupBox_SpecialCommand);
			this.tabPage11.Controls.Add(this.groupBox_AutoSave);
			this.tabPage11.Controls.Add(this.groupBox_AutoTrace);
			this.tabPage11.Controls.Add(this.groupBox_TrgPos);
			this.tabPage11.Controls.Add(this.groupBox_SmpTime);
			this.tabPage11.Font = null;
			this.tabPage11.Name = "tabPage11";
			this.tabPage11.UseVisualStyleBackColor = true;
			// 
			// groupBox_SaveSize
			// 
			this.groupBox_SaveSize.AccessibleDescription = null;
			this.groupBox_SaveSize.AccessibleName = null;
			resources.ApplyResources(this.groupBox_SaveSize, "groupBox_SaveSize");
			this.groupBox_SaveSize.BackgroundImage = null;
			this.groupBox_SaveSize.Controls.Add(this.checkBox_SaveFile);
			this.groupBox_SaveSize.Controls.Add(this.label207);
			this.groupBox_SaveSize.Controls.Add(this.label206);
			this.groupBox_SaveSize.Controls.Add(this.numericUpDown_FileAllSize);
			this.groupBox_SaveSize.Controls.Add(this.numericUpDown_File1Size);
			this.groupBox_SaveSize.Controls.Add(this.label205);
			this.groupBox_SaveSize.Controls.Add(this.label204);
			this.groupBox_SaveSize.Font = null;
			this.groupBox_SaveSize.Name = "groupBox_SaveSize";
			this.groupBox_SaveSize.TabStop = false;
			// 
			// checkBox_SaveFile
			// 
			this.checkBox_SaveFile.AccessibleDescription = null;
			this.checkBox_SaveFile.AccessibleName = null;
			resources.ApplyResources(this.checkBox_SaveFile, "checkBox_SaveFile");
			this.checkBox_SaveFile.BackgroundImage = null;
			this.checkBox_SaveFile.Checked = true;
			this.checkBox_SaveFile.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_SaveFile.Font = null;
			this.checkBox_SaveFile.Name = "checkBox_SaveFile";
			this.checkBox_SaveFile.UseVisualStyleBackColor = true;
			this.checkBox_SaveFile.CheckedChanged += new System.EventHandler(this.checkBox_SaveFile_CheckedChanged);
			// 
			// label207
			// 
			this.label207.AccessibleDescription = null;
			this.label207.AccessibleName = null;
			resources.ApplyResources(this.label207, "label207");
			this.label207.Font = null;
			this.label207.Name = "label207";
			// 
			// label206
			// 
			this.label206.AccessibleDescription = null;
			this.label206.AccessibleName = null;
			resources.ApplyResources(this.label206, "label206");
			this.label206.Font = null;
			this.label206.Name = "label206";
			// 
			// numericUpDown_FileAllSize
			// 
			this.numericUpDown_FileAllSize.AccessibleDescription = null;
			this.numericUpDown_FileAllSize.AccessibleName = null;
			resources.ApplyResources(this.numericUpDown_FileAllSize, "numericUpDown_FileAllSize");
			this.numericUpDown_FileAllSize.Font = null;
			this.numericUpDown_FileAllSize.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.numericUpDown_FileAllSize.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDown_FileAllSize.Name = "numericUpDown_FileAllSize";
			this.numericUpDown_FileAllSize.Value = new decimal(new int[] {
			1,
			0,
			0,
			0});
			// 
			// numericUpDown_File1Size
			// 
			this.numericUpDown_File1Size.AccessibleDescription = null;
			this.numericUpDown_File1Size.AccessibleName = null;
			resources.ApplyResources(this.numericUpDown_File1Size, "numericUpDown_File1Size");
			this.numericUpDown_File1Size.Font = null;
			this.numericUpDown_File1Size.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.numericUpDown_File1Size.Minimum = new decimal(new int[] {
			2,
			0,
			0,
			0});
			this.numericUpDown_File1Size.Name = "numericUpDown_File1Size";
			this.numericUpDown_File1Size.Value = new decimal(new int[] {
			2,
			0,
			0,
			0});
			// 
			// label205
			// 
			this.label205.AccessibleDescription = null;
			this.label205.AccessibleName = null;
			resources.ApplyResources(this.label205, "label205");
			this.label205.Font = null;
			this.label205.Name = "label205";
			// 
			// label204
			// 
			this.label204.AccessibleDescription = null;
			this.label204.AccessibleName = null;
			resources.ApplyResources(this.label204, "label204");
			this.label204.Font = null;
			this.label204.Name = "label204";
			// 
			// groupBox_TrgDetect
			// 
			this.groupBox_TrgDetect.AccessibleDescription = null;
			this.groupBox_TrgDetect.AccessibleName = null;
			resources.ApplyResources(this.groupBox_TrgDetect, "groupBox_TrgDetect");
			this.groupBox_TrgDetect.BackgroundImage = null;
			this.groupBox_TrgDetect.Controls.Add(this.radioButton_TrgAnd);
			this.groupBox_TrgDetect.Controls.Add(this.radioButton_TrgOr);
			this.groupBox_TrgDetect.Font = null;
			this.groupBox_TrgDetect.Name = "groupBox_TrgDetect";
			this.groupBox_TrgDetect.TabStop = false;
			// 
			// radioButton_TrgAnd
			// 
			this.radioButton_TrgAnd.AccessibleDescription = null;
			this.radioButton_TrgAnd.AccessibleName = null;
			resources.ApplyResources(this.radioButton_TrgAnd, "radioButton_TrgAnd");
			this.radioButton_TrgAnd.BackgroundImage = null;
			this.radioButton_TrgAnd.Font = null;
			this.radioButton_TrgAnd.Name = "radioButton_TrgAnd";
			this.radioButton_TrgAnd.TabStop = true;
			this.radioButton_TrgAnd.UseVisualStyleBackColor = true;
			// 
			// radioButton_TrgOr
			// 
			this.radioButton_TrgOr.AccessibleDescription = null;
			this.radioButton_TrgOr.AccessibleName = null;
			resources.ApplyResources(this.radioButton_TrgOr, "radioButton_TrgOr");
			this.radioButton_TrgOr.BackgroundImage = null;
			this.radioButton_TrgOr.Font = null;
			this.radioButton_TrgOr.Name = "radioButton_TrgOr";
			this.radioButton_TrgOr.TabStop = true;
			this.radioButton_TrgOr.UseVisualStyleBackColor = true;
			// 
			// groupBox_SpecialCommand
			// 
			this.groupBox_SpecialCommand.AccessibleDescription = null;
			this.groupBox_SpecialCommand.AccessibleName = null;
			resources.ApplyResources(this.groupBox_SpecialCommand, "groupBox_SpecialCommand");
			this.groupBox_SpecialCommand.BackgroundImage = null;
			this.groupBox_SpecialCommand.Controls.Add(this.checkBox_ExtraCmmand);
			this.groupBox_SpecialCommand.Font = null;
			this.groupBox_SpecialCommand.Name = "groupBox_SpecialCommand";
			this.groupBox_SpecialCommand.TabStop = false;
			// 
			// checkBox_ExtraCmmand
			// 
			this.checkBox_ExtraCmmand.AccessibleDescription = null;
			this.checkBox_ExtraCmmand.AccessibleName = null;
			resources.ApplyResources(this.checkBox_ExtraCmmand, "checkBox_ExtraCmmand");
			this.checkBox_ExtraCmmand.BackgroundImage = null;
			this.checkBox_ExtraCmmand.Font = null;
			this.checkBox_ExtraCmmand.Name = "checkBox_ExtraCmmand";
			this.checkBox_ExtraCmmand.UseVisualStyleBackColor = true;
			this.checkBox_ExtraCmmand.CheckedChanged += new System.EventHandler(this.checkBox_ExtraCmmand_CheckedChanged);
			// 
			// groupBox_AutoSave
			// 
			this.groupBox_AutoSave.AccessibleDescription = null;
			this.groupBox_AutoSave.AccessibleName = null;
			resources.ApplyResources(this.groupBox_AutoSave, "groupBox_AutoSave");
			this.groupBox_AutoSave.BackgroundImage = null;
			this.groupBox_AutoSave.Controls.Add(this.label150);
			this.groupBox_AutoSave.Controls.Add(this.button17);
			this.groupBox_AutoSave.Controls.Add(this.textBox_fileName);
			this.groupBox_AutoSave.Controls.Add(this.label149);
			this.groupBox_AutoSave.Controls.Add(this.checkBox_AutoSave);
			this.groupBox_AutoSave.Font = null;
			this.groupBox_AutoSave.Name = "groupBox_AutoSave";
			this.groupBox_AutoSave.TabStop = false;
			// 
			// label150
			// 
			this.label150.AccessibleDescription = null;
			this.label150.AccessibleName = null;
			resources.ApplyResources(this.label150, "label150");
			this.label150.Font = null;
			this.label150.Name = "label150";
			// 
			// button17
			// 
			this.button17.AccessibleDescription = null;
			this.button17.AccessibleName = null;
			resources.ApplyResources(this.button17, "button17");
			this.button17.BackgroundImage = null;
			this.button17.Font = null;
			this.button17.Name = "button17";
			this.button17.UseVisualStyleBackColor = true;
			this.button17.Click += new System.EventHandler(this.button17_Click);
			// 
			// textBox_fileName
			// 
			this.textBox_fileName.AccessibleDescription = null;
			this.textBox_fileName.AccessibleName = null;
			resources.ApplyResources(this.textBox_fileName, "textBox_fileName");
			this.textBox_fileName.BackgroundImage = null;
			this.textBox_fileName.Font = null;
			this.textBox_fileName.Name = "textBox_fileName";
			// 
			// label149
			// 
			this.label149.AccessibleDescription = null;
			this.label149.AccessibleName = null;
			resources.ApplyResources(this.label149, "label149");
			this.label149.Font = null;
			this.label149.Name = "label149";
			// 
			// checkBox_AutoSave
			// 
			this.checkBox_AutoSave.AccessibleDescription = null;
			this.checkBox_AutoSave.AccessibleName = null;
			resources.ApplyResources(this.checkBox_AutoSave, "checkBox_AutoSave");
			this.checkBox_AutoSave.BackgroundImage = null;
			this.checkBox_AutoSave.Checked = true;
			this.checkBox_AutoSave.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_AutoSave.Font = null;
			this.checkBox_AutoSave.Name = "checkBox_AutoSave";
			this.checkBox_AutoSave.UseVisualStyleBackColor = true;
			this.checkBox_AutoSave.CheckedChanged += new System.EventHandler(this.checkBox_AutoSave_CheckedChanged);
			// 
			// groupBox_AutoTrace
			// 
			this.groupBox_AutoTrace.AccessibleDescription = null;
			this.groupBox_AutoTrace.AccessibleName = null;
			resources.ApplyResources(this.groupBox_AutoTrace, "groupBox_AutoTrace");
			this.groupBox_AutoTrace.BackgroundImage = null;
			this.groupBox_AutoTrace.Controls.Add(this.dateTimePicker_Time);
			this.groupBox_AutoTrace.Controls.Add(this.dateTimePicker_Date);
			this.groupBox_AutoTrace.Controls.Add(this.dateTimePicker_Date_Label);
			this.groupBox_AutoTrace.Controls.Add(this.dateTimePicker_Time_Label);
			this.groupBox_AutoTrace.Controls.Add(this.checkBox_AutTrace);
			this.groupBox_AutoTrace.Font = null;
			this.groupBox_AutoTrace.Name = "groupBox_AutoTrace";
			this.groupBox_AutoTrace.TabStop = false;
			// 
			// dateTimePicker_Time
			// 
			this.dateTimePicker_Time.AccessibleDescription = null;
			this.dateTimePicker_Time.AccessibleName = null;
			resources.ApplyResources(this.dateTimePicker_Time, "dateTimePicker_Time");
			this.dateTimePicker_Time.BackgroundImage = null;
			this.dateTimePicker_Time.CalendarFont = null;
			this.dateTimePicker_Time.CustomFormat = null;
			this.dateTimePicker_Time.Font = null;
			this.dateTimePicker_Time.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dateTimePicker_Time.Name = "dateTimePicker_Time";
			this.dateTimePicker_Time.ShowUpDown = true;
			// 
			// dateTimePicker_Date
			// 
			this.dateTimePicker_Date.AccessibleDescription = null;
			this.dateTimePicker_Date.AccessibleName = null;
			resources.ApplyResources(this.dateTimePicker_Date, "dateTimePicker_Date");
			this.dateTimePicker_Date.BackgroundImage = null;
			this.dateTimePicker_Date.CalendarFont = null;
			this.dateTimePicker_Date.CustomFormat = null;
			this.dateTimePicker_Date.Font = null;
			this.dateTimePicker_Date.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePicker_Date.Name = "dateTimePicker_Date";
			// 
			// dateTimePicker_Date_Label
			// 
			this.dateTimePicker_Date_Label.AccessibleDescription = null;
			this.dateTimePicker_Date_Label.AccessibleName = null;
			resources.ApplyResources(this.dateTimePicker_Date_Label, "dateTimePicker_Date_Label");
			this.dateTimePicker_Date_Label.Font = null;
			this.dateTimePicker_Date_Label.Name = "dateTimePicker_Date_Label";
			// 
			// dateTimePicker_Time_Label
			// 
			this.dateTimePicker_Time_Label.AccessibleDescription = null;
			this.dateTimePicker_Time_Label.AccessibleName = null;
			resources.ApplyResources(this.dateTimePicker_Time_Label, "dateTimePicker_Time_Label");
			this.dateTimePicker_Time_Label.Font = null;
			this.dateTimePicker_Time_Label.Name = "dateTimePicker_Time_Label";
			// 
			// checkBox_AutTrace
			// 
			this.checkBox_AutTrace.AccessibleDescription = null;
			this.checkBox_AutTrace.AccessibleName = null;
			resources.ApplyResources(this.checkBox_AutTrace, "checkBox_AutTrace");
			this.checkBox_AutTrace.BackgroundImage = null;
			this.checkBox_AutTrace.Checked = true;
			this.checkBox_AutTrace.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBox_AutTrace.Font = null;
			this.checkBox_AutTrace.Name = "checkBox_AutTrace";
			this.checkBox_AutTrace.UseVisualStyleBackColor = true;
			this.checkBox_AutTrace.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// groupBox_TrgPos
			// 
			this.groupBox_TrgPos.AccessibleDescription = null;
			this.groupBox_TrgPos.AccessibleName = null;
			resources.ApplyResources(this.groupBox_TrgPos, "groupBox_TrgPos");
			this.groupBox_TrgPos.BackgroundImage = null;
			this.groupBox_TrgPos.Controls.Add(this.numericUpDown_PreTrg);
			this.groupBox_TrgPos.Controls.Add(this.trackBar_PreTrg);
			this.groupBox_TrgPos.Font = null;
			this.groupBox_TrgPos.Name = "groupBox_TrgPos";
			this.groupBox_TrgPos.TabStop = false;
			// 
			// numericUpDown_PreTrg
			// 
			this.numericUpDown_PreTrg.AccessibleDescription = null;
			this.numericUpDown_PreTrg.AccessibleName = null;
			resources.ApplyResources(this.numericUpDown_PreTrg, "numericUpDown_PreTrg");
			this.numericUpDown_PreTrg.Font = null;
			this.numericUpDown_PreTrg.Maximum = new decimal(new int[] {
			499,
			0,
			0,
			0});
			this.numericUpDown_PreTrg.Name = "numericUpDown_PreTrg";
			this.numericUpDown_PreTrg.ValueChanged += new System.EventHandler(this.numericUpDown_PreTrg_ValueChanged);
			// 
			// trackBar_PreTrg
			// 
			this.trackBar_PreTrg.AccessibleDescription = null;
			this.trackBar_PreTrg.AccessibleName = null;
			resources.ApplyResources(this.trackBar_PreTrg, "trackBar_PreTrg");
			this.trackBar_PreTrg.BackgroundImage = null;
			this.trackBar_PreTrg.Font = null;
			this.trackBar_PreTrg.Maximum = 499;
			this.trackBar_PreTrg.Name = "trackBar_PreTrg";
			this.trackBar_PreTrg.ValueChanged += new System.EventHandler(this.trackBar_PreTrg_ValueChanged);
			// 
			// groupBox_SmpTime
			// 
			this.groupBox_SmpTime.AccessibleDescription = null;
			this.groupBox_SmpTime.AccessibleName = null;
			resources.ApplyResources(this.groupBox_SmpTime, "groupBox_SmpTime");
			this.groupBox_SmpTime.BackgroundImage = null;
			this.groupBox_SmpTime.Controls.Add(this.comboBox_SmpTime2);
			this.groupBox_SmpTime.Controls.Add(this.label_SmpTime2);
			this.groupBox_SmpTime.Controls.Add(this.comboBox_SmpTime1);
			this.groupBox_SmpTime.Controls.Add(this.label_SmpTime1);
			this.groupBox_SmpTime.Font = null;
			this.groupBox_SmpTime.Name = "groupBox_SmpTime";
			this.groupBox_SmpTime.TabStop = false;
			// 
			// comboBox_SmpTime2
			// 
			this.comboBox_SmpTime2.AccessibleDescription = null;
			this.comboBox_SmpTime2.AccessibleName = null;
			resources.ApplyResources(this.comboBox_SmpTime2, "comboBox_SmpTime2");
			this.comboBox_SmpTime2.BackgroundImage = null;
			this.comboBox_SmpTime2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_SmpTime2.Font = null;
			this.comboBox_SmpTime2.FormattingEnabled = true;
			this.comboBox_SmpTime2.Name = "comboBox_SmpTime2";
			this.comboBox_SmpTime2.SelectedIndexChanged += new System.EventHandler(this.comboBox_SmpTime2_SelectedIndexChanged);
			// 
			// label_SmpTime2
			// 
			this.label_SmpTime2.AccessibleDescription = null;
			this.label_SmpTime2.AccessibleName = null;
			resources.ApplyResources(this.label_SmpTime2, "label_SmpTime2");
			this.label_SmpTime2.Font = null;
			this.label_SmpTime2.Name = "label_SmpTime2";
			// 
			// comboBox_SmpTime1
			// 
			this.comboBox_SmpTime1.AccessibleDescription = null;
			this.comboBox_SmpTime1.AccessibleName = null;
			resources.ApplyResources(this.comboBox_SmpTime1, "comboBox_SmpTime1");
			this.comboBox_SmpTime1.BackgroundImage = null;
			this.comboBox_SmpTime1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_SmpTime1.Font = null;
			this.comboBox_SmpTime1.FormattingEnabled = true;
			this.comboBox_SmpTime1.Items.AddRange(new object[] {
			resources.GetString("comboBox_SmpTime1.Items"),
			resources.GetString("comboBox_SmpTime1.Items1"),
			resources.GetString("comboBox_SmpTime1.Items2"),
			resources.GetString("comboBox_SmpTime1.Items3"),
			resources.GetString("comboBox_SmpTime1.Items4"),
			resources.GetString("comboBox_SmpTime1.Items5"),
			resources.GetString("comboBox_SmpTime1.Items6"),
			resources.GetString("comboBox_SmpTime1.Items7"),
			resources.GetString("comboBox_SmpTime1.Items8"),
			resources.GetString("comboBox_SmpTime1.Items9"),
			resources.GetString("comboBox_SmpTime1.Items10")});
			this.comboBox_SmpTime1.Name = "comboBox_SmpTime1";
			this.comboBox_SmpTime1.SelectedIndexChanged += new System.EventHandler(this.comboBox_SmpTime1_SelectedIndexChanged);
			// 
			// label_SmpTime1
			// 
			this.label_SmpTime1.AccessibleDescription = null;
			this.label_SmpTime1.AccessibleName = null;
			resources.ApplyResources(this.label_SmpTime1, "label_SmpTime1");
			this.label_SmpTime1.Font = null;
			this.label_SmpTime1.Name = "label_SmpTime1";
			// 
			// button_Cancel
			// 
			this.button_Cancel.AccessibleDescription = null;
			this.button_Cancel.AccessibleName = null;
			resources.ApplyResources(this.button_Cancel, "button_Cancel");
			this.button_Cancel.BackgroundImage = null;
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_Cancel.Font = null;
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.UseVisualStyleBackColor = true;
			this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
			// 
			// button_OK
			// 
			this.button_OK.AccessibleDescription = null;
			this.button_OK.AccessibleName = null;
			resources.ApplyResources(this.button_OK, "button_OK");
			this.button_OK.BackgroundImage = null;
			this.button_OK.Font = null;
			this.button_OK.Name = "button_OK";
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// button5
			// 
			this.button5.AccessibleDescription = null;
			this.button5.AccessibleName = null;
			resources.ApplyResources(this.button5, "button5");
			this.button5.BackgroundImage = null;
			this.button5.Font = null;
			this.button5.Name = "button5";
			this.button5.UseVisualStyleBackColor = true;
			// 
			// comboBox7
			// 
			this.comboBox7.AccessibleDescription = null;
			this.comboBox7.AccessibleName = null;
			resources.ApplyResources(this.comboBox7, "comboBox7");
			this.comboBox7.BackgroundImage = null;
			this.comboBox7.Font = null;
			this.comboBox7.FormattingEnabled = true;
			this.comboBox7.Name = "comboBox7";
			// 
			// label17
			// 
			this.label17.AccessibleDescription = null;
			this.label17.AccessibleName = null;
			resources.ApplyResources(this.label17, "label17");
			this.label17.Font = null;
			this.label17.Name = "label17";
			// 
			// comboBox8
			// 
			this.comboBox8.AccessibleDescription = null;
			this.comboBox8.AccessibleName = null;
			resources.ApplyResources(this.comboBox8, "comboBox8");
			this.comboBox8.BackgroundImage = null;
			this.comboBox8.Font = null;
			this.comboBox8.FormattingEnabled = true;
			this.comboBox8.Name = "comboBox8";
			// 
			// label18
			// 
			this.label18.AccessibleDescription = null;
			this.label18.AccessibleName = null;
			resources.ApplyResources(this.label18, "label18");
			this.label18.Font = null;
			this.label18.Name = "label18";
			// 
			// label19
			// 
			this.label19.AccessibleDescription = null;
			this.label19.AccessibleName = null;
			resources.ApplyResources(this.label19, "label19");
			this.label19.Font = null;
			this.label19.Name = "label19";
			// 
			// textBox2
			// 
			this.textBox2.AccessibleDescription = null;
			this.textBox2.AccessibleName = null;
			resources.ApplyResources(this.textBox2, "textBox2");
			this.textBox2.BackgroundImage = null;
			this.textBox2.Font = null;
			this.textBox2.Name = "textBox2";
			this.textBox2.ReadOnly = true;
			// 
			// comboBox21
			// 
			this.comboBox21.AccessibleDescription = null;
			this.comboBox21.AccessibleName = null;
			resources.ApplyResources(this.comboBox21, "comboBox21");
			this.comboBox21.BackgroundImage = null;
			this.comboBox21.Font = null;
			this.comboBox21.FormattingEnabled = true;
			this.comboBox21.Name = "comboBox21";
			// 
			// label51
			// 
			this.label51.AccessibleDescription = null;
			this.label51.AccessibleName = null;
			resources.ApplyResources(this.label51, "label51");
			this.label51.Font = null;
			this.label51.Name = "label51";
			// 
			// comboBox25
			// 
			this.comboBox25.AccessibleDescription = null;
			this.comboBox25.AccessibleName = null;
			resources.ApplyResources(this.comboBox25, "comboBox25");
			this.comboBox25.BackgroundImage = null;
			this.comboBox25.Font = null;
			this.comboBox25.FormattingEnabled = true;
			this.comboBox25.Name = "comboBox25";
			// 
			// label60
			// 
			this.label60.AccessibleDescription = null;
			this.label60.AccessibleName = null;
			resources.ApplyResources(this.label60, "label60");
			this.label60.Font = null;
			this.label60.Name = "label60";
			// 
			// comboBox29
			// 
			this.comboBox29.AccessibleDescription = null;
			this.comboBox29.AccessibleName = null;
			resources.ApplyResources(this.comboBox29, "comboBox29");
			this.comboBox29.BackgroundImage = null;
			this.comboBox29.Font = null;
			this.comboBox29.FormattingEnabled = true;
			this.comboBox29.Name = "comboBox29";
			// 
			// label69
			// 
			this.label69.AccessibleDescription = null;
			this.label69.AccessibleName = null;
			resources.ApplyResources(this.label69, "label69");
			this.label69.Font = null;
			this.label69.Name = "label69";
			// 
			// comboBox33
			// 
			this.comboBox33.AccessibleDescription = null;
			this.comboBox33.AccessibleName = null;
			resources.ApplyResources(this.comboBox33, "comboBox33");
			this.comboBox33.BackgroundImage = null;
			this.comboBox33.Font = null;
			this.comboBox33.FormattingEnabled = true;
			this.comboBox33.Name = "comboBox33";
			// 
			// label78
			// 
			this.label78.AccessibleDescription = null;
			this.label78.AccessibleName = null;
			resources.ApplyResources(this.label78, "label78");
			this.label78.Font = null;
			this.label78.Name = "label78";
			// 
			// Dialog_WaveDetailsSetting
			// 
			this.AcceptButton = this.button_OK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.button_Cancel;
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.tabControl1);
			this.Font = null;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Dialog_WaveDetailsSetting";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Dialog_WaveDetailsSetting_FormClosed);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.groupBox_TargetInv.ResumeLayout(false);
			this.groupBox_TargetInv.PerformLayout();
			this.groupBox_SelectCh.ResumeLayout(false);
			this.groupBox_Analogue.ResumeLayout(false);
			this.groupBox_Analogue.PerformLayout();
			this.groupBox_Digital.ResumeLayout(false);
			this.groupBox_Digital.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabControl_Analog.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.tabControl_Digital.ResumeLayout(false);
			this.tabPage_AnaConfirm.ResumeLayout(false);
			this.tabPage_AnaConfirm.PerformLayout();
			this.tabPage_DigiConfirm.ResumeLayout(false);
			this.tabPage_DigiConfirm.PerformLayout();
			this.tabPage11.ResumeLayout(false);
			this.groupBox_SaveSize.ResumeLayout(false);
			this.groupBox_SaveSize.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FileAllSize)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_File1Size)).EndInit();
			this.groupBox_TrgDetect.ResumeLayout(false);
			this.groupBox_TrgDetect.PerformLayout();
			this.groupBox_SpecialCommand.ResumeLayout(false);
			this.groupBox_SpecialCommand.PerformLayout();
			this.groupBox_AutoSave.ResumeLayout(false);
			this.groupBox_AutoSave.PerformLayout();
			this.groupBox_AutoTrace.ResumeLayout(false);
			this.groupBox_AutoTrace.PerformLayout();
			this.groupBox_TrgPos.ResumeLayout(false);
			this.groupBox_TrgPos.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown_PreTrg)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.trackBar_PreTrg)).EndInit();
			this.groupBox_SmpTime.ResumeLayout(false);
			this.groupBox_SmpTime.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
