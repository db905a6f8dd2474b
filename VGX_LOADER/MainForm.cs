/*
 * Main MDI window of the loader. It picks the UI culture from saved settings and builds the menus
 * and toolbar. It then opens child windows (function-code editors, trace viewers, drive monitor,
 * block-diagram monitors, easy menu) from menus, toolbar buttons, command-line arguments,
 * drag-drop and the recent-file list. Each child gets an Activated handler that sets which menu
 * items and buttons are enabled or visible. A background thread polls the checked connections one
 * per pass and writes currentConnect and per-ID alarm and processing flags. Two one-second UI
 * timers read those flags into status labels. Code that talks to an inverter first calls
 * StopConnectionCheck, which makes the poller skip its device call, and calls StartConnectionCheck
 * afterwards.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Globalization;
using System.Threading;
using System.Collections.Generic;
using Microsoft.Win32;

//共通ライブラリ
using VGX_Dialog;

// ボタンなどのメソッド
using VGX_LOADER.FormSource.ConnectionForm;
using VGX_LOADER.FormSource.MainForm.SettingFile;
using VGX_LOADER.FormSource.DriveMonitor;
using VGX_LOADER.FormSource.EasyMenuForm;

namespace VGX_LOADER
{
    /// <summary>
    /// Besides the menus and toolbar, the form owns the page and printer settings that every
    /// child's Print and PrintPreview receive. It also exposes TSB_* properties that children use
    /// to toggle toolbar buttons.
    /// </summary>
    public class MainForm : Form
    {
        //接続最大数
        const int LIM_LOADER_CONNECTION_MAX_NUM = 32;

        //オンライン状態
        const int ONL_INV_STATE_UNKNOWN = 0;
        /// <summary>
        /// State codes compared with ConnectViewDataLine.nState. Of these, only
        /// ONL_INV_STATE_ONLINE is tested here, in timerOnline_Tick, to decide whether to add the
        /// "processing" suffix.
        /// </summary>
        const int ONL_INV_STATE_ERROR = 1;
        const int ONL_INV_STATE_ONLINE = 2;
        const int ONL_INV_STATE_ONLINE_P = 3;

        // アラームビットマスク
        const int LCC_INV_STATUS_ALARM = 1;
        /// <summary>
        /// Bit flags tested against the status byte that the connection check fills in. The polling
        /// thread tests only the alarm bit (1) and the processing bit (4).
        /// </summary>
        const int LCC_INV_STATUS_DRIVING = 2;
        const int LCC_INV_STATUS_PROCESSING = 4;
        const int LCC_INV_STATUS_DRIVE_OPERATION=8;
        const int LCC_INV_STATUS_SPEED_SETTING = 16;
        const int LCC_INV_STATUS_COMM_ERR = 224;

        //継続処理中警告メッセージ
		private const string ILM_RT_CONTINUANCE_PROCESSING = "他機能がインバータと通信している可能性があります。\nこの状態でモニタを開始すると、データの取りこぼしが発生します。\nモニタを開始しますか？";

		//機種コード
		public const int X_INV_KISYU_VG1 = 6;
		/// <summary>
		/// GetVGXModeValue compares the active window's model code with X_INV_KISYU_VG1 (6). Only
		/// for that model does it read the mode function code.
		/// </summary>
		public const int X_INV_KISYU_VG7 = 7;

		//OSシャットダウン要求メッセージ
		private const int WM_QUERYENDSESSION = 0x0011;

		/// <summary>
		/// Runs GetConnectCheck_SubThread. It is started in ConnectCheckTimerInit and stopped by
		/// Interrupt plus Join in either FormClosed or Dispose. Whichever runs first sets it to
		/// null, so the other skips it.
		/// </summary>
		private Thread threadConnectionCheck;
		/// <summary>
		/// Source of the connection table. The poller re-reads it on every pass. It is created in
		/// ConnectCheckTimerInit before the thread starts, so the thread never sees it null.
		/// </summary>
		private ConnectionApi connectData;
		/// <summary>
		/// Round-robin cursor into the list of checked connection lines. Only the polling thread
		/// reads or writes it.
		/// </summary>
		private int m_nInvIndex;
		/// <summary>
		/// Connection line the poller picked last. It is written on the polling thread and read by
		/// both timers, which copy it into a local first so one tick works on one consistent value.
		/// </summary>
		private ConnectViewDataLine currentConnect;
		/// <summary>
		/// When true, the poller skips its device call for that pass. It is only set and cleared
		/// under m_cComLock, by StopConnectionCheck and StartConnectionCheck.
		/// </summary>
		private bool isLockedConnectionCheck;
		/// <summary>
		/// Counter behind the default "FunctionN" window names. It starts at 1 in the constructor
		/// and goes up each time a name is taken, even when the window then fails to open.
		/// </summary>
		private int funcWindowCount;
		private Bitmap Toolbar_bmp;
		/// <summary>
		/// Splash dialog. showOpeningDialog creates it at most once.
		/// </summary>
		private Dialog_Opening opForm;
		/// <summary>
		/// Launch mode passed by the caller. A negative value hides the drive-monitor entries and
		/// leaves the real-time and historical trace entries out of several menu updates. GetMode
		/// returns it, and the about box picks its title line from it.
		/// </summary>
		private int mode;
		/// <summary>
		/// Handed to the constructor of every FuncCodeForm created here. Code outside this form
		/// reads and writes it through SetGetMain_stateSecretDecode.
		/// </summary>
		private FuncCodeForm.SECRET_DECODE_STATE Main_stateSecretDecode;
		/// <summary>
		/// Set by WndProc when Windows asks whether the session may end. Only the
		/// IsOsShutdownRequest setter clears it again.
		/// </summary>
		private bool m_bOsShutdownRequest;
		/// <summary>
		/// nType and dataComm are reloaded from DLL_API whenever a dialog must know if a touch
		/// panel is connected (IsTPConnect). Nothing else here keeps them current.
		/// </summary>
		private int nType;
		private CommunicationViewData dataComm;
		private CommunicationAPI DLL_API;

		/// <summary>
		/// Serializes the poller's device call against StopConnectionCheck and
		/// StartConnectionCheck. Once Stop returns, no check is in flight and none starts until
		/// Start. The close path also takes it while stopping the timers.
		/// </summary>
		private object m_cComLock = new object();
		/// <summary>
		/// Alarm and processing flags keyed by connection ID. The poller writes them and both
		/// timers read them, and every access locks the dictionary itself.
		/// </summary>
		private Dictionary<int, ConnectionStatus> additionalInfo = new Dictionary<int, ConnectionStatus>();
		/// <summary>
		/// Used only in the constructor, to switch its settings file to the chosen display
		/// language.
		/// </summary>
		private WrapFuncCodeCollection funcCodeCollection = new WrapFuncCodeCollection();
		/// <summary>
		/// Shared by all children's Print and PrintPreview calls. The page-setup dialog replaces
		/// both objects when the user confirms it.
		/// </summary>
		private System.Drawing.Printing.PageSettings _pageSettings = new System.Drawing.Printing.PageSettings();
		private System.Drawing.Printing.PrinterSettings _printerSettings = new System.Drawing.Printing.PrinterSettings();
		/// <summary>
		/// The constructor assigns these 50-unit margins to _pageSettings, and the page-setup
		/// dialog uses them as its minimum margins.
		/// </summary>
		private System.Drawing.Printing.Margins _minMargins = new System.Drawing.Printing.Margins(50, 50, 50, 50);

		/// <summary>
		/// Designer container. It owns the tooltip and both timers, and Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStrip ToolStrip;
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator2;
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator5;
		private System.Windows.Forms.ToolStripMenuItem PageSetup_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem File_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem New_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Open_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Save_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem SaveAs_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Print_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem PrintPreview_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Exit_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem View_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ToolBar_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem StatusBar_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Window_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem CasCadeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem TileVertical_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem ArrangeIcons_ToolStripMenuItem;
		private System.Windows.Forms.ToolTip ToolTip;
		private System.Windows.Forms.ToolStripMenuItem Menu_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem EasyMenu_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem SetUp_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem CommSet_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator9;
		private System.Windows.Forms.ToolStripButton New_ToolStripButton;
		private System.Windows.Forms.ToolStripMenuItem TileHorizontal_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Help_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Search_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator8;
		private System.Windows.Forms.ToolStripMenuItem About_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Trace_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem RealTime_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Historical_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem MultiMonitor_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem DrivingMonitor_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem FuncCodeSet_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem TrialRun_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator6;
		private System.Windows.Forms.ToolStripMenuItem Option_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem ConnSearch_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator10;
		private System.Windows.Forms.ToolStripMenuItem Language_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Japanese_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem English_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator11;
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator12;
		private System.Windows.Forms.ToolStripMenuItem Close_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator14;
		private System.Windows.Forms.ToolStripMenuItem LatestFile_ToolStripMenuItem;
		private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
		private System.Windows.Forms.ToolStripMenuItem Main_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Edit_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Returns_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem InitialValue_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Retrieval_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem NewWindowToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton Open_ToolStripButton;
		private System.Windows.Forms.ToolStripButton Save_ToolStripButton;
		private System.Windows.Forms.ToolStripButton Exit_ToolStripButton;
		private System.Windows.Forms.ToolStripButton EasyMenu_ToolStripButton;
		private System.Windows.Forms.ToolStripButton Copy_ToolStripButton;
		private System.Windows.Forms.ToolStripButton Putting_ToolStripButton;
		private System.Windows.Forms.ToolStripButton ConnectedCheck_ToolStripButton;
		private System.Windows.Forms.ToolStripButton ConnectedRetrieval_ToolStripButton;
		private System.Windows.Forms.ToolStripButton ConnectSet_ToolStripButton;
		private System.Windows.Forms.ToolStripButton Version_ToolStripButton;
		private System.Windows.Forms.ToolStripButton FuncCodeRetrieval_ToolStripButton;
		private System.Windows.Forms.ToolStripButton FuncCode_ToolStripButton;
		private System.Windows.Forms.ToolStripButton RealTime_ToolStripButton;
		private System.Windows.Forms.ToolStripButton Historical_ToolStripButton;
		private System.Windows.Forms.ToolStripButton MultiMonitor_ToolStripButton;
		private System.Windows.Forms.ToolStripButton OprMonitor_ToolStripButton;
		private System.Windows.Forms.ToolStripButton TestOpr_ToolStripButton;
		private System.Windows.Forms.ToolStripButton ComSet_ToolStripButton;
		private System.Windows.Forms.ToolStripSeparator ToolStripSeparator4;
		private System.Windows.Forms.ToolStripButton Print_ToolStripButton;
		private System.Windows.Forms.ToolStripButton PrintPreview_ToolStripButton;
		private System.Windows.Forms.ToolStripButton Cutout_ToolStripButton;
		private System.Windows.Forms.StatusStrip statusStrip;
		/// <summary>
		/// Shows the AccessibleDescription of whichever menu or toolbar item is under the mouse,
		/// and is cleared when the mouse leaves or the menu closes.
		/// </summary>
		private System.Windows.Forms.ToolStripStatusLabel label_info;
		/// <summary>
		/// label_OnlineStatus and label_AlarmStatus are direct form controls, not items of
		/// statusStrip. That is why the status-bar toggle hides them separately.
		/// </summary>
		private System.Windows.Forms.Label label_OnlineStatus;
		private System.Windows.Forms.Label label_AlarmStatus;
		private System.Windows.Forms.ToolStripMenuItem LatestFile1_toolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem LatestFile2_toolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem LatestFile4_toolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem LatestFile3_toolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem LatestFile5_toolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem LatestFile6_toolStripMenuItem;
		/// <summary>
		/// Public so other code can reach it. Both the button and the menu item use CheckOnClick,
		/// and each click handler mirrors a successful open into the other control.
		/// </summary>
		public System.Windows.Forms.ToolStripButton FuncCodeInfo_ToolStripButton;
		public System.Windows.Forms.ToolStripMenuItem FuncCodeInfo_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem MenuConnect_toolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem Export_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem FuncCodeFont_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton TraceBack_ToolStripButton;
		private System.Windows.Forms.ToolStripMenuItem TraceBack_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem FuncSafe_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem DateTime_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem FuncCodeModeChange_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem VGXMode_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem VG5Mode_ToolStripMenuItem;
		/// <summary>
		/// Both timers tick every 1000 ms. timerAlarm makes the alarm text blink, and timerOnline
		/// refreshes the connection text.
		/// </summary>
		private System.Windows.Forms.Timer timerAlarm;
		private System.Windows.Forms.Timer timerOnline;
		/// <summary>
		/// Menu entry wired to the traceback trace handler. The function-code and traceback
		/// activation handlers set it invisible.
		/// </summary>
		private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem BlockDiagramMonitor_ToolStripMenuItem;
		private System.Windows.Forms.ToolStripButton BlockDiagram_ToolStripButton;

        /// <summary>
        /// コンストラクタ
        /// </summary>
		public MainForm(string[] args,int pmode)
		{     
            // Stored before InitializeComponent and the menu setup, because
            // ChangeMenu_NoActiveForm and the other menu handlers read it.
            mode = pmode;
            Icon = VGX_LOADER.Properties.Resources.idr_main;

            string strSelectedLanguage = "";
            int nSelectUSorJP = 0;// 0==JP  1==EN
			// Language is overwritten from SelectLanguage at every start. The Language menu writes
			// only SelectLanguage, so a new choice takes effect at the next launch.
			MainSetting.Default.Language = MainSetting.Default.SelectLanguage;
			// Maps the setting to a culture name and an index. "ja" gives ja-JP and 0, "us" gives
			// en and 1. Any other value, for example "fr", gives en and 1 and also stores "en"
			// back into Language.
			switch(MainSetting.Default.Language){
				case "ja":
 					strSelectedLanguage="ja-JP";
					nSelectUSorJP = 0;
					break;
				case "us":
					strSelectedLanguage="en";
					nSelectUSorJP = 1;
					break;
				default:
					strSelectedLanguage="en";
					MainSetting.Default.Language = "en";
					nSelectUSorJP = 1;
					break;
			}
			// Set before InitializeComponent so that the resource lookups in it load strings and
			// layout for this culture.
			System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo(strSelectedLanguage, true);

 			InitializeComponent();

            // A negative launch mode hides the drive-monitor menu item and its toolbar button for
            // the whole session. Nothing below shows them again.
            if (mode < 0)
            {
                DrivingMonitor_ToolStripMenuItem.Visible = false;
                OprMonitor_ToolStripButton.Visible = false;
            }

            // 表示言語に応じた設定ファイルへ切り替える
            funcCodeCollection.IniFileSwitchTargetCountry(strSelectedLanguage, nSelectUSorJP);

			//表示言語変更メニュー確定依頼
			
			switch(MainSetting.Default.Language){
				// The first switch rewrote unknown values to "en", so such values reach the
				// default case here and neither language item is checked.
				case "ja":
					Japanese_ToolStripMenuItem.Checked = true;
					break;
				case "us":
					English_ToolStripMenuItem.Checked = true;
					break;
				default:
					strSelectedLanguage="ja-JP";
					break;
			}

			// Default function-code window names start at "Function1".
			funcWindowCount = 1;

			// ツールバー画像の読込
			Toolbar_bmp = VGX_LOADER.Properties.Resources.Toolbar;
			// Silver pixels in the toolbar bitmap become transparent.
			Toolbar_bmp.MakeTransparent(Color.Silver);

			//アクティブウィンドウがFuncCodeFormに変更される前にメニューを切り替えておく
			ChangeMenu_NoActiveForm();

			//メニューとツールバーのマウスイベント初期化
			MainMenuEventInit();
			// Both init calls walk the item trees recursively and hook each item's MouseEnter and
			// MouseLeave to the status-label handlers. Items added later would not get them.
			ToolBarEventInit();

			//イベントリスナ登録
			// フォームを閉じる直前に発生
			FormClosing += new FormClosingEventHandler(MainForm_FormClosing);

			// フォームを表示する直前に発生
			Load += new EventHandler(MainForm_Load);

			// 最近使用したファイル読込み表示
			LatestFileInit();

			//通信ダイアログのAPI動的読込
			DLL_API = new CommunicationAPI();

			//接続情報からオプションごとの機能有効無効を行う
			GetConnectInfo();

			// 簡単メニューを起動
			if (!EasyMenuFormSettings.Default.EasyMenu_Flg)
			{
				// The easy menu opens at start-up unless EasyMenu_Flg is set.
				EasyMenuForm_Making();
			}

			//印刷プレビューの左右余白を狭くします
			_pageSettings.Margins = _minMargins;

			// 登録、抹消情報表示ダイアログパスを LoaderLib に登録
			if(API.Loader_Com_InitializeConnectInfo() != 0)
			{
				// A nonzero result from the connect-info registration only shows a warning.
				// Start-up continues.
				Common.dispError(Properties.Resources.WarnMsg_FileOpen);
			}

			//Warning : SettingsPropaty が getInfoSetting() 後(タイマ稼働中)に読込ませること(固まる)
			ConnectCheckTimerInit();

			// ドロップされたファイルをオープンする
			if (args != null && args.Length > 0)
			{
				// Each command-line path goes through the same FileOpen used for drag-drop. Its
				// result is ignored because FileOpen shows its own warnings.
				foreach (string filepath in args)
				{
					FileOpen(filepath);
				}
			}
        }

		//起動画面を表示する
		public void showOpeningDialog() {
			// Creates and shows the splash once. Later calls do nothing while opForm is set.
			if (opForm == null) {
				opForm = new Dialog_Opening();
				opForm.Show();
			}
		}

		//前回終了時のウィンドウサイズ・位置を復元する
		private void MainForm_Load(object sender, System.EventArgs e)
		{
			//最前面表示を解除する
			this.TopMost = false;

			// Restores the saved size first. If the window was maximized it applies the saved
			// point and maximizes. Otherwise it uses the saved point unless either coordinate is
			// negative, in which case it centres on the primary screen.
			int DesBaseLeft = 0;//保存する座標（デフォは前回）
			int DesBaseTop = 0;//保存する座標（デフォは前回）
			bool isErrPos = false;
			
			// ウィンドウサイズ変更（前回終了時）
			this.Size = WindowSize.Default.MainForm_size;

			//以下２パターンからウィンドウ初期化方法決定
			//(1)前回終了時のCLOSE時が最大化状態だった場合
			//(2)前回終了時のCLOSE時が最大化状態ではなかった場合
			
            if (WindowSize.Default.WindowState == true)
            {
                // In this branch the saved position is applied without the negative-coordinate
                // check that the normal branch makes.
                Location = WindowSize.Default.MainForm_StatePos;
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
            	//前回終了時の位置が負の場合は、画面中央に配置する。
            	
				// X
				if(0 <= WindowSize.Default.MainForm_StatePos.X)
				{
					Point pt = WindowSize.Default.MainForm_StatePos;
					DesBaseLeft = pt.X;
				}
				else
				{
					// A negative X or Y marks the saved point as unusable. Both coordinates are
					// checked, and either one alone is enough to trigger centring.
					isErrPos = true;
				}
				
				// Y
				if (0<= WindowSize.Default.MainForm_StatePos.Y)
				{
					DesBaseTop = WindowSize.Default.MainForm_StatePos.Y;
				}
				else{
					isErrPos = true;
				}

				// X / Y で１つでも負なら初期化する
				if (isErrPos == true)
				{
					// Centring uses the primary screen's working area, whatever screen the window
					// was on before.
					Rectangle WA = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea;  
					int cx = WA.Width;  
					int cy = Screen.PrimaryScreen.WorkingArea.Height;  
					// For example, a 1920×1040 working area and an 800×600 window give Left
					// (1920-800)/2 = 560 and Top (1040-600)/2 = 220.
					this.Left = (cx - this.Width) / 2;  
					this.Top = (cy - this.Height) / 2; 
				}
				else
				{
                	// ウィンドウ位置変更（前回終了時）
                	Location = new Point(DesBaseLeft, DesBaseTop);
				}
                
			}
		}

        /// <summary>
        /// OSシャットダウン要求を取得する
        /// </summary>
        public bool IsOsShutdownRequest
        {
            // True once a session-end query has arrived, so other code can tell an OS shutdown
            // apart from a user close.
            get { return m_bOsShutdownRequest; }
            set { m_bOsShutdownRequest = value; }
        }

        /// <summary>
        /// 受信したウィンドウメッセージの取捨選択と加工
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // Only records the shutdown query. The message still goes to base.WndProc, so default
            // handling is unchanged.
            int nMsg = m.Msg;
            switch (nMsg)
            {
                case WM_QUERYENDSESSION:
                    m_bOsShutdownRequest = true;    // OSシャットダウン要求
                    break;
            }
            base.WndProc(ref m);
        }

		/// <summary>
		/// FrenicLoaderの閉じる処理
		/// </summary>
		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// ウィンドウ状態保存
			switch (this.WindowState)
			{
				// In the normal state, size, desktop location and a false maximized flag are
				// stored.
				case FormWindowState.Normal:
					WindowSize.Default.MainForm_size = Size;
					WindowSize.Default.MainForm_StatePos = DesktopLocation;
					WindowSize.Default.WindowState = false;
					break;
				// In the minimized state, only the flag is reset to false. Size and position keep
				// their values from the last normal close, so the next start comes up as a normal
				// window there.
				case FormWindowState.Minimized:
					//最小化のまま落とさない.
					WindowSize.Default.WindowState = false;
					break;
				// In the maximized state, only the flag is stored. The normal size and position
				// from an earlier close stay as they were.
				case FormWindowState.Maximized:
					WindowSize.Default.WindowState = true;
					break;
			}

            // クローズイベント
            switch (e.CloseReason)
            {
                // For the listed close reasons, both the main settings and the window geometry
                // recorded above are saved.
                case CloseReason.ApplicationExitCall:           // アプリケーションが Application.Exit メソッドを呼びだしています。
                case CloseReason.TaskManagerClosing:            // タスクマネージャがシャットダウンしています。
                case CloseReason.UserClosing:                   // ユーザーが、フォームの右上にある [閉じる] ボタン、コントロール ボックスの [閉じる] を選択したか、Alt キーと F4 キーを使用しています。
                case CloseReason.WindowsShutDown:               // オペレーティング システムがシャットダウンしています。
                case CloseReason.None:                          // 原因不明のアプリケーション終了
                    MainSetting.Default.Save();             //タイマーストップ用 保存
                    WindowSize.Default.Save();              //ウインドウ情報 保存
                    break;
                // For any other reason, only the main settings are saved. The geometry just
                // recorded stays in memory and is not persisted.
                default:
                    MainSetting.Default.Save();                     //タイマーストップ用 保存
                    break;
            }

			// If an earlier handler cancelled the close, the block-diagram monitors keep running.
			if (e.Cancel == false)
			{
				BlockDiagramGlobal.stopAllMonitor();
			}
		}

		//ステータス表示切替
		public void DispInformationToStatusLabelAtMouseEnterMenu(object sender, System.EventArgs e)
		{
			// Shared by every hooked menu and toolbar item. The sender is always the ToolStripItem
			// that raised MouseEnter.
			label_info.Text = ((ToolStripItem)sender).AccessibleDescription;
		}

		public void ClearInformationToStatusLabelAtMouseLeaveMenu(object sender, System.EventArgs e)
		{
			// Clears the status text when the mouse leaves an item or the main menu deactivates.
			label_info.Text = "";
		}

		//ツールバーのマウスイベント初期化
		private void ToolBarEventInit()
		{
			// Hooks hover help for every toolbar item.
			AddMouseEvent(ToolStrip.Items);
		}

		//メインメニューのマウスイベント初期化
		private void MainMenuEventInit()
		{
			// MenuDeactivate also clears the text, because closing a menu with the keyboard or a
			// click elsewhere may raise no MouseLeave.
			menuStrip.MenuDeactivate += new EventHandler(ClearInformationToStatusLabelAtMouseLeaveMenu);
			AddMouseEvent(menuStrip.Items);
		}

		//項目とその子項目にステータス表示イベントを登録する
		private void AddMouseEvent(ToolStripItemCollection items)
		{
			// Recurses through drop-down items to any depth. Separators are hooked too, and they
			// show their own description, normally empty.
			foreach (ToolStripItem item in items)
			{
				item.MouseEnter += new EventHandler(DispInformationToStatusLabelAtMouseEnterMenu);
				item.MouseLeave += new EventHandler(ClearInformationToStatusLabelAtMouseLeaveMenu);
				// Only drop-down items have children, so leaf buttons end the recursion.
				if (item is ToolStripDropDownItem)
				{
					AddMouseEvent(((ToolStripDropDownItem)item).DropDownItems);
				}
			}
		}

		//接続確認タイマーとスレッドの起動
		private void ConnectCheckTimerInit()
		{
			// Created before the thread, which calls connectData.getData on its first pass.
			connectData = new ConnectionApi();
			ConnectedCheck_ToolStripButton.Checked = getCheck();

			// The toolbar toggle is first set from the library's stored connect-check flag. Then
			// both one-second timers start reading the state the poller will write.
			timerOnline.Interval = 1000;
			timerOnline.Start();
			timerAlarm.Start();

			// The thread is built here but only started after its UI culture is set below.
			threadConnectionCheck = new Thread(new ThreadStart(GetConnectCheck_SubThread));

			// Repeats the constructor's language mapping, so resource strings formatted on the
			// polling thread, such as the alarm warning, use the same language as the UI.
			string strSelectedLanguage = "";
			MainSetting.Default.Language = MainSetting.Default.SelectLanguage;
			switch (MainSetting.Default.Language)
			{
				case "ja":
					strSelectedLanguage = "ja-JP";
					break;
				case "us":
					strSelectedLanguage = "en";
					break;
				default:
					strSelectedLanguage = "en";
					MainSetting.Default.Language = "en";
					break;
			}
			// A new thread does not take this form's UI culture, so it is set explicitly before
			// Start.
			threadConnectionCheck.CurrentUICulture = new CultureInfo(strSelectedLanguage, true);
			// After this point the poller runs until FormClosed or Dispose interrupts it.
			threadConnectionCheck.Start();
		}

		//新規作成
		private void New_ToolStripButton_Click(object sender, System.EventArgs e)
		{
			// Same guard as the other creators. Any RealTimeTraceForm with a running trace aborts
			// the command. Function-code windows are counted by full type name.
			int nFuncCodeFormCount = 0;
			foreach (Form ch in this.MdiChildren)
			{
				//トレース起動中は帰る
				if (ch.GetType().FullName == "VGX_LOADER.RealTimeTraceForm")
				{
					RealTimeTraceForm RealTimeTrace = (RealTimeTraceForm)ch;
					if (RealTimeTrace.GetTraceRunning() == true)
					{
						Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
						return ;
					}
				}
				//ファンクションコードフォーム数のカウント
				if (ch.GetType().FullName == "VGX_LOADER.FuncCodeForm")
				{
					nFuncCodeFormCount = nFuncCodeFormCount + 1;
				}
			}

			// With five or more function-code windows already open, the new one is refused. Four
			// open still allows a fifth.
			if (nFuncCodeFormCount > 4)
			{
				Common.dispWarning(Properties.Resources.WarnMsg_FunccodeOpenDialog);
				return ;
			}

			try
			{
				// Only checks that the connected-inverter list can be fetched. The list itself is
				// discarded, and an exception means there is no target to work with.
				API.GetConnectionInverterList();
			}
			catch
			{
				Common.dispWarning(Properties.Resources.WarnMsg_TargetInverterNotFound);
				return ;
			}

			// Initialization dialog, given combo type 0. If InitDialog returns false, its data
			// could not be loaded, so a file-not-found warning is shown and nothing opens.
			Dialog_Initialization myFormIni = new Dialog_Initialization();
			myFormIni.StartPosition = FormStartPosition.CenterParent;
			myFormIni.AddComboBox_Type(0);
			if (myFormIni.InitDialog() == false)
			{
				Common.dispWarning(Properties.Resources.WarnMsg_FileNotFound);
				myFormIni.Dispose();
				return ;
			}

			// Cancel, or OK with an empty path, creates nothing. The dialog is disposed below
			// either way.
			if (myFormIni.ShowDialog() == DialogResult.OK && myFormIni.FilePath != "")
			{
				// ウィンドウを生成.インスタンスはMDIChild[]に
				FuncCodeForm NewMDIChild = new FuncCodeForm(Main_stateSecretDecode);
				NewMDIChild.Activated += new EventHandler(ChangeMenu_FuncCodeFormActive);

				// Model, initial-value set, inverter capacity, voltage and capacity come from the
				// dialog's selected indices. No inverter is chosen on this path, so the connection
				// index is 0.
				NewMDIChild.NKisyu = myFormIni.InvTypeIndex;
				NewMDIChild.NInitSetVal = myFormIni.SelectTikiIndex;
				NewMDIChild.NINVCapa = myFormIni.InvCapaIndex;	// 選んだINV容量を渡す（_Making_Inv と同じ）
				NewMDIChild.NVolt = myFormIni.VoltageIndex;
				NewMDIChild.NCapa = myFormIni.CapacityIndex;
				NewMDIChild.NAmpNo = 0;
				NewMDIChild.SaveFilePath = "";
				// The counter goes up before InitForm runs. A failed open still uses up a number.
				NewMDIChild.FormName = "Function" + funcWindowCount;
				funcWindowCount++;

				// The display file name is the last segment after splitting on both slash kinds,
				// so "C:\d/x.fnc" gives "x.fnc".
				string[] treeName = myFormIni.FilePath.Split('\\', '/');
				NewMDIChild.FileName = treeName[treeName.Length - 1];
				NewMDIChild.FIT_Label_SaveFileData = "";
				NewMDIChild.FileNamePath = myFormIni.FilePath;
				NewMDIChild.NAmpNo = 0;

				// InitForm codes: 0 shows the window and sets IsSaveFile, which the save handlers
				// clear after saving. Code 3 means file not found. Every other code is an illegal
				// file. A failed child is disposed.
				switch (NewMDIChild.InitForm((int)USER_FILE_INIT_TABLE_NO.CHANGE_FORM))
				{
					case 0:
						NewMDIChild.IsSaveFile = true;
						NewMDIChild.MdiParent = this;
						NewMDIChild.Show();
						break;
					case 1:
						Common.dispWarning(Properties.Resources.WarnMsg_IllegalFile);
						NewMDIChild.Dispose();
						break;
					case 3:
						Common.dispWarning(Properties.Resources.WarnMsg_FileNotFound);
						NewMDIChild.Dispose();
						break;
					default:
						Common.dispWarning(Properties.Resources.WarnMsg_IllegalFile);
						NewMDIChild.Dispose();
						break;
				}
			}
			// Disposed on every path that got past InitDialog.
			myFormIni.Dispose();
		}

		//ファイルを開く
		private void Open_ToolStripButton_Click(object sender, System.EventArgs e)
		{
			// Same trace and count guard as the other creators, applied before the file dialog
			// opens.
			int nFuncCodeFormCount = 0;
			foreach (Form ch in this.MdiChildren)
			{
				//トレース起動中は帰る
				if (ch.GetType().FullName == "VGX_LOADER.RealTimeTraceForm")
				{
					RealTimeTraceForm RealTimeTrace = (RealTimeTraceForm)ch;
					if (RealTimeTrace.GetTraceRunning() == true)
					{
						Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
						return ;
					}
				}
				//ファンクションコードフォーム数のカウント
				if (ch.GetType().FullName == "VGX_LOADER.FuncCodeForm")
				{
					nFuncCodeFormCount = nFuncCodeFormCount + 1;
				}
			}

			if (nFuncCodeFormCount > 4)
			{
				Common.dispWarning(Properties.Resources.WarnMsg_FunccodeOpenDialog);
				return ;
			}

			OpenFileDialog myDialogFile = new OpenFileDialog();
			// Start folder: the personal folder if OpenDirectory is null, SaveDirectory if it is
			// empty, otherwise the folder opened last.
			if( MainSetting.Default.OpenDirectory != null){
				// 開いたフォルダがまだなければ、Windows のダイアログと同じく最後に使ったフォルダ (保存先) から始める
				myDialogFile.InitialDirectory = MainSetting.Default.OpenDirectory != "" ? MainSetting.Default.OpenDirectory : MainSetting.Default.SaveDirectory;
			}else{
				myDialogFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			}

			bool isChildSet = false;
			myDialogFile.Filter = Properties.Resources.OpenDlg_Filter_All_Loader_Files;
			// Cancelling the dialog returns quietly, without a warning.
			if (myDialogFile.ShowDialog(this) != DialogResult.OK)
			{
				myDialogFile.Dispose();
				return ;
			}

			// The type comes from the text after the last dot, lower-cased. "a.b.FN1" gives "fn1".
			// A name with no dot yields the whole path, which matches no case.
			string[] tree = myDialogFile.FileName.Split('.');
			switch (tree[tree.Length - 1].ToLower())
			{
				//ファンクションコードファイル
				case "fn1":
				case "fnc":
					if (nFuncCodeFormCount > 4)
					{
						Common.dispWarning(Properties.Resources.WarnMsg_FunccodeOpenDialog);
						return ;
					}
					isChildSet = FuncCodeForm_Making_Inv_OpenFile(myDialogFile.FileName);
					break;
				//トレースファイル
				case "rt1":
				case "ht1":
				case "tb1":
				case "csv":
					// Trace-type extensions are checked by file content, in the order real-time,
					// historical, traceback. The first match picks the trace mode. A file that
					// matches none is opened as a function-code file.
					if (RealTimeTraceFileParser.EqualTraceFile(myDialogFile.FileName, TraceMode.RealTime))
					{
						isChildSet = RealTimeTraceForm_Making(myDialogFile.FileName, RealTimeTraceForm.TRACE_MODE.RTM);
					}
					else if (RealTimeTraceFileParser.EqualTraceFile(myDialogFile.FileName, TraceMode.Historical))
					{
						isChildSet = RealTimeTraceForm_Making(myDialogFile.FileName, RealTimeTraceForm.TRACE_MODE.HIM);
					}
					else if (RealTimeTraceFileParser.EqualTraceFile(myDialogFile.FileName, TraceMode.TraceBack))
					{
						isChildSet = RealTimeTraceForm_Making(myDialogFile.FileName, RealTimeTraceForm.TRACE_MODE.TBM);
					}
					else
					{
						if (nFuncCodeFormCount > 4)
						{
							Common.dispWarning(Properties.Resources.WarnMsg_FunccodeOpenDialog);
							return ;
						}
						isChildSet = FuncCodeForm_Making_Inv_OpenFile(myDialogFile.FileName);
					}
					break;
				//ブロック線図監視ファイル
				case "xml":
					// Block-diagram monitor settings are stored as XML.
					isChildSet = BlockDiagramForm_Making(myDialogFile.FileName);
					break;
				default:
					break;
			}

			// Any failure, including an unknown extension, ends here with a general warning. The
			// creator may already have shown its own, more specific message.
			if (!isChildSet)
			{
				myDialogFile.Dispose();
				Common.dispWarning(Properties.Resources.WarnMsg_FileOpen);
				return ;
			}

			// 開いたフォルダを記憶
			int count = 0;
			// On success only, the folder is rebuilt from every path segment except the last, each
			// followed by the platform separator. "C:\d\f.fn1" gives "C:\d\".
			string Defaultdir = "";
			tree = myDialogFile.FileName.ToString().Split('\\', '/');
			for (; count < tree.Length - 1; count++)
			{
				Defaultdir = Defaultdir + tree[count] + Path.DirectorySeparatorChar;
			}
			MainSetting.Default.OpenDirectory = Defaultdir;
			myDialogFile.Dispose();
		}

		private void EasyMenu_ToolStripButton_Click(object sender, System.EventArgs e)
		{
			EasyMenuForm_Making();
		}

		private void Exit_ToolStripButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void Version_ToolStripButton_Click(object sender, System.EventArgs e)
		{
			About_ToolStripMenuItem_Click(sender, e);
		}

		private void ComSet_ToolStripButton_Click(object sender, System.EventArgs e)
		{
			openCommunicationDialog();
		}

		/// <summary>
		/// TouchPanelFlg chooses between the touch-panel flow and the amplifier flow. Both first
		/// show a file, create or online choice dialog.
		/// </summary>
		private void FuncCode_ToolStripButton_Click(object sender, System.EventArgs e)
		{
			if (!MainSetting.Default.TouchPanelFlg)
			{
				FuncCodeForm_Making_Inv(true);
			}
			else
			{
				FuncCodeForm_Making_TouchPanel(true);
			}
		}

		/// <summary>
		/// The active child is checked first as a function-code window, then as a trace window. Any
		/// other active child ignores the command.
		/// </summary>
		private void Print_ToolStripButton_Click(object sender, System.EventArgs e)
		{
			if (IsActive_FuncCodeForm())
			{
				FuncCodeForm activeChild = (FuncCodeForm)ActiveMdiChild;
				activeChild.Print(_pageSettings, _printerSettings);
				return;
			}

			if (IsActive_RealTimeTrace())
			{
				RealTimeTraceForm activeChild = (RealTimeTraceForm)ActiveMdiChild;
				activeChild.Print(_pageSettings, _printerSettings);
			}
		}

		private void Save_ToolStripButton_Click(object sender, System.EventArgs e)
		{
			Save_ToolStripMenuItem_Click(sender, e);
		}

		private void PrintPreview_ToolStripButton_Click(object sender, System.EventArgs e)
		{
			if (IsActive_FuncCodeForm())
			{
				FuncCodeForm activeChild = (FuncCodeForm)ActiveMdiChild;
				activeChild.PrintPreview(_pageSettings, _printerSettings);
				return;
			}

			if (IsActive_RealTimeTrace())
			{
				RealTimeTraceForm activeChild = (RealTimeTraceForm)ActiveMdiChild;
				activeChild.PrintPreview(_pageSettings, _printerSettings);
			}
		}

		/// <summary>
		/// The cut, copy and paste buttons have empty handlers, and every menu-state method below
		/// disables them.
		/// </summary>
		private void Cutout_ToolStripButton_Click(object sender, System.EventArgs e)
		{
		}

		private void Copy_ToolStripButton_Click(object sender, System.EventArgs e)
		{
		}

		private void Putting_ToolStripButton_Click(object sender, System.EventArgs e)
		{
		}

		//機能情報ツールボタン
		private void FuncCodeInfo_ToolStripButton_Click(object sender, System.EventArgs e)
		{
			// With CheckOnClick, Checked already holds the new state. When opening, a refused
			// dialog unchecks the button again, and success also checks the menu item.
			if (FuncCodeInfo_ToolStripButton.Checked == true)
			{
				// The cast relies on the button being enabled only by the function-code activation
				// handlers in this form.
				FuncCodeForm activeChild = (FuncCodeForm)ActiveMdiChild;
				if (activeChild.NewFuncInfoDialog(false) == true)
				{
					FuncCodeInfo_ToolStripMenuItem.Checked = true;
				}
				else
				{
					FuncCodeInfo_ToolStripButton.Checked = false;
				}
			}
			else
			{
				FuncCodeForm activeChild = (FuncCodeForm)ActiveMdiChild;
				activeChild.NewFuncInfoDialog(true);
			}
		}

		private void ConnectedRetrieval_ToolStripButton_Click(object sender, System.EventArgs e)
		{
		}

		private void FuncCodeRetrieval_ToolStripButton_Click(object sender, System.EventArgs e)
		{
			// A direct cast: if no child is active it yields null and the check below skips the
			// call.
			FuncCodeForm activeChild = (FuncCodeForm)ActiveMdiChild;

			// Starts the active window's read-back from the inverter.
			if (activeChild != null)
			{
				activeChild.Retrieval_Preparation_FuncCodeForm();
			}
		}

		private void RealTime_ToolStripButton_Click(object sender, System.EventArgs e)
		{
			RealTime_ToolStripMenuItem_Click(sender, e);
		}

		private void Historical_ToolStripButton_Click(object sender, System.EventArgs e)
		{
			Historical_ToolStripMenuItem_Click(sender, e);
		}

		private void TraceBack_ToolStripButton_Click(object sender, System.EventArgs e)
		{
			TraceBack_ToolStripMenuItem_Click(sender, e);
		}

		private void MultiMonitor_ToolStripButton_Click(object sender, System.EventArgs e)
		{
		}

		private void BlockDiagramMonitor_ToolStripButton_Click(object sender, System.EventArgs e)
		{
			BlockDiagramMonitor_ToolStripMenuItem_Click(sender, e);
		}

		private void OprMonitor_ToolStripButton_Click(object sender, System.EventArgs e)
		{
			DriveMonitorForm_Making();
		}

		private void TestOpr_ToolStripButton_Click(object sender, System.EventArgs e)
		{
		}

		//ファンクションコード保護解除
		private void FuncSafe_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Lifts the protection on the active function-code window. Other window types ignore
			// the command.
			if (IsActive_FuncCodeForm())
			{
				FuncCodeForm activeChild = (FuncCodeForm)ActiveMdiChild;
				activeChild.FuncSafeUnlock();
			}
		}

		private void Option_ToolStripButton_Click(object sender, System.EventArgs e)
		{
		}

		private void ConnectSet_ToolStripButton_Click(object sender, System.EventArgs e)
		{
			openConnectionDialog();
		}

		//簡単メニュー有無
		private bool IsExist_EasyMenuForm()
		{
			// Tests by type, so subclasses of EasyMenuForm count as existing too.
			int exist = Array.FindIndex(MdiChildren, f => f is EasyMenuForm);
			if (exist >= 0)
			{
				return true;
			}

			return false;
		}

		//簡単メニュー作成
		private bool EasyMenuForm_Making()
		{	
			// A running trace blocks the easy menu. A child whose full type name matches the easy
			// menu is activated and restored from minimized instead of being duplicated.
			foreach (Form ch in this.MdiChildren)
			{
				//トレース実行中なら作成しない
				if (ch.GetType().FullName == "VGX_LOADER.RealTimeTraceForm")
				{
					RealTimeTraceForm RealTimeTrace = (RealTimeTraceForm)ch;
					if (RealTimeTrace.GetTraceRunning() == true)
					{
						Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
						return false;
					}
				}
				else if (ch.GetType().FullName == "VGX_LOADER.EasyMenuForm")
				{

					// Activating the existing instance makes its Activated handler reapply the
					// easy-menu state of the menus.
					ch.Activate();

					// 最小化は解除する
					if (ch.WindowState == FormWindowState.Minimized)
					{
						ch.WindowState = FormWindowState.Normal;
					}
				}
			}

			// Returns false when an instance already exists. The loop above has already brought it
			// forward.
			if (IsExist_EasyMenuForm())
			{
				return false;
			}

			// Receives the launch mode. Its Activated handler disables the file-level actions.
			EasyMenuForm NewMDIChild = new EasyMenuForm(mode);
			NewMDIChild.MdiParent = this;
			NewMDIChild.Activated += new EventHandler(ChangeMenu_EasyMenuFormActive);
			NewMDIChild.Show();

			return true;
		}

		//MDIChildrenがアクティブ化されたときのイベント
		private void ParentForm_MdiChildActivate(object sender, System.EventArgs e)
		{
			// Each child's own Activated handler sets the menus. This handler only sets the
			// caption and resets the menus when no child is active, for example after the last one
			// closes.
			if (this.ActiveMdiChild != null)
			{
				Text = "FRENIC Loader - " + this.ActiveMdiChild.Text;
			}
			else
			{
				// Without an active child the caption is the bare product title and the menus fall
				// back to the no-document state.
				Text = "FRENIC Loader";
				ChangeMenu_NoActiveForm();
			}
		}

		//FuncCodeFormがアクティブ化されたときの、メインメニューなどの更新
		private void ChangeMenu_FuncCodeFormActive(Object sender, EventArgs e)
		{//↓Form関係
			// Menu state for a normal function-code window. File, print, edit and view items are
			// enabled. Trace items follow the enable flags GetConnectInfo stored in MainSetting.
			Save_ToolStripButton.Enabled = true;
			Print_ToolStripButton.Enabled = true;
			PrintPreview_ToolStripButton.Enabled = true;

			FuncCodeInfo_ToolStripButton.Enabled = true;
			FuncCodeRetrieval_ToolStripButton.Enabled = true;

			// With a negative launch mode, the real-time and historical buttons are left exactly
			// as the previous handler set them.
			if (mode >= 0)
			{
				RealTime_ToolStripButton.Enabled = MainSetting.Default.RealTraceEnable;
				RealTime_ToolStripButton.Visible = true;
				Historical_ToolStripButton.Enabled = MainSetting.Default.HistTraceEnable;
				Historical_ToolStripButton.Visible = true;
			}

			// The traceback button follows the stored flag, while ToolStripMenuItem2 only copies
			// its enabled state and stays hidden.
			TraceBack_ToolStripButton.Enabled = MainSetting.Default.TraceBackEnable;
			TraceBack_ToolStripButton.Visible = true;
			ToolStripMenuItem2.Enabled		 = MainSetting.Default.TraceBackEnable;
			ToolStripMenuItem2.Visible		 = false;

			//Fileメニュー

			Close_ToolStripMenuItem.Visible = true;
			Close_ToolStripMenuItem.Enabled = true;
			Save_ToolStripMenuItem.Visible = true;
			Save_ToolStripMenuItem.Enabled = true;
			SaveAs_ToolStripMenuItem.Visible = true;
			SaveAs_ToolStripMenuItem.Enabled = true;
			Print_ToolStripMenuItem.Visible = true;
			Print_ToolStripMenuItem.Enabled = true;
			PrintPreview_ToolStripMenuItem.Visible = true;
			PrintPreview_ToolStripMenuItem.Enabled = true;
			PageSetup_ToolStripMenuItem.Visible = true;
			PageSetup_ToolStripMenuItem.Enabled = true;


			//Editメニュー
			FuncSafe_ToolStripMenuItem.Visible = true;
			Edit_ToolStripMenuItem.Visible = true;

			//Viewメニュー
			FuncCodeInfo_ToolStripMenuItem.Visible = true;
			FuncCodeFont_ToolStripMenuItem.Visible = true;

			//Windowメニュー
			NewWindowToolStripMenuItem.Visible = false;
						
			// Layout commands need at least one child, which exists whenever this handler runs.
			CasCadeToolStripMenuItem.Enabled      = true;
			TileHorizontal_ToolStripMenuItem.Enabled = true;
			ArrangeIcons_ToolStripMenuItem.Enabled          = true;
			TileVertical_ToolStripMenuItem.Enabled        = true;

			//メニューコントロール
			if (mode >= 0)
			{
				RealTime_ToolStripMenuItem.Enabled    = MainSetting.Default.RealTraceEnable;
				RealTime_ToolStripMenuItem.Visible    = true;
				Historical_ToolStripMenuItem.Enabled   = MainSetting.Default.HistTraceEnable;
				Historical_ToolStripMenuItem.Visible   = true;
			}

			TraceBack_ToolStripMenuItem.Enabled	= MainSetting.Default.TraceBackEnable;
			TraceBack_ToolStripMenuItem.Visible	= true;

			//ツールバーで実装されていないので非活性にしておく
			Cutout_ToolStripButton.Enabled = false;
			Copy_ToolStripButton.Enabled = false;
			Putting_ToolStripButton.Enabled = false;

			//VGX動作モード選択/表示
			switch ( GetVGXModeValue() )
			{
				// Every branch hides the mode submenu. Mode value 2 checks VG5 and 0 checks VGX.
				// Any other value, including -1 for models other than VG1, leaves both check marks
				// as they were.
				case 2 :  // VG5互換モード
					FuncCodeModeChange_ToolStripMenuItem.Visible = false;
					VG5Mode_ToolStripMenuItem.Checked = true;
					VGXMode_ToolStripMenuItem.Checked = false;
					break;
				case 0 :  // VGXモード
					FuncCodeModeChange_ToolStripMenuItem.Visible = false;
                    VGXMode_ToolStripMenuItem.Checked = true;
                    VG5Mode_ToolStripMenuItem.Checked = false;
					break;
				default:
					FuncCodeModeChange_ToolStripMenuItem.Visible = false;
					break;
			}

		}

		//TraceBackモードでFuncCodeFormがアクティブ化されたときの、メインメニューなどの更新
		private void ChangeMenu_FuncCodeFormActive_TraceBackMode(Object sender, EventArgs e)
		{//↓Form関係
			// Same layout as the normal function-code state, but every trace command is disabled
			// and the Edit menu is hidden, so a traceback read-out cannot start new traces or be
			// edited here.
			Save_ToolStripButton.Enabled = true;
			Print_ToolStripButton.Enabled = true;
			PrintPreview_ToolStripButton.Enabled = true;

			FuncCodeInfo_ToolStripButton.Enabled = true;
			FuncCodeRetrieval_ToolStripButton.Enabled = true;

			if (mode >= 0)
			{
				// In traceback mode, real-time and historical stay visible but disabled, whatever
				// the stored enable flags say.
				RealTime_ToolStripButton.Enabled = false;
				RealTime_ToolStripButton.Visible = true;
				Historical_ToolStripButton.Enabled = false;
				Historical_ToolStripButton.Visible = true;
			}

			TraceBack_ToolStripButton.Enabled = false;
			TraceBack_ToolStripButton.Visible = true;

			//Fileメニュー

			Close_ToolStripMenuItem.Visible			= true;
			Close_ToolStripMenuItem.Enabled			= true;
			Save_ToolStripMenuItem.Visible			= true;
			Save_ToolStripMenuItem.Enabled			= true;
			SaveAs_ToolStripMenuItem.Visible		= true;
			SaveAs_ToolStripMenuItem.Enabled		= true;
			Print_ToolStripMenuItem.Visible			= true;
			Print_ToolStripMenuItem.Enabled			= true;
			PrintPreview_ToolStripMenuItem.Visible	= true;
			PrintPreview_ToolStripMenuItem.Enabled	= true;
			PageSetup_ToolStripMenuItem.Visible		= true;
			PageSetup_ToolStripMenuItem.Enabled		= true;

			//Editメニュー
			FuncSafe_ToolStripMenuItem.Visible		= true;
			// In traceback mode the Edit menu is hidden while the protection-release item stays
			// visible.
			Edit_ToolStripMenuItem.Visible			= false;

			//Viewメニュー
			FuncCodeInfo_ToolStripMenuItem.Visible	= true;
			FuncCodeFont_ToolStripMenuItem.Visible	= true;

			//Windowメニュー
			NewWindowToolStripMenuItem.Visible		= false;

			CasCadeToolStripMenuItem.Enabled		= true;
			TileHorizontal_ToolStripMenuItem.Enabled = true;
			ArrangeIcons_ToolStripMenuItem.Enabled	= true;
			TileVertical_ToolStripMenuItem.Enabled	= true;

			//メニューコントロール
			if (mode >= 0)
			{
				RealTime_ToolStripMenuItem.Enabled = false;
				RealTime_ToolStripMenuItem.Visible = true;
				Historical_ToolStripMenuItem.Enabled = false;
				Historical_ToolStripMenuItem.Visible = true;
			}

			TraceBack_ToolStripMenuItem.Enabled = false;
			TraceBack_ToolStripMenuItem.Visible = true;

			//ツールバーで実装されていないので非活性にしておく
			Cutout_ToolStripButton.Enabled			= false;
			Copy_ToolStripButton.Enabled			= false;
			Putting_ToolStripButton.Enabled			= false;

			//VGX動作モード選択/表示
			FuncCodeModeChange_ToolStripMenuItem.Visible = false;

			// Unlike the normal handler, any value other than 2, including -1, checks VGX here.
			if (GetVGXModeValue() == 2)
			{
				VG5Mode_ToolStripMenuItem.Checked = true;
				VGXMode_ToolStripMenuItem.Checked = false;
			}
			else
			{
				VGXMode_ToolStripMenuItem.Checked = true;
				VG5Mode_ToolStripMenuItem.Checked = false;
			}
		}

		//RealTimeTraceFormがアクティブ化されたときの、メインメニューなどの更新
		private void ChangeMenu_RealTimeTraceFormActive(Object sender, EventArgs e)
		{//↓Form関係
			// Real-time trace state: file and print actions are on, function-code actions are
			// hidden or disabled, and no new trace can be started while this window is active.
			Save_ToolStripButton.Enabled = true;
			Print_ToolStripButton.Enabled = true;
			PrintPreview_ToolStripButton.Enabled = true;

			// The function-code info and read-back buttons are meaningless for a trace window.
			FuncCodeInfo_ToolStripButton.Enabled = false;
			FuncCodeRetrieval_ToolStripButton.Enabled = false;
			RealTime_ToolStripButton.Enabled = false;
			RealTime_ToolStripButton.Visible = true;
			Historical_ToolStripButton.Enabled = false;
			Historical_ToolStripButton.Visible = true;

			TraceBack_ToolStripButton.Enabled = false;
			TraceBack_ToolStripButton.Visible = true;

			//Fileメニュー

			Close_ToolStripMenuItem.Visible = true;
			Close_ToolStripMenuItem.Enabled = true;
			Save_ToolStripMenuItem.Visible = true;
			Save_ToolStripMenuItem.Enabled = true;
			SaveAs_ToolStripMenuItem.Visible = true;
			SaveAs_ToolStripMenuItem.Enabled = true;
			Print_ToolStripMenuItem.Visible = true;
			Print_ToolStripMenuItem.Enabled = true;
			PrintPreview_ToolStripMenuItem.Visible = true;
			PrintPreview_ToolStripMenuItem.Enabled = true;
			PageSetup_ToolStripMenuItem.Visible = true;
			PageSetup_ToolStripMenuItem.Enabled = true;

			//Editメニュー
			Edit_ToolStripMenuItem.Visible = false;
			// Protection release and the Edit menu apply only to function-code windows.
			FuncSafe_ToolStripMenuItem.Visible = false;

			//Viewメニュー
			FuncCodeInfo_ToolStripMenuItem.Visible = false;
			FuncCodeFont_ToolStripMenuItem.Visible = false;
			FuncCodeModeChange_ToolStripMenuItem.Visible = false;

			//Windowメニュー
			NewWindowToolStripMenuItem.Visible = false;

			CasCadeToolStripMenuItem.Enabled = true;
			TileHorizontal_ToolStripMenuItem.Enabled = true;
			ArrangeIcons_ToolStripMenuItem.Enabled = true;
			TileVertical_ToolStripMenuItem.Enabled = true;

			//メニューコントロール
			RealTime_ToolStripMenuItem.Enabled = false;
			// Unlike the traceback handler below, this one shows the trace items regardless of the
			// launch mode.
			RealTime_ToolStripMenuItem.Visible = true;
			Historical_ToolStripMenuItem.Enabled = false;
			Historical_ToolStripMenuItem.Visible = true;

			TraceBack_ToolStripMenuItem.Enabled = false;
			TraceBack_ToolStripMenuItem.Visible = true;

			//ツールバーで実装されていないので非活性にしておく
			Cutout_ToolStripButton.Enabled = false;
			Copy_ToolStripButton.Enabled = false;
			Putting_ToolStripButton.Enabled = false;

		}

		//HistoricalTraceFormがアクティブになったときのメニュー制御
		private void ChangeMenu_HistoricalTraceFormActive(Object sender, EventArgs e)
		{//↓Form関係

			// Historical trace state. It makes the same assignments as the real-time handler and
			// is kept separate so each trace mode has its own handler.
			Save_ToolStripButton.Enabled = true;
			Print_ToolStripButton.Enabled = true;
			PrintPreview_ToolStripButton.Enabled = true;

			FuncCodeInfo_ToolStripButton.Enabled = false;
			FuncCodeRetrieval_ToolStripButton.Enabled = false;
			RealTime_ToolStripButton.Enabled = false;
			RealTime_ToolStripButton.Visible = true;
			Historical_ToolStripButton.Enabled = false;
			Historical_ToolStripButton.Visible = true;

			TraceBack_ToolStripButton.Enabled = false;
			TraceBack_ToolStripButton.Visible = true;

			//Fileメニュー

			Close_ToolStripMenuItem.Visible = true;
			Close_ToolStripMenuItem.Enabled = true;
			Save_ToolStripMenuItem.Visible = true;
			Save_ToolStripMenuItem.Enabled = true;
			SaveAs_ToolStripMenuItem.Visible = true;
			SaveAs_ToolStripMenuItem.Enabled = true;
			Print_ToolStripMenuItem.Visible = true;
			Print_ToolStripMenuItem.Enabled = true;
			PrintPreview_ToolStripMenuItem.Visible = true;
			PrintPreview_ToolStripMenuItem.Enabled = true;
			PageSetup_ToolStripMenuItem.Visible = true;
			PageSetup_ToolStripMenuItem.Enabled = true;

			//Editメニュー
			Edit_ToolStripMenuItem.Visible = false;
			FuncSafe_ToolStripMenuItem.Visible = false;

			//Viewメニュー
			FuncCodeInfo_ToolStripMenuItem.Visible = false;
			FuncCodeFont_ToolStripMenuItem.Visible = false;
			FuncCodeModeChange_ToolStripMenuItem.Visible = false;


			//Windowメニュー
			NewWindowToolStripMenuItem.Visible = false;

			CasCadeToolStripMenuItem.Enabled = true;
			TileHorizontal_ToolStripMenuItem.Enabled = true;
			ArrangeIcons_ToolStripMenuItem.Enabled = true;
			TileVertical_ToolStripMenuItem.Enabled = true;

			//メニューコントロール
			RealTime_ToolStripMenuItem.Enabled = false;
			RealTime_ToolStripMenuItem.Visible = true;
			Historical_ToolStripMenuItem.Enabled = false;
			Historical_ToolStripMenuItem.Visible = true;

			TraceBack_ToolStripMenuItem.Enabled = false;
			TraceBack_ToolStripMenuItem.Visible = true;

			//ツールバーで実装されていないので非活性にしておく
			Cutout_ToolStripButton.Enabled = false;
			Copy_ToolStripButton.Enabled = false;
			Putting_ToolStripButton.Enabled = false;
		}

		//TraceBackFormがアクティブになったときのメニュー制御
		private void ChangeMenu_TraceBackFormActive(Object sender, EventArgs e)
		{//↓Form関係
			// Traceback trace state. File and print actions are on, and every trace start command
			// is disabled.
			Save_ToolStripButton.Enabled = true;
			Print_ToolStripButton.Enabled = true;
			PrintPreview_ToolStripButton.Enabled = true;

			FuncCodeInfo_ToolStripButton.Enabled = false;
			FuncCodeRetrieval_ToolStripButton.Enabled = false;

			// A negative launch mode hides the real-time and historical buttons entirely instead
			// of just disabling them.
			if (mode < 0)
			{
				RealTime_ToolStripButton.Enabled = false;
				RealTime_ToolStripButton.Visible = false;
				Historical_ToolStripButton.Enabled = false;
				Historical_ToolStripButton.Visible = false;
			}
			else
			{
				RealTime_ToolStripButton.Enabled = false;
				RealTime_ToolStripButton.Visible = true;
				Historical_ToolStripButton.Enabled = false;
				Historical_ToolStripButton.Visible = true;
			}

			TraceBack_ToolStripButton.Enabled = false;
			TraceBack_ToolStripButton.Visible = true;
			ToolStripMenuItem2.Enabled		 = false;
			ToolStripMenuItem2.Visible		 = false;

			//Fileメニュー

			Close_ToolStripMenuItem.Visible = true;
			Close_ToolStripMenuItem.Enabled = true;
			Save_ToolStripMenuItem.Visible = true;
			Save_ToolStripMenuItem.Enabled = true;
			SaveAs_ToolStripMenuItem.Visible = true;
			SaveAs_ToolStripMenuItem.Enabled = true;
			Print_ToolStripMenuItem.Visible = true;
			Print_ToolStripMenuItem.Enabled = true;
			PrintPreview_ToolStripMenuItem.Visible = true;
			PrintPreview_ToolStripMenuItem.Enabled = true;
			PageSetup_ToolStripMenuItem.Visible = true;
			PageSetup_ToolStripMenuItem.Enabled = true;

			//Editメニュー
			Edit_ToolStripMenuItem.Visible = false;
			FuncSafe_ToolStripMenuItem.Visible = false;

			//Viewメニュー
			FuncCodeInfo_ToolStripMenuItem.Visible = false;
			FuncCodeFont_ToolStripMenuItem.Visible = false;
			FuncCodeModeChange_ToolStripMenuItem.Visible = false;

			//Windowメニュー
			NewWindowToolStripMenuItem.Visible = false;

			CasCadeToolStripMenuItem.Enabled = true;

			TileHorizontal_ToolStripMenuItem.Enabled = true;
			ArrangeIcons_ToolStripMenuItem.Enabled = true;
			TileVertical_ToolStripMenuItem.Enabled = true;

			//メニューコントロール
			if (mode < 0)
			{
				RealTime_ToolStripMenuItem.Enabled = false;
				RealTime_ToolStripMenuItem.Visible = false;
				Historical_ToolStripMenuItem.Enabled = false;
				Historical_ToolStripMenuItem.Visible = false;
			}
			else
			{
				RealTime_ToolStripMenuItem.Enabled = false;
				RealTime_ToolStripMenuItem.Visible = true;
				Historical_ToolStripMenuItem.Enabled = false;
				Historical_ToolStripMenuItem.Visible = true;
			}

			TraceBack_ToolStripMenuItem.Enabled = false;
			TraceBack_ToolStripMenuItem.Visible = true;

			//ツールバーで実装されていないので非活性にしておく
			Cutout_ToolStripButton.Enabled = false;
			Copy_ToolStripButton.Enabled = false;
			Putting_ToolStripButton.Enabled = false;
		}
		
		//簡単メニューがアクティブ化されたときの、メインメニューなどの更新
		private void ChangeMenu_EasyMenuFormActive(Object sender, EventArgs e)
		{
			// Easy-menu state, also used for the drive monitor. File actions are visible but
			// disabled, and trace commands follow the stored enable flags.
			Save_ToolStripButton.Enabled = false;
			Print_ToolStripButton.Enabled = false;
			PrintPreview_ToolStripButton.Enabled = false;
			FuncCodeInfo_ToolStripButton.Enabled = false;

			FuncCodeRetrieval_ToolStripButton.Enabled = false;

			if(mode>=0)
			{
				RealTime_ToolStripButton.Enabled = MainSetting.Default.RealTraceEnable;
				RealTime_ToolStripButton.Visible = true;
				Historical_ToolStripButton.Enabled = MainSetting.Default.HistTraceEnable;
				Historical_ToolStripButton.Visible = true;
			}

			TraceBack_ToolStripButton.Enabled = MainSetting.Default.TraceBackEnable;
			TraceBack_ToolStripButton.Visible = true;

			//Fileメニュー

			Close_ToolStripMenuItem.Visible = true;
			// Close stays visible but disabled.
			Close_ToolStripMenuItem.Enabled = false;
			Save_ToolStripMenuItem.Visible = true;
			Save_ToolStripMenuItem.Enabled = false;
			SaveAs_ToolStripMenuItem.Visible = true;
			SaveAs_ToolStripMenuItem.Enabled = false;
			Print_ToolStripMenuItem.Visible = true;
			Print_ToolStripMenuItem.Enabled = false;
			PrintPreview_ToolStripMenuItem.Visible = true;
			PrintPreview_ToolStripMenuItem.Enabled = false;
			PageSetup_ToolStripMenuItem.Visible = true;
			PageSetup_ToolStripMenuItem.Enabled = false;

			//Editメニュー
			Edit_ToolStripMenuItem.Visible = false;
			FuncSafe_ToolStripMenuItem.Visible = false;

			//Viewメニュー
			FuncCodeInfo_ToolStripMenuItem.Visible = false;
			FuncCodeFont_ToolStripMenuItem.Visible = false;
			FuncCodeModeChange_ToolStripMenuItem.Visible = false;

			if(mode>=0)
			{
				//メニューコントロール
				RealTime_ToolStripMenuItem.Enabled = MainSetting.Default.RealTraceEnable;
				RealTime_ToolStripMenuItem.Visible = true;
				Historical_ToolStripMenuItem.Enabled = MainSetting.Default.HistTraceEnable;
				Historical_ToolStripMenuItem.Visible = true;

			}
			
			TraceBack_ToolStripMenuItem.Enabled = MainSetting.Default.TraceBackEnable;
			TraceBack_ToolStripMenuItem.Visible = true;

			//Windowメニュー
			NewWindowToolStripMenuItem.Visible = false;

			CasCadeToolStripMenuItem.Enabled = true;

			TileHorizontal_ToolStripMenuItem.Enabled = true;
			ArrangeIcons_ToolStripMenuItem.Enabled = true;
			TileVertical_ToolStripMenuItem.Enabled = true;

			//ツールバーで実装されていないので非活性にしておく
			Cutout_ToolStripButton.Enabled = false;
			Copy_ToolStripButton.Enabled = false;
			Putting_ToolStripButton.Enabled = false;
			
		}

		//MDIChildアクティブになっていないので、menuを初期化する
		private void ChangeMenu_NoActiveForm()
		{
			// State with no active child, also applied in the constructor before any child exists.
			// Document buttons are off, and trace commands follow the stored flags.
			Save_ToolStripButton.Enabled = false;
			Print_ToolStripButton.Enabled = false;
			PrintPreview_ToolStripButton.Enabled = false;
			Cutout_ToolStripButton.Enabled = false;
			Copy_ToolStripButton.Enabled = false;
			Putting_ToolStripButton.Enabled = false;
			FuncCodeInfo_ToolStripButton.Enabled = false;

			FuncCodeRetrieval_ToolStripButton.Enabled = false;

			if(mode>=0)
			{
				RealTime_ToolStripButton.Enabled = MainSetting.Default.RealTraceEnable;
				RealTime_ToolStripButton.Visible = true;
				Historical_ToolStripButton.Enabled = MainSetting.Default.HistTraceEnable;
				Historical_ToolStripButton.Visible = true;
			}
			
			TraceBack_ToolStripButton.Enabled = MainSetting.Default.TraceBackEnable;
			TraceBack_ToolStripButton.Visible = true;

			//Fileメニュー

			Close_ToolStripMenuItem.Visible				= false;
			// All document file items are hidden. Page setup stays usable because it edits
			// form-level settings.
			Close_ToolStripMenuItem.Enabled				= false;
			Save_ToolStripMenuItem.Visible				= false;
			Save_ToolStripMenuItem.Enabled				= false;
			SaveAs_ToolStripMenuItem.Visible			= false;
			SaveAs_ToolStripMenuItem.Enabled			= false;
			Print_ToolStripMenuItem.Visible				= false;
			Print_ToolStripMenuItem.Enabled				= false;
			PrintPreview_ToolStripMenuItem.Visible		= false;
			PrintPreview_ToolStripMenuItem.Enabled		= false;
			// Page setup changes the shared print settings, so it needs no document.
			PageSetup_ToolStripMenuItem.Visible			= true;
			PageSetup_ToolStripMenuItem.Enabled			= true;

			//Editメニュー
			Edit_ToolStripMenuItem.Visible = false;
			FuncSafe_ToolStripMenuItem.Visible = false;

			//Viewメニュー
			FuncCodeInfo_ToolStripMenuItem.Visible = false;
			FuncCodeFont_ToolStripMenuItem.Visible = false;
			FuncCodeModeChange_ToolStripMenuItem.Visible = false;

			if(mode>=0)
			{
				//メニューコントロール
				RealTime_ToolStripMenuItem.Enabled = MainSetting.Default.RealTraceEnable;
				RealTime_ToolStripMenuItem.Visible = true;
			
				Historical_ToolStripMenuItem.Enabled = MainSetting.Default.HistTraceEnable;
				Historical_ToolStripMenuItem.Visible = true;
			}

			TraceBack_ToolStripMenuItem.Enabled = MainSetting.Default.TraceBackEnable;
			TraceBack_ToolStripMenuItem.Visible = true;

			//Windowメニュー
			NewWindowToolStripMenuItem.Visible = false;

			// Nothing to arrange without children.
			CasCadeToolStripMenuItem.Enabled = false;
			TileHorizontal_ToolStripMenuItem.Enabled = false;
			ArrangeIcons_ToolStripMenuItem.Enabled = false;
			TileVertical_ToolStripMenuItem.Enabled = false;

			//ツールバーで実装されていないので非活性にしておく
			Cutout_ToolStripButton.Enabled = false;
			Copy_ToolStripButton.Enabled = false;
			Putting_ToolStripButton.Enabled = false;
		}

		//VGXの動作モードを取得(０：VGXモード，２：VG5互換モード)
		private int GetVGXModeValue()
		{	
			//VGX動作モードファンクションコードが存在すれば，その値
			//存在しなければ，-1

			int ModeNumber = -1;

			// Assumes the active child is a function-code window. The callers are its activation
			// handlers and the mode menu items, which only those handlers can touch.
			FuncCodeForm ActiveChild = (FuncCodeForm)ActiveMdiChild;
			WrapFuncCodeCollection fncc = ActiveChild.getFuncCodeCollection();

			// Only for the VG1 model code is n80 read as the mode. For example, model 6 with n80
			// set to 2 returns 2. Any other model returns -1.
			if (fncc.getModelCode() == X_INV_KISYU_VG1)
			{
				WrapFuncCode fnc = fncc.getFuncCode("n80");
				ModeNumber = (int)fnc.getValue();
			}
			// Callers treat 0 as VGX mode, 2 as VG5 mode and anything else as no mode.
			return ModeNumber;
		}

		private bool SetVGXModeValue(int value)
		{
			// Writes the value to n80 as text on the active function-code window.
			FuncCodeForm ActiveChild = (FuncCodeForm)ActiveMdiChild;
			ActiveChild.SetFuncCodeValue("n80", value.ToString());
			// Always returns true. Callers re-read the value to set the check marks.
			return true;
		}

		//ドラッグアンドドロップによるオープン
		private bool FileOpen(string filepath)
		{	
			// Opens one path from drag-drop, the command line or the recent-file list. Its true or
			// false result is what the recent-file handlers use to keep or drop an entry.
			int FuncCodeCounter = 0;

			//トレースが立ち上がってる場合は処理を行わない
			foreach (Form ch in this.MdiChildren)
			{
				if (ch.GetType().FullName == "VGX_LOADER.RealTimeTraceForm")
				{
					RealTimeTraceForm RealTimeTrace = (RealTimeTraceForm)ch;
					if (RealTimeTrace.GetTraceRunning() == true)
					{
						Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
						// Blocked by a running trace, yet returns true. A recent-file click
						// therefore moves the entry to the top instead of removing it.
						return true;
					}
				}
				else if (ch.GetType().FullName == "VGX_LOADER.FuncCodeForm")
				{
					FuncCodeCounter++;
				}
			}

			// The limit of five function-code windows also returns true, for the same reason.
			if (FuncCodeCounter > 4)
			{
				Common.dispWarning(Properties.Resources.WarnMsg_FunccodeOpenDialog);
				return true;
			}


			bool isChildSet = false;
			// A path with no extension returns false without a message. The recent-file caller
			// then warns and removes the entry.
			string Extention = Path.GetExtension(filepath);
			if (String.IsNullOrEmpty(Extention)) {
				return false;
			}
			// Strips the leading dot: ".fn1" becomes "fn1", then upper-cased to match the cases
			// below.
			Extention = Extention.Substring(".".Length, Extention.Length - ".".Length) ;
			switch (Extention.ToUpper())
			{
				//ファンクションコードファイル
				case "FN1":
				case "FNC":
					if (FuncCodeCounter > 4)
					{
						Common.dispWarning(Properties.Resources.WarnMsg_FunccodeOpenDialog);
						return isChildSet;
					}
					isChildSet = FuncCodeForm_Making_Inv_OpenFile(filepath);
					break;
				//トレースファイル
				case "RT1":
				case "HT1":
                case "TB1":
                case "CSV":
					// The same content probe and order as in the Open dialog: real-time,
					// historical, traceback, and otherwise a function-code file.
					if(RealTimeTraceFileParser.EqualTraceFile(filepath, TraceMode.RealTime))
					{
						isChildSet = RealTimeTraceForm_Making(filepath, RealTimeTraceForm.TRACE_MODE.RTM);
					}
					else if (RealTimeTraceFileParser.EqualTraceFile(filepath, TraceMode.Historical))
					{
						isChildSet = RealTimeTraceForm_Making(filepath, RealTimeTraceForm.TRACE_MODE.HIM);
					}
					else if (RealTimeTraceFileParser.EqualTraceFile(filepath, TraceMode.TraceBack))
					{
						isChildSet = RealTimeTraceForm_Making(filepath, RealTimeTraceForm.TRACE_MODE.TBM);
					}
					else
					{
						if (FuncCodeCounter > 4)
						{
							Common.dispWarning(Properties.Resources.WarnMsg_FunccodeOpenDialog);
							return isChildSet;
						}
						isChildSet = FuncCodeForm_Making_Inv_OpenFile(filepath);
					}
					break;
				//ブロック線図監視ファイル
				case "XML":
					isChildSet = BlockDiagramForm_Making(filepath);
					break;
				default:
					// An unknown extension shows a not-found message and returns false.
					MessageBox.Show(Properties.Resources.Str_NotFoundFile, Properties.Resources.Str_Err);
					isChildSet = false;
					break;
			}

			return isChildSet;
        }

        /// <summary>
        /// ファンクションコードフォームの生成(インバータから読み込み)
        /// </summary>
        /// <param name="flg"></param>
        /// <returns></returns>
		public unsafe bool FuncCodeForm_Making_Inv(bool flg)
		{
			// Trace and count guard, then a dialog to choose create-new, read a file or read
			// online from a selected inverter.
			int nFuncCodeFormCount = 0;
			foreach (Form ch in this.MdiChildren)
			{
				//トレース起動中は帰る
				if (ch.GetType().FullName == "VGX_LOADER.RealTimeTraceForm")
				{    
					RealTimeTraceForm RealTimeTrace = (RealTimeTraceForm)ch;
					if (RealTimeTrace.GetTraceRunning() == true)
					{
						Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
						return false;
					}
				}
				//ファンクションコードフォーム数のカウント
				if (ch.GetType().FullName == "VGX_LOADER.FuncCodeForm")
				{
					nFuncCodeFormCount = nFuncCodeFormCount + 1;
				}
			}

			if (nFuncCodeFormCount > 4)
			{
				Common.dispWarning(Properties.Resources.WarnMsg_FunccodeOpenDialog);
				return false;
			}

			// 転送ファンクションコードのテスト
			byte[] strFunction = new byte[500];
			strFunction[0] = (byte)'=';
			int nRet = 0;

			int nNo = -1;
			Dialog_FileOrAmp myFormFileAmp = null;

			// Reloads the communication setting. Whether a touch panel is connected picks the
			// dialog variant.
			nType = DLL_API.getType();
			dataComm = DLL_API.getSetting(nType);

			// The dialog's mode, touch panel or amplifier, follows the current connection type.
			if (dataComm.IsTPConnect())
			{
				myFormFileAmp = new Dialog_FileOrAmp(Dialog_FileOrAmp.AmpOrTouch.Touch);
			}
			else
			{
				myFormFileAmp = new Dialog_FileOrAmp(Dialog_FileOrAmp.AmpOrTouch.Amp);
			}

			myFormFileAmp.StartPosition = FormStartPosition.CenterParent;
						
			//接続インバータ一覧の取得
			try
			{
				// Fills the target combo. If fetching the list throws, the command ends with a
				// warning.
				string[] list = API.GetConnectionInverterList( );
				myFormFileAmp.SetTargetInverterList(list);
			}
			catch
			{
				Common.dispWarning(Properties.Resources.WarnMsg_TargetInverterNotFound);
				return false;
			}

			// インバータ数 取得
			nRet = API.Loader_Func_ConnectionNo_Get(&nNo);
			// A negative result from the connection-count call is shown as 0 inverters.
			if (nRet < 0)
			{
				nNo = 0;
			}
			myFormFileAmp.SetInvNum(nNo);

			// Modal dialog. Afterwards ButtonState holds which of the three actions was chosen.
			myFormFileAmp.ShowDialog();
			int nSelect = myFormFileAmp.ComboBox_INV_Target_index;

			// ButtonState is compared against the Dialog_FileOrTouch button codes cast to sbyte.
			// Any other value does nothing.
			switch (myFormFileAmp.ButtonState)
			{
				case (sbyte)(Dialog_FileOrTouch.BUTTON_STATUS.CREATE):			//	=0    
					Dialog_Initialization myFormIni = new Dialog_Initialization();
					myFormIni.StartPosition = FormStartPosition.CenterParent;
					myFormIni.AddComboBox_Type(0);//VG1指定
 					// If InitDialog fails, a warning is shown and the method still returns true at
 					// the end.
 					if (myFormIni.InitDialog() == false)
					{
						Common.dispWarning(Properties.Resources.WarnMsg_FileNotFound);
						myFormIni.Dispose();
					}
					else
					{
						// VGX_iniFileが存在したら,新規作成画面表示
						DialogResult InitResult = myFormIni.ShowDialog();

						// 新規作成画面でOKされなかった場合は読み込み失敗
						if (InitResult != DialogResult.OK)
						{
							myFormIni.Dispose();
							myFormFileAmp.Dispose();
							return false;
						}

						// OK with an empty path creates nothing and returns false.
						if (myFormIni.FilePath == "")
						{
							myFormIni.Dispose();
							myFormFileAmp.Dispose();
							return false;
						}

						// The initialization dialog is hidden and the children are refreshed so
						// the screen is repainted before InitForm runs.
						myFormIni.Visible = false;
						myFormIni.Refresh();

						foreach (Form aChild in this.MdiChildren)
						{
							aChild.Refresh();
						}

						// ウィンドウを生成.インスタンスはMDIChild[]に
						FuncCodeForm NewMDIChild = new FuncCodeForm(Main_stateSecretDecode);
						NewMDIChild.Activated += new EventHandler(ChangeMenu_FuncCodeFormActive);

						NewMDIChild.NKisyu = myFormIni.InvTypeIndex;
						NewMDIChild.NInitSetVal = myFormIni.SelectTikiIndex;
						NewMDIChild.NINVCapa = myFormIni.InvCapaIndex;
						NewMDIChild.NVolt = myFormIni.VoltageIndex;
						NewMDIChild.NCapa = myFormIni.CapacityIndex;
						// On this path the window is tied to the inverter selected in the choice
						// dialog, unlike the toolbar New command, which uses 0.
						NewMDIChild.NAmpNo = myFormFileAmp.ComboBox_INV_Target_index;
						NewMDIChild.SaveFilePath = "";
						NewMDIChild.FormName = "Function" + funcWindowCount;
						funcWindowCount++;
						
						string[] treeName = myFormIni.FilePath.Split('\\', '/');
						NewMDIChild.FileName = treeName[treeName.Length - 1];
						NewMDIChild.FIT_Label_SaveFileData = "";
						NewMDIChild.FileNamePath = myFormIni.FilePath;
						NewMDIChild.NAmpNo = myFormFileAmp.ComboBox_INV_Target_index;

						// Same result codes as the New command, plus 13 for a failure to build the
						// list.
						switch (NewMDIChild.InitForm((int)USER_FILE_INIT_TABLE_NO.CHANGE_FORM))
						{
							case 0:
								NewMDIChild.IsSaveFile = true;
								NewMDIChild.MdiParent = this;
								NewMDIChild.Show();
								break;
							case 1:
								Common.dispWarning(Properties.Resources.WarnMsg_IllegalFile);
								NewMDIChild.Dispose();
								break;
							case 3:
								Common.dispWarning(Properties.Resources.WarnMsg_FileNotFound);
								NewMDIChild.Dispose();
								break;
							case 13:
								Common.dispWarning(Properties.Resources.WarnMsg_FailedCreateList);
								NewMDIChild.Dispose();
								break;
							default:
								Common.dispWarning(Properties.Resources.WarnMsg_IllegalFile);
								NewMDIChild.Dispose();
								break;
						}
						myFormIni.Dispose();
					}
					break;
                case (sbyte)(Dialog_FileOrTouch.BUTTON_STATUS.READ):			//	=1     
					// Reading from a file uses the same start-folder rule as the Open command.
					OpenFileDialog myDialogFile = new OpenFileDialog();
                    string selectFileName = "";

					// 初期フォルダの設定
					if( MainSetting.Default.OpenDirectory != null){
						// 開いたフォルダがまだなければ、Windows のダイアログと同じく最後に使ったフォルダ (保存先) から始める
						myDialogFile.InitialDirectory = MainSetting.Default.OpenDirectory != "" ? MainSetting.Default.OpenDirectory : MainSetting.Default.SaveDirectory;
					}else{
						myDialogFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
					}
					
					// 開くファイルフィルタ
                    myDialogFile.Filter = 
						Properties.Resources.OpenDlg_Filter_FNX_Files_Name  + Properties.Resources.OpenDlg_Filter_FNX_Files_Filter  + "|" +
						Properties.Resources.OpenDlg_Filter_CSV_Files_Name  + Properties.Resources.OpenDlg_Filter_CSV_Files_Filter  + "|" +
						Properties.Resources.OpenDlg_Filter_FNC_Files_Name  + Properties.Resources.OpenDlg_Filter_FNC_Files_Filter  ;

					FuncCodeForm FuncCode_Form;
                    
                    // ファイル選択ダイアログボックス
                    if (myDialogFile.ShowDialog() == DialogResult.OK)
					{
						// Cancelling disposes both dialogs and returns false.
						selectFileName = myDialogFile.FileName;
					}
					else
					{
						myFormFileAmp.Dispose();
						myDialogFile.Dispose();
                        return false;
                    }

					// 開いたフォルダを記憶
					int count = 0;
					// The opened folder is remembered as soon as a file is picked, before InitForm
					// says whether loading worked.
					string Defaultdir2 = "";
					string[] tree2 = myDialogFile.FileName.ToString().Split('\\', '/');
					for (; count < tree2.Length - 1; count++)
					{
						Defaultdir2 = Defaultdir2 + tree2[count] + Path.DirectorySeparatorChar;
					}
					MainSetting.Default.OpenDirectory = Defaultdir2;

					myDialogFile.Dispose();

					string selected_file = selectFileName;

					//FormNameはファイル名
					string[] tree = selected_file.Split('\\', '/');
					selected_file = tree[tree.Length - 1];

					// The window title is the bare file name, and SaveFilePath keeps the full path
					// for later overwrite saves.
					FuncCode_Form = new FuncCodeForm(Main_stateSecretDecode);
					FuncCode_Form.Activated += new EventHandler(ChangeMenu_FuncCodeFormActive);
					FuncCode_Form.FormName = selected_file;
					FuncCode_Form.SaveFilePath = selectFileName;
					FuncCode_Form.NAmpNo = myFormFileAmp.ComboBox_INV_Target_index;

					// OPEN_FILE codes: 0 shows the window, 1 is an unsupported extension, 3 is a
					// failure to open the saved file, and any other code also reports an
					// unsupported extension.
					int nRtn = FuncCode_Form.InitForm((int)USER_FILE_INIT_TABLE_NO.OPEN_FILE);

					switch (nRtn)
					{
						case 0:
							FuncCode_Form.SaveFilePath = selectFileName;
							tree = selectFileName.Split('\\', '/');
							// A window loaded from a file starts with IsSaveFile false, while
							// windows created new or read from the inverter start with it true.
							FuncCode_Form.IsSaveFile = false;
							FuncCode_Form.FuncCodeName = tree[tree.Length - 1];
							FuncCode_Form.MdiParent = this;
							FuncCode_Form.Show();
							break;
						case 1:
							FuncCode_Form.Dispose();
							Common.dispWarning(Properties.Resources.WarnMsg_UncorrespondenceExtention);
							break;
						case 3:
							FuncCode_Form.Dispose();
							Common.dispWarning(Properties.Resources.WarnMsg_FailureOpenSaveFile);
							break;
						default:
							FuncCode_Form.Dispose();
							Common.dispWarning(Properties.Resources.WarnMsg_UncorrespondenceExtention);
							break;
					}
					break;
				case (sbyte)(Dialog_FileOrTouch.BUTTON_STATUS.ONLINE):			//	=2    
					// The index the user selected becomes the connection index of the inverter
					// read.
					int select_connection_id_index = myFormFileAmp.ComboBox_INV_Target_index;

					// Connection checks are suspended for the whole read, so the poller does not
					// talk to the device at the same time.
					StopConnectionCheck();
					CreateFuncCodeFormByInverterRead(select_connection_id_index, false);
					StartConnectionCheck();
					break;

				default:
					break;
			}
			// Returns true once the dialog flow has completed, even if no window was created.
			myFormFileAmp.Dispose();
			return true;
		}

        /// <summary>
        /// インバータの情報を読み込み、ファンクションコードフォームを作成する
        /// </summary>
        public void CreateFuncCodeFormByInverterRead(int index, bool isTraceBack)
        {
            // Takes the next "FunctionN" name as the form name.
            CreateFuncCodeFormByInverterRead(index, isTraceBack, "Function" + funcWindowCount);
            // The counter goes up even when the guard inside refuses or the read fails.
            funcWindowCount++;
        }

        /// <summary>
        /// インバータの情報を読み込み、ファンクションコードフォームを作成する
        /// ファイル名を、任意に指定することもできる
        /// </summary>
        public void CreateFuncCodeFormByInverterRead(int index, bool isTraceBack, string formName)
		{
			//1.FuncCodeFormの数チェック
			int nFuncCodeFormCount = 0;
			// The trace and count guard lives here, so every caller gets it.
			foreach (Form ch in this.MdiChildren)
			{
				//トレース起動中は帰る
				if (ch.GetType().FullName == "VGX_LOADER.RealTimeTraceForm")
				{
					RealTimeTraceForm RealTimeTrace = (RealTimeTraceForm)ch;
					if (RealTimeTrace.GetTraceRunning() == true)
					{
						Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
						return ;
					}
				}
				//Function画面数のカウント
				if (ch.GetType().FullName == "VGX_LOADER.FuncCodeForm")
				{
					nFuncCodeFormCount = nFuncCodeFormCount + 1;
				}
			}

			// With five function-code windows already open, nothing is read.
			if (nFuncCodeFormCount > 4)
			{
				Common.dispWarning(Properties.Resources.WarnMsg_FunccodeOpenDialog);
				return ;
			}
			
			//インバータから読み込み IO-5 対応
			ConnectionApi api = new ConnectionApi();
			// A fresh ConnectionApi is readied before the read. It is separate from the one the
			// poller uses.
			api.ReadyState();
			
			// ウィンドウを生成.インスタンスはMDIChild[]に
			FuncCodeForm NewMDIChild = new FuncCodeForm(Main_stateSecretDecode);

			// A traceback read-out gets the traceback menu handler, which disables trace commands
			// and editing.
			if (isTraceBack) {
				NewMDIChild.Activated += new EventHandler(ChangeMenu_FuncCodeFormActive_TraceBackMode);
			} else {
				NewMDIChild.Activated += new EventHandler(ChangeMenu_FuncCodeFormActive);
			}
                        
			NewMDIChild.FormName = formName;
			NewMDIChild.SaveFilePath = "";
			// NAmpNo holds the connection index, and InitForm reads from that connection.
			NewMDIChild.NAmpNo = index;		//コネクション番号(重要)
			NewMDIChild.IsTraceBackMode = isTraceBack;

			// READ_INVERTER codes: 0 shows the window, 3 is an unsupported extension, 6 means the
			// model could not be read, 10 means the user cancelled. Any other code closes the
			// window silently.
			int nRtn = NewMDIChild.InitForm((int)USER_FILE_INIT_TABLE_NO.READ_INVERTER);

			switch (nRtn)
			{
				case 0:
					// The window is switched into traceback mode only after a successful read.
					if (isTraceBack) {
						NewMDIChild.ChangeTraceBackMode();
					}
					NewMDIChild.IsSaveFile = true;
					NewMDIChild.FuncCodeName = NewMDIChild.FormName;
					NewMDIChild.MdiParent = this;
					NewMDIChild.Show();
					break;

				case 3:	
					NewMDIChild.Dispose();
					Common.dispWarning(Properties.Resources.WarnMsg_UncorrespondenceExtention);
					break;

				// With code 6 the window is disposed and a model-not-read warning is shown.
				case 6:
					NewMDIChild.Dispose();
					Common.dispWarning(Properties.Resources.WarnMsg_NotGetINVModel);
					break;

				// A user cancel is reported as information, not as a warning.
				case 10:
					NewMDIChild.Dispose();
					Common.dispInfoOK(Properties.Resources.InfoMsg_UserCancel);
					break;

				default:
					NewMDIChild.Dispose();
					break;
			}
		}
		
        
		//VMC_IO5対応
		//+αでタッチパネルをつないでいるかを判断して処理を決める
		//switch文が変わっただけでアクセス関数は変わらない
		public unsafe bool FuncCodeForm_Making_TouchPanel(bool flg)
		{
			// Touch-panel counterpart of FuncCodeForm_Making_Inv, with the same three actions.
			// When flg is false it only runs the guard and returns true.
			int nFuncCodeFormCount = 0;
			foreach (Form ch in this.MdiChildren)
			{
				//トレース起動中は帰る
				if (ch.GetType().FullName == "VGX_LOADER.RealTimeTraceForm")
				{
					RealTimeTraceForm RealTimeTrace = (RealTimeTraceForm)ch;
					if (RealTimeTrace.GetTraceRunning() == true)
					{
						Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
						return false;
					}
				}
				//ファンクションコードフォーム数のカウント
				if (ch.GetType().FullName == "VGX_LOADER.FuncCodeForm")
				{
					nFuncCodeFormCount = nFuncCodeFormCount + 1;
				}
			}

			if (nFuncCodeFormCount > 4)
			{
				Common.dispWarning(Properties.Resources.WarnMsg_FunccodeOpenDialog);
				return false;
			}

			// 転送ファンクションコードのテスト
			byte[] strFunction = new byte[500];
			strFunction[0] = (byte)'=';

			int nNo = -1;

			// All work happens inside this branch. Both shown callers pass true.
			if (flg == true)
			{
				Dialog_FileOrTouch myFormFileTouch = new Dialog_FileOrTouch();
				myFormFileTouch.StartPosition = FormStartPosition.CenterParent;

				//接続インバータ一覧の取得
				try
				{
					// On this path, failing to fetch the list shows the file-not-found warning.
					string[] list = API.GetConnectionInverterList( );
					myFormFileTouch.SetTargetInverterList(list);
				}
				catch
				{
					// Returns false without disposing the choice dialog.
					Common.dispWarning(Properties.Resources.WarnMsg_FileNotFound);
					return false;
				}

				// インバータ数 取得
				API.Loader_Func_ConnectionNo_Get(&nNo);
				//インバータ数の表示
				myFormFileTouch.SetInvNum(nNo);
				
				// Modal choice. ButtonState is compared below against codes cast to byte.
				myFormFileTouch.ShowDialog();

				int nSelect = myFormFileTouch.ComboBox_INV_Target_index;

				// Only the create, read and online codes act. Anything else just disposes the
				// dialog.
				switch (myFormFileTouch.ButtonState)
				{
                    case (byte)(Dialog_FileOrTouch.BUTTON_STATUS.CREATE):			//	=0    
						Dialog_Initialization myFormIni = new Dialog_Initialization();
						myFormIni.StartPosition = FormStartPosition.CenterParent;
						myFormIni.AddComboBox_Type(0);
						// Short-circuit: a failed InitDialog skips the dialog, and a cancel or
						// empty path skips creation. None of these shows a warning on this path.
						if (myFormIni.InitDialog() && myFormIni.ShowDialog() == DialogResult.OK && myFormIni.FilePath != "")	// 他の作成経路と同じく InitDialog で一覧を作ってから表示する
						{
							// ウィンドウを生成.インスタンスはMDIChild[]に
							FuncCodeForm NewMDIChild = new FuncCodeForm(Main_stateSecretDecode);
							NewMDIChild.Activated += new EventHandler(ChangeMenu_FuncCodeFormActive);

							NewMDIChild.NKisyu = myFormIni.InvTypeIndex;
							NewMDIChild.NInitSetVal = myFormIni.SelectTikiIndex;
							NewMDIChild.NINVCapa = myFormIni.InvCapaIndex;	// 選んだINV容量を渡す（_Making_Inv と同じ）
							NewMDIChild.NVolt = myFormIni.VoltageIndex;
							NewMDIChild.NCapa = myFormIni.CapacityIndex;
							NewMDIChild.NAmpNo = myFormFileTouch.ComboBox_INV_Target_index;
							NewMDIChild.SaveFilePath = "";
							NewMDIChild.FormName = "Function" + funcWindowCount;
							funcWindowCount++;
							
							string[] treeName = myFormIni.FilePath.Split('\\', '/');
							NewMDIChild.FileName = treeName[treeName.Length - 1];
							NewMDIChild.FIT_Label_SaveFileData = "";
							NewMDIChild.FileNamePath = myFormIni.FilePath;
							NewMDIChild.NAmpNo = myFormFileTouch.ComboBox_INV_Target_index;

							switch (NewMDIChild.InitForm((int)USER_FILE_INIT_TABLE_NO.CHANGE_FORM))
							{
								case 0:
									NewMDIChild.IsSaveFile = true;
									NewMDIChild.MdiParent = this;
									NewMDIChild.Show();
									break;
								case 1:
									Common.dispWarning(Properties.Resources.WarnMsg_IllegalFile);
									NewMDIChild.Dispose();
									break;
								case 3:
									Common.dispWarning(Properties.Resources.WarnMsg_FileNotFound);
									NewMDIChild.Dispose();
									break;
								default:
									Common.dispWarning(Properties.Resources.WarnMsg_IllegalFile);
									NewMDIChild.Dispose();
									break;
							}
						}
						myFormIni.Dispose();
						break;
					
                    case (byte)(Dialog_FileOrTouch.BUTTON_STATUS.READ):			//	=1     
						OpenFileDialog myDialogFile = new OpenFileDialog();

						string selectFileName = "";

						// 初期フォルダの設定
						if( MainSetting.Default.OpenDirectory != null){
							// 開いたフォルダがまだなければ、Windows のダイアログと同じく最後に使ったフォルダ (保存先) から始める
							myDialogFile.InitialDirectory = MainSetting.Default.OpenDirectory != "" ? MainSetting.Default.OpenDirectory : MainSetting.Default.SaveDirectory;
						}else{
							myDialogFile.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
						}
																							
						// 開くファイルフィルタ
						myDialogFile.Filter = Properties.Resources.OpenDlg_Filter_FNX_Files_Name  + "(*.FN1)|*.FN1" + "|" +
												 Properties.Resources.OpenDlg_Filter_CSV_Files_Name  + "(*.CSV)|*.CSV" + "|" +
												 Properties.Resources.OpenDlg_Filter_FNC_Files_Name  + "(*.FNC)|*.FNC" ;
						
						// Restores the process's current folder after the dialog and only accepts
						// existing files and folders.
						myDialogFile.RestoreDirectory = true;
						myDialogFile.CheckFileExists = true;
						myDialogFile.CheckPathExists = true;

						FuncCodeForm FuncCode_Form;

						if (myDialogFile.ShowDialog() == DialogResult.OK)
						{
							selectFileName = myDialogFile.FileName;
						}
						else
						{
							myFormFileTouch.Dispose();
							myDialogFile.Dispose();
							return false;
						}

						// 開いたフォルダを記憶
						int count = 0;

						string Defaultdir = "";
						string[] tree2 = myDialogFile.FileName.ToString().Split('\\', '/');
						for (; count < tree2.Length - 1; count++)
						{
							Defaultdir = Defaultdir + tree2[count] + Path.DirectorySeparatorChar;
						}
						MainSetting.Default.OpenDirectory = Defaultdir;
						
						myDialogFile.Dispose();

						string selected_file = selectFileName;
						//FormNameはファイル名
						string[] tree = selected_file.Split('\\', '/');
						selected_file = tree[tree.Length - 1];

						FuncCode_Form = new FuncCodeForm(Main_stateSecretDecode);
						FuncCode_Form.Activated += new EventHandler(ChangeMenu_FuncCodeFormActive);
						FuncCode_Form.FormName = selected_file;
						FuncCode_Form.SaveFilePath = selectFileName;
						FuncCode_Form.NAmpNo = myFormFileTouch.ComboBox_INV_Target_index;


						switch (FuncCode_Form.InitForm((int)USER_FILE_INIT_TABLE_NO.OPEN_FILE))
						{
							case 0:
								FuncCode_Form.SaveFilePath = selectFileName;
								tree = selectFileName.Split('\\', '/');
								FuncCode_Form.IsSaveFile = false;
								FuncCode_Form.FuncCodeName = tree[tree.Length - 1];
								FuncCode_Form.MdiParent = this;
								FuncCode_Form.Show();
								break;

							case 1:
								FuncCode_Form.Dispose();
								Common.dispWarning(Properties.Resources.WarnMsg_UncorrespondenceExtention);
								break;

							case 3:
								FuncCode_Form.Dispose();
								Common.dispWarning(Properties.Resources.WarnMsg_FailureOpenSaveFile);
								break;

							default:
								FuncCode_Form.Dispose();
								Common.dispWarning(Properties.Resources.WarnMsg_UncorrespondenceExtention);
								break;
						}
						break;

                    // The online read here builds the window directly and does not call
                    // StopConnectionCheck and StartConnectionCheck around it.
                    case (byte)(Dialog_FileOrTouch.BUTTON_STATUS.ONLINE):			//	=2    
						FuncCodeForm OnlineMDIChild = new FuncCodeForm(Main_stateSecretDecode);
						OnlineMDIChild.Activated += new EventHandler(ChangeMenu_FuncCodeFormActive);
						OnlineMDIChild.FormName = "Function" + funcWindowCount;
						funcWindowCount++;
						OnlineMDIChild.SaveFilePath = "";
						OnlineMDIChild.NAmpNo = myFormFileTouch.ComboBox_INV_Target_index;

						// Here code 4 means the user cancelled, not 10 as in
						// CreateFuncCodeFormByInverterRead.
						switch (OnlineMDIChild.InitForm((int)USER_FILE_INIT_TABLE_NO.READ_INVERTER))
						{
							case 0:
								OnlineMDIChild.IsSaveFile = true;
								OnlineMDIChild.FuncCodeName = OnlineMDIChild.FormName;
								OnlineMDIChild.MdiParent = this;
								OnlineMDIChild.Show();
								break;

							case 3:	
								OnlineMDIChild.Dispose();
								Common.dispWarning(Properties.Resources.WarnMsg_UncorrespondenceExtention);
								break;

							case 4:
								OnlineMDIChild.Dispose();
								Common.dispInfoOK(Properties.Resources.InfoMsg_UserCancel);
								break;

							case 6:
								OnlineMDIChild.Dispose();
								Common.dispWarning(Properties.Resources.WarnMsg_NotGetINVModel);
								break;

							default:
								OnlineMDIChild.Dispose();
								break;
						}
						break;

					default:
						break;
				}
				myFormFileTouch.Dispose();
			}

			// Returns true even when nothing was created.
			return true;
		}
		
        //リアルタイムトレース表示
		//ドラッグアンドドロップで利用
		public bool RealTimeTraceForm_Making(string filePath, RealTimeTraceForm.TRACE_MODE mode)
		{
			// ウィンドウを生成.インスタンスはMDIChild[]に
			RealTimeTraceForm NewMDIChild = null;

			// Inside this method, mode is the trace-mode parameter, not the launch-mode field of
			// the form.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			Dialog_FileOrAmp myFormFileAmp = null;

			// The choice dialog built here is only used to check that the inverter list can be
			// fetched.
			nType = DLL_API.getType();
			dataComm = DLL_API.getSetting(nType);

			if (dataComm.IsTPConnect())
			{
				myFormFileAmp = new Dialog_FileOrAmp(Dialog_FileOrAmp.AmpOrTouch.Touch);
			}
			else
			{
				myFormFileAmp = new Dialog_FileOrAmp(Dialog_FileOrAmp.AmpOrTouch.Amp);
			}

			myFormFileAmp.StartPosition = FormStartPosition.CenterParent;

			//接続インバータ一覧の取得
			try
			{
				string[] list = API.GetConnectionInverterList();
				myFormFileAmp.SetTargetInverterList(list);
			}
			catch
			{
				Common.dispWarning(Properties.Resources.WarnMsg_TargetInverterNotFound);
				return false;
			}
			finally
			{
				// The finally block disposes the dialog on both the failure return and the normal
				// path.
				myFormFileAmp.Dispose();
			}

			// 既存画面の存在確認
			foreach (Form ch in this.MdiChildren)
			{
				// Only one trace window may exist. The first one found decides: same mode means
				// reuse, a different mode means refuse.
				if (ch.GetType().FullName == "VGX_LOADER.RealTimeTraceForm")
				{
					NewMDIChild = (RealTimeTraceForm)ch;
					// Same mode: the existing window is activated and reused.
					if (NewMDIChild.TraceMode == mode)
					{
						ch.Activate();
						break;
					}
					else
					{
						// A trace window of another mode is open, so a warning is shown and
						// nothing opens.
						NewMDIChild = null;
						Common.dispWarning(Properties.Resources.WarnMsg_TraceNotOpen);
						return false;
					}
				}
			}

			// An empty path just brings the existing window forward.
			if (NewMDIChild != null)
			{
				// A refused file load in the reused window is reported with the trace-running
				// warning.
				if (filePath != "" && !NewMDIChild.TraceOpenFile(filePath))
				{
					Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
					return false;
				}
			}
			else
			{
				// 該当画面が無い場合 生成
				NewMDIChild = new RealTimeTraceForm(mode);

				//MDIChildがアクティブ時のメニューコントロール切り替え
				switch (mode)
				{
					// The menu handler depends on the trace mode: real-time, historical or
					// traceback.
					case RealTimeTraceForm.TRACE_MODE.RTM:
						NewMDIChild.Activated += new EventHandler(ChangeMenu_RealTimeTraceFormActive);
						break;
					case RealTimeTraceForm.TRACE_MODE.HIM:
						NewMDIChild.Activated += new EventHandler(ChangeMenu_HistoricalTraceFormActive);
						break;
					case RealTimeTraceForm.TRACE_MODE.TBM:
						NewMDIChild.Activated += new EventHandler(ChangeMenu_TraceBackFormActive);
						break;
				}
				
				NewMDIChild.Activate();
				// A failed load still shows the new empty trace window, but returns false.
				if (filePath != "" && !NewMDIChild.TraceOpenFile(filePath))
				{
					Common.dispWarning(Properties.Resources.WarnMsg_FailureOpenSaveFile);
					NewMDIChild.MdiParent = this;
					NewMDIChild.Show();
                    return false;
				}

				NewMDIChild.MdiParent = this;
				NewMDIChild.Show();
            }

			return true;
        }

        /// <summary>
        /// 運転モニタの作成
        /// </summary>
        /// <returns></returns>
        public bool DriveMonitorForm_Making()
		{
			//トレース起動中は帰る
			foreach (Form ch in this.MdiChildren)
			{
				// A running trace blocks opening the drive monitor.
				if (ch.GetType().FullName == "VGX_LOADER.RealTimeTraceForm")
				{
					RealTimeTraceForm RealTimeTrace = (RealTimeTraceForm)ch;
					if (RealTimeTrace.GetTraceRunning() == true)
					{
						Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
						return false;
					}
				}
			}

			// ウィンドウを生成.インスタンスはMDIChild[]に
			DriveMonitorForm NewMDIChild = null;

			//既存画面の存在確認
			NewMDIChild = null;
			// Wait cursor while the existing window is searched for or the new one is built.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
			foreach (Form ch in this.MdiChildren)
			{
				// Matched by full type name. A found instance is activated instead of being
				// duplicated.
				if (ch.GetType().FullName == "VGX_LOADER.FormSource.DriveMonitor.DriveMonitorForm")	// 実際の型名で探す
				{
					NewMDIChild = (DriveMonitorForm)ch;
					ch.Activate();
					break;
				}
				NewMDIChild = null;
			}

			//該当画面が無い場合 生成
			if (NewMDIChild == null)
			{
				// The drive monitor uses the easy-menu handler, so document file actions stay
				// disabled while it is active.
				NewMDIChild = new DriveMonitorForm();
				NewMDIChild.MdiParent = this;
				NewMDIChild.Activate();
				// The handler is attached after Activate, so it runs on later activations of this
				// window.
				NewMDIChild.Activated += new EventHandler(ChangeMenu_EasyMenuFormActive);
				NewMDIChild.Show();					//Make DriveMonitor
			}

			return true;
		}
		
		//インバーターのオフライン保存ファイルを開く
		public bool FuncCodeForm_Making_Inv_OpenFile(string filePath)
		{
			// Opens a saved function-code file. There is no count guard here: Open, FileOpen and
			// the READ actions check the limit first.
			bool isChildSet = false;

			// 転送ファンクションコードのテスト
			byte[] strFunction = new byte[500];
			strFunction[0] = (byte)'=';

			Dialog_FileOrAmp myFormFileAmp = null;

			nType = DLL_API.getType();
			dataComm = DLL_API.getSetting(nType);

			if (dataComm.IsTPConnect())
			{
				myFormFileAmp = new Dialog_FileOrAmp(Dialog_FileOrAmp.AmpOrTouch.Touch);
			}
			else
			{
				myFormFileAmp = new Dialog_FileOrAmp(Dialog_FileOrAmp.AmpOrTouch.Amp);
			}

			myFormFileAmp.StartPosition = FormStartPosition.CenterParent;
			
			//接続インバータ一覧の取得
			try
			{
				// The choice dialog is built only to check that the inverter list can be fetched.
				// Its selection is not used.
				string[] list = API.GetConnectionInverterList();
				myFormFileAmp.SetTargetInverterList(list);
			}
			catch
			{
				Common.dispWarning(Properties.Resources.WarnMsg_TargetInverterNotFound);
				return false;
			}
			finally
			{
				// Disposed on every path once the probe is done.
				myFormFileAmp.Dispose();
			}


			// ウィンドウを生成.インスタンスはMDIChild[]に
			FuncCodeForm NewMDIChild = null;

			string selected_file = filePath;
			//FormNameはファイル名
			string[] tree = selected_file.Split('\\', '/');
			selected_file = tree[tree.Length - 1];

			NewMDIChild = new FuncCodeForm(Main_stateSecretDecode);
			NewMDIChild.Activated += new EventHandler(ChangeMenu_FuncCodeFormActive);
			NewMDIChild.FormName = selected_file;
			NewMDIChild.SaveFilePath = filePath;
			// A file opened this way is not bound to any selected inverter, so the connection
			// index is 0.
			NewMDIChild.NAmpNo = 0;

			// The same OPEN_FILE result codes as in FuncCodeForm_Making_Inv.
			int nRtn = NewMDIChild.InitForm((int)USER_FILE_INIT_TABLE_NO.OPEN_FILE);

			switch (nRtn)
			{
				case 0:
					NewMDIChild.SaveFilePath = filePath;
					tree = filePath.Split('\\', '/');
					// A freshly loaded file starts with IsSaveFile false.
					NewMDIChild.IsSaveFile = false;
					NewMDIChild.FuncCodeName = tree[tree.Length - 1];
					NewMDIChild.MdiParent = this;
					NewMDIChild.Show();
					isChildSet = true;
					break;

				case 1:
					NewMDIChild.Dispose();
					Common.dispWarning(Properties.Resources.WarnMsg_UncorrespondenceExtention);
					break;

				case 3:
					NewMDIChild.Dispose();
					Common.dispWarning(Properties.Resources.WarnMsg_FailureOpenSaveFile);
					break;

				default:
					NewMDIChild.Dispose();
					Common.dispWarning(Properties.Resources.WarnMsg_UncorrespondenceExtention);
					break;
			}
            
            return isChildSet;
        }		

		private void MenuConnect_toolStripMenuItem_Click(object sender, EventArgs e)
		{
			openConnectionDialog();
		}
		public void openConnectionDialog()
		{
			// Reloaded so the connection dialog knows whether a touch panel is connected.
			nType = DLL_API.getType();
			dataComm = DLL_API.getSetting(nType);

			// Stays true only if every child is an easy menu, communication form or function-code
			// window, compared by full type name. Any other child, or a running trace, changes the
			// outcome. With no children it stays true.
			bool onLineCommCheck = true;
			foreach (Form ch in this.MdiChildren)
			{
				// Any other open child type marks online communication as not allowed. The dialog
				// receives this flag.
				if (ch.GetType().FullName != "VGX_LOADER.EasyMenuForm" && ch.GetType().FullName != "VGX_LOADER.CommunicationForm" && ch.GetType().FullName != "VGX_LOADER.FuncCodeForm")
				{
					onLineCommCheck = false;
				}
				if (ch.GetType().FullName == "VGX_LOADER.RealTimeTraceForm")
				{
					RealTimeTraceForm RealTimeTrace = (RealTimeTraceForm)ch;
					if (RealTimeTrace.GetTraceRunning() == true)
					{
						Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
						return;
					}
				}
			}

			//接続設定画面
			ConnectionForm connForm = new ConnectionForm(dataComm.IsTPConnect(), onLineCommCheck);
			connForm.StartPosition = FormStartPosition.CenterParent;
			// Polling is suspended while the modal dialog is open and resumed afterwards.
			StopConnectionCheck();
			connForm.ShowDialog();
			StartConnectionCheck();
			connForm.Dispose();
		}

        public unsafe void openCommunicationDialog()
        {

			// The same child scan as openConnectionDialog decides whether online communication is
			// allowed.
			bool onLineCommCheck = true;
            foreach (Form ch in this.MdiChildren)
            {
                if (ch.GetType().FullName != "VGX_LOADER.EasyMenuForm" && ch.GetType().FullName != "VGX_LOADER.CommunicationForm" && ch.GetType().FullName != "VGX_LOADER.FuncCodeForm")
                {
                    onLineCommCheck = false;
                }
                if (ch.GetType().FullName == "VGX_LOADER.RealTimeTraceForm")
                {
                    RealTimeTraceForm RealTimeTrace = (RealTimeTraceForm)ch;
                    if (RealTimeTrace.GetTraceRunning() == true)
                    {
                        Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
                        return;
                    }
                }
            }

			// 通信設定画面
        	CommunicationForm commForm = new CommunicationForm(onLineCommCheck);
			// Owned by the main form so it stays in front of it.
			commForm.Owner = this;
			commForm.StartPosition = FormStartPosition.CenterParent;
            // Polling is suspended while the settings dialog is open.
            StopConnectionCheck();
			commForm.ShowDialog();
            StartConnectionCheck();
			commForm.Dispose();

            //接続確認の設定値をツールボタンのチェック状態に反映
            bool isConnectCheck = false;
            // Reads the library's connect-check flag after the dialog, so the toolbar toggle
            // matches whatever is stored now.
            API.Loader_Com_ConectCheckGet(&isConnectCheck);
            ConnectedCheck_ToolStripButton.Checked = isConnectCheck;
		}

		//編集メニューを開いたときのエクスポート項目表示制御
		private void Edit_ToolStripMenuItem_DropDownOpened(object sender, EventArgs e)
		{
			// Export is hidden by default. It appears only if the active function-code window
			// reports either secret code as decoded.
			Export_ToolStripMenuItem.Visible = false;
			if (IsActive_FuncCodeForm()) 
			{
				FuncCodeForm activeChild = (FuncCodeForm)ActiveMdiChild;
				//解読済みの場合のみファイル出力可能
				if (activeChild.isDecodeSecretCode1()||activeChild.isDecodeSecretCode2())
				{
					Export_ToolStripMenuItem.Visible = true;
				}
			}
		}

		private void Export_ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (IsActive_FuncCodeForm())
			{
				((FuncCodeForm)ActiveMdiChild).ExportDefineFile();
			}
		}
		
		//アクティブな状態がFuncCodeFormかどうか
		private bool IsActive_FuncCodeForm()
		{
			// アクティブな子画面が無い場合
			if (ActiveMdiChild == null){
				return false;
			}else{
				// An exact type match, so subclasses of FuncCodeForm do not count.
				return (this.ActiveMdiChild.GetType() == typeof(FuncCodeForm))?true:false;
			}
		}

		//アクティブな状態がRealTimeTraceFormかどうか
        private bool IsActive_RealTimeTrace()
        {
            // アクティブな子画面が無い場合
            if (ActiveMdiChild == null)
            {
                return false;
            }
            else
            {
                return (this.ActiveMdiChild.GetType() == typeof(RealTimeTraceForm)) ? true : false;
            }
        }

		//タイマーの停止を登録しないと処理されない．
		private void MainForm_FormClosed(System.Object sender, System.Windows.Forms.FormClosedEventArgs  e)
		{
			//スレッドをINTERUPTする
			threadConnectionCheck.Interrupt();
			// Interrupt wakes the poller at its next Sleep or lock wait. The
			// ThreadInterruptedException ends its loop, and Join waits for that.
			threadConnectionCheck.Join();
			threadConnectionCheck = null;
			
			// Nulling the thread first lets Dispose skip a second interrupt. The timers are
			// stopped under the communication lock.
			lock (m_cComLock)
			{
				timerOnline.Stop();
				timerAlarm.Stop();
			}
			// Explicit dispose after close, which also releases the designer components and the
			// timers.
			this.Dispose();
		}
	    
	    //起動画面の最前面表示を解除する
        private void MainForm_Shown(object sender, System.EventArgs e)
        {
            // Once the main window has been shown, the splash no longer stays on top of it.
            Dialog_Opening.SetTopMost(false);

	    }
	    
		//TBM簡単起動
        private void TraceBack_ToolStripMenuItem2_Click(object sender, System.EventArgs e)
        {
          // Opens, or brings forward, the traceback trace window without a file.
          RealTimeTraceForm_Making("", RealTimeTraceForm.TRACE_MODE.TBM);
        }
	    
	    //ブロック線図監視起動
		private void BlockDiagramMonitor_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			BlockDiagramForm_Making();
		}

		/// <summary>
		/// ブロック線図監視画面生成
		/// </summary>
		public bool BlockDiagramForm_Making(string strFilePath)
		{
			// ウィンドウを生成.インスタンスはMDIChild[]に
			BlockDiagramForm NewMDIChild = null;

			// Block-diagram monitors may be opened more than once. The loop above the creation
			// does not change the result.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
						
			foreach (Form ch in this.MdiChildren)
			{
				if (ch.GetType().FullName == "VGX_LOADER.BlockDiagramForm")
				{
					break;
				}
				NewMDIChild = null;
            }

			//複数起動可能なので常に生成
			NewMDIChild = new BlockDiagramForm();
			// The parent is set before loading, so a load failure only disposes the child.
			NewMDIChild.MdiParent = this;

			// 保存されたファイル情報を開く場合
			if(!String.IsNullOrEmpty(strFilePath))
			{
				// A failed load disposes the new window and returns false. The Open and FileOpen
				// callers then warn.
				if (!NewMDIChild.loadSetInfo(strFilePath))
				{
					NewMDIChild.Dispose();
					return false;
				}
			}

			NewMDIChild.Activate();
			NewMDIChild.Show();			//BlockDiagramForm

			return true;
		}

		/// <summary>
		/// ブロック線図監視画面生成
		/// </summary>
		public bool BlockDiagramForm_Making()
		{
			// Starts an empty monitor. An empty path skips loading.
			return BlockDiagramForm_Making(string.Empty);
		}
		
		/// <summary>
		/// Exposes the launch mode to other code.
		/// </summary>
		public int GetMode(){
			return mode;
		}
		
		/// <summary>
		/// 暗号解読状態プロパティ
		/// </summary>
		public FuncCodeForm.SECRET_DECODE_STATE SetGetMain_stateSecretDecode
		{
			// Other forms read and write the decode state here. New function-code windows receive
			// its current value.
			get { return Main_stateSecretDecode; }
			set { Main_stateSecretDecode = value; }
		}

		//ドラッグアンドドロップによるファイルオープン
		private void MainForm_DragEnter(object sender, DragEventArgs e)
		{
			// ドロップ効果をリンクにする
			e.Effect = DragDropEffects.Link;
		}

		//ドラッグアンドドロップによるファイルオープン
		private void MainForm_DragDrop(object sender, DragEventArgs e)
		{
			// ドラッグされたファイルのパスを配列で受け取る
			string[] filepaths = (string[])e.Data.GetData(DataFormats.FileDrop);

			// 受け取ったファイルパスの配列をループする
			foreach (string filepath in filepaths)
			{
				// Each dropped path goes through FileOpen in turn. Results are ignored because
				// FileOpen shows its own messages.
				FileOpen(filepath);
			}
		}

		/// <summary>
		/// PageSettingsプロパティ:
		/// </summary>
		public System.Drawing.Printing.PageSettings PageSettings
		{
			get
			{
				// Shared print settings. Children receive these objects as arguments.
				return _pageSettings;
			}
			set
			{
				_pageSettings = value;
			}
		}

		/// <summary>
		/// PrinterSettingsプロパティ:
		/// </summary>
		public System.Drawing.Printing.PrinterSettings PrinterSettings
		{
			get
			{
				return _printerSettings;
			}
			set
			{
				_printerSettings = value;
			}
		}

		private void SaveAsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			//名前をつけて保存
			if (IsActive_FuncCodeForm())
			{
				FuncCodeForm activeChild = (FuncCodeForm)ActiveMdiChild;

				// After a successful save-as, the new file name becomes the window's name and
				// caption, and the unsaved flag is cleared.
				if (activeChild.FileSaveToName())
				{
					string[] tree = activeChild.SaveFilePath.Split('\\', '/');
					activeChild.IsSaveFile = false;
					activeChild.FuncCodeName = tree[tree.Length - 1];
					this.Text = this.Text = "FRENIC Loader - " + activeChild.FuncCodeName;
				}
			}

			//名前をつけて保存
			if (IsActive_RealTimeTrace())
			{
				// For a trace window, save-as is delegated to the trace window.
				RealTimeTraceForm activeChild = (RealTimeTraceForm)ActiveMdiChild;
				activeChild.TraceSaveAs();
			}
		}

		private void Close_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Closes only the active child. It does nothing when none is active.
			if (ActiveMdiChild == null)
			{
				return;
			}
			ActiveMdiChild.Close();
		}

		private void ExitToolsStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		///  Toolバー：メイン
		/// </summary>
		private void MainToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// With CheckOnClick, Checked already holds the new state when this runs.
			ToolStrip.Visible = this.Main_ToolStripMenuItem.Checked;
		}

		/// <summary>
		///  StatusBar の表示、非表示を切り換えます。
		/// </summary>
		private void StatusBarToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Hides or shows the strip and the two separate status labels together.
			this.statusStrip.Visible = this.StatusBar_ToolStripMenuItem.Checked;
			this.label_info.Visible = this.StatusBar_ToolStripMenuItem.Checked;
			this.label_OnlineStatus.Visible = this.StatusBar_ToolStripMenuItem.Checked;
			this.label_AlarmStatus.Visible = this.StatusBar_ToolStripMenuItem.Checked;
		}

		private int getNewFormNumber(String formName)
		{
			// Returns one more than the highest FormNumber among function-code windows with this
			// name, with a floor of 1. Windows numbered 1 and 3 give 4, and no match gives 2.
			int newFormNumber = 1;
			foreach (Form f in MdiChildren)
			{
				if (f is FuncCodeForm)
				{
					FuncCodeForm rFN = (FuncCodeForm)f;
					if (formName == rFN.FormName)
					{
						int formNo = rFN.FormNumber;
						if (newFormNumber < formNo)
						{
							newFormNumber = formNo;
						}
					}
				}
			}
			// With no match the result is 2, because the source window is numbered 1 just before
			// this is called.
			return newFormNumber + 1;
		}

		private void NewWindowToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Opens a second view of the active function-code window, under the usual trace and
			// count guard.
			int nFuncCodeFormCount = 0;
			foreach (Form ch in this.MdiChildren)
			{
				//トレース起動中は帰る
				if (ch.GetType().FullName == "VGX_LOADER.RealTimeTraceForm")
				{
					RealTimeTraceForm RealTimeTrace = (RealTimeTraceForm)ch;
					if (RealTimeTrace.GetTraceRunning() == true)
					{
						Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
						return ;
					}
				}
				//ファンクションコードフォーム数のカウント
				if (ch.GetType().FullName == "VGX_LOADER.FuncCodeForm")
				{
					nFuncCodeFormCount = nFuncCodeFormCount + 1;
				}
			}

			if (nFuncCodeFormCount > 4)
			{
				Common.dispWarning(Properties.Resources.WarnMsg_FunccodeOpenDialog);
				return ;
			}

			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

			// Assumes the active child is a function-code window.
			FuncCodeForm activeChild = (FuncCodeForm)ActiveMdiChild;

			//画面番号が未設定の場合は1にしておく
			if (activeChild.FormNumber == 0)
			{
				// An unnumbered source window becomes number 1 and is retitled, so the copy gets
				// 2.
				activeChild.FormNumber = 1;
				activeChild.Text = activeChild.FormTitle;
			}

			// ウィンドウを生成.インスタンスはMDIChild[]に
			FuncCodeForm NewMDIChild = new FuncCodeForm(Main_stateSecretDecode);
			NewMDIChild.Activated += new EventHandler(ChangeMenu_FuncCodeFormActive);

			NewMDIChild.FormName = activeChild.FormName;
			// The copy shares the form name and takes the next free number.
			NewMDIChild.FormNumber = getNewFormNumber(activeChild.FormName);

			NewMDIChild.NKisyu = activeChild.NKisyu;
			NewMDIChild.NVolt = activeChild.NVolt;
			NewMDIChild.NCapa = activeChild.NCapa;
			NewMDIChild.NInitSetVal = activeChild.NInitSetVal;
			NewMDIChild.SaveFilePath = activeChild.SaveFilePath;
			NewMDIChild.NAmpNo = activeChild.NAmpNo;

			// The new window builds its content from the active one.
			NewMDIChild.CreateNewWindow(activeChild);
		
			NewMDIChild.MdiParent = this;
			NewMDIChild.Show();

			// Restores the cursor set to wait above.
			System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
		}

		private void CascadeToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Arranges the MDI children. The menu handlers disable these commands when there are
			// no children.
			this.LayoutMdi(MdiLayout.Cascade);
        }

		private void TileVerticalToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.LayoutMdi(MdiLayout.TileVertical);
        }

		private void TileHorizontalToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.LayoutMdi(MdiLayout.TileHorizontal);
        }

		private void ArrangeIconsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.LayoutMdi(MdiLayout.ArrangeIcons);
        }

		private void EasyMenuToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			EasyMenuForm_Making();
		}

		private void CommunicationSettingCToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			openCommunicationDialog();
		}

		//＜機能コードの読み込み＞
		private void FuncCodeSet_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Same guard as the creators it calls, which check again.
			int nFuncCodeFormCount = 0;
			foreach (Form ch in this.MdiChildren)
			{
				//トレース起動中は帰る
				if (ch.GetType().FullName == "VGX_LOADER.RealTimeTraceForm")
				{
					RealTimeTraceForm RealTimeTrace = (RealTimeTraceForm)ch;
					if (RealTimeTrace.GetTraceRunning() == true)
					{
						Common.dispWarning(Properties.Resources.WarnMsg_TraceRunningStart);
						return ;
					}
				}
				//ファンクションコードフォーム数のカウント
				if (ch.GetType().FullName == "VGX_LOADER.FuncCodeForm")
				{
					nFuncCodeFormCount = nFuncCodeFormCount + 1;
				}
			}

			if (nFuncCodeFormCount > 4)
			{
				Common.dispWarning(Properties.Resources.WarnMsg_FunccodeOpenDialog);
				return ;
			}

			// TouchPanelFlg picks the flow, as on the toolbar button.
			if (!MainSetting.Default.TouchPanelFlg)
			{
				FuncCodeForm_Making_Inv(true);
			}
			else
			{
				FuncCodeForm_Making_TouchPanel(true);
			}
		}

		//VGX動作モード切替メニュー選択時
		private void VGXMode_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Already in VGX mode: nothing changes.
			if (GetVGXModeValue() == 0)  // VGXモード選択時
			{	
				// メニュー状態及び動作モードは不変
			}
			else
			{
				// Writes 0 and then re-reads, so the check marks follow the stored value. For a
				// model other than VG1 the re-read gives -1, so VGX is checked.
				SetVGXModeValue(0);	
				if (GetVGXModeValue() == 2 )  // VG5互換モード
				{
					VG5Mode_ToolStripMenuItem.Checked = true;
					VGXMode_ToolStripMenuItem.Checked = false;
				}
				else
				{
					VGXMode_ToolStripMenuItem.Checked = true;
					VG5Mode_ToolStripMenuItem.Checked = false;
				}
			}
		}

		//VG5互換モード切替メニュー選択時
		private void VG5Mode_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Already in VG5 mode: nothing changes.
			if (GetVGXModeValue() == 2)  // VG5互換モード選択時
			{
				// メニュー状態及び動作モードは不変
			}
			else
			{
				// Writes 2, then sets the check marks from the value read back.
				SetVGXModeValue(2);
				if (GetVGXModeValue() == 2 )  // VG5互換モード
				{
					VG5Mode_ToolStripMenuItem.Checked = true;
					VGXMode_ToolStripMenuItem.Checked = false;
				}
				else
				{
					VGXMode_ToolStripMenuItem.Checked = true;
					VG5Mode_ToolStripMenuItem.Checked = false;
				}
			}
		}

		//表示言語切り替え[日本語]選択時
		private void Japanese_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			English_ToolStripMenuItem.Checked = false;
			Japanese_ToolStripMenuItem.Checked = true;

			// Only SelectLanguage is written. The constructor copies it into Language at the next
			// start, and the warning tells the user to restart.
			MainSetting.Default.SelectLanguage = "ja";

			Common.dispWarning(Properties.Resources.WarnMsg_ChangeLanguage);
		}

		//表示言語切り替え[英語]選択時
		private void English_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			Japanese_ToolStripMenuItem.Checked = false;
			English_ToolStripMenuItem.Checked = true;

			// "us" maps to the English culture when the program next starts.
			MainSetting.Default.SelectLanguage = "us";

			Common.dispWarning(Properties.Resources.WarnMsg_ChangeLanguage);
		}
		
		//接続検索
		private void ConnSearch_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
		}

		//日付時刻設定
		private void DateTime_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Modal date and time dialog, disposed right after it closes.
			Dialog_InvDateTime myFormDateTime = new Dialog_InvDateTime();
			myFormDateTime.ShowDialog();
			myFormDateTime.Dispose();
			myFormDateTime = null;
		}

		//リアルタイムトレース表示
		private void RealTime_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Opens, or brings forward, the real-time trace window without a file.
			RealTimeTraceForm_Making("", RealTimeTraceForm.TRACE_MODE.RTM);          
		}

		//印刷
		private void Print_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			if (IsActive_FuncCodeForm())
			{
				FuncCodeForm activeChild = (FuncCodeForm)ActiveMdiChild;
				activeChild.Print(_pageSettings, _printerSettings);
				return;
			}

			if (IsActive_RealTimeTrace())
			{
				RealTimeTraceForm activeChild = (RealTimeTraceForm)ActiveMdiChild;
				activeChild.Print(_pageSettings, _printerSettings);
			}
		}
		
		//印刷プレビュー
		private void PrintPreview_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{

			if (IsActive_FuncCodeForm())
			{
				FuncCodeForm activeChild = (FuncCodeForm)ActiveMdiChild;
				activeChild.PrintPreview(_pageSettings, _printerSettings);
				return;
			}

			if (IsActive_RealTimeTrace())
			{
				RealTimeTraceForm activeChild = (RealTimeTraceForm)ActiveMdiChild;
				activeChild.PrintPreview(_pageSettings, _printerSettings);
			}


		}
		//ページ設定
		private void PageSetup_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Uses and updates the form's shared print settings, with the 50-unit minimum margins.
			PageSetupDialog pageSetupDialog = new PageSetupDialog();
			// EnableMetric shows the dialog's margin values in metric units.
			pageSetupDialog.EnableMetric = true;
			pageSetupDialog.PageSettings = _pageSettings;
			pageSetupDialog.PrinterSettings = _printerSettings;
			pageSetupDialog.MinMargins = _minMargins;
			pageSetupDialog.ShowHelp = true;

			// Only OK replaces the stored settings. Cancel leaves them as they were.
			if (pageSetupDialog.ShowDialog() == DialogResult.OK)
			{
				_pageSettings = pageSetupDialog.PageSettings;
				_printerSettings = pageSetupDialog.PrinterSettings;
			}
			pageSetupDialog.Dispose();
		}

		//上書き保存
		private void Save_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// A function-code window with no saved path falls back to save-as. Otherwise it
			// overwrites its current file.
			if (IsActive_FuncCodeForm())
			{
				FuncCodeForm activeChild = (FuncCodeForm)ActiveMdiChild;

				//パス保持無：名前をつけて保存
				//パス保持有：上書き保存
				if (activeChild.SaveFilePath == "")
				{
					// After a successful save-as, the new name goes to the window and caption, and
					// IsSaveFile is cleared.
					if (activeChild.FileSaveToName())
					{
						string[] tree2 = activeChild.SaveFilePath.Split('\\', '/');
						activeChild.IsSaveFile = false;
						activeChild.FuncCodeName = tree2[tree2.Length - 1];
						this.Text = this.Text = "FRENIC Loader - " + activeChild.FuncCodeName;
					}
				}
				else
				{
					//上書き保存
					if (activeChild.OverwriteSaveFuncCode(activeChild.SaveFilePath))
					{
						// After a successful overwrite, IsSaveFile is cleared. A failed overwrite
						// leaves it set.
						activeChild.IsSaveFile = false;
					}
				}
		
			}

			//上書き保存
			if (IsActive_RealTimeTrace())
			{
				// For a trace window, the overwrite save is delegated to the trace window.
				RealTimeTraceForm activeChild = (RealTimeTraceForm)ActiveMdiChild;
				activeChild.TraceSaveOverWrite();
			}



		}

		//ヒストリカルトレース
		private void Historical_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			RealTimeTraceForm_Making("", RealTimeTraceForm.TRACE_MODE.HIM);             
		}
		
		//遡及トレース
		private void TraceBack_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			RealTimeTraceForm_Making("", RealTimeTraceForm.TRACE_MODE.TBM);             
		}

		//マルチモニタ
		private void MultiMonitor_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
		}
		
		//運転モニタ
		private void DrivingMonitor_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			DriveMonitorForm_Making();
		}

		//試運転
		private void TrialRun_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
		}

		//オプションモード
		private void Option_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
		}

		//戻る
		private void ToolStripMenuItem_Returns_Click(object sender, System.EventArgs e)
		{
			// The as-cast yields null for any non-function-code child, so undo is skipped.
			FuncCodeForm activeChild = ActiveMdiChild as FuncCodeForm;

			if (activeChild != null)
			{
				activeChild.LET_DataGridView_Undo();
			}
		}

		//初期値設定
		private void ToolStripMenuItem_InitialValue_Click(object sender, System.EventArgs e)
		{
			// Asks the active function-code window to set the factory values.
			FuncCodeForm activeChild = (FuncCodeForm)ActiveMdiChild;

			if (activeChild != null)
			{
				activeChild.LET_SetFactoryValue();
			}
		}
       
		//インバータから読込
		private void ToolStripMenuItem_Retrieval_Click(object sender, System.EventArgs e)
		{
			FuncCodeForm activeChild = (FuncCodeForm)ActiveMdiChild;

			if (activeChild != null)
			{
				activeChild.Retrieval_Preparation_FuncCodeForm();
			}
		}

		//機能情報＆ツールボタン
		private void FuncCodeInfo_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// Menu counterpart of the info toolbar button. With CheckOnClick the new state is
			// already applied, a failed open unchecks the item again, and success also checks the
			// button.
			if (this.FuncCodeInfo_ToolStripMenuItem.Checked == true)
			{
				FuncCodeForm activeChild = (FuncCodeForm)ActiveMdiChild;
				if (activeChild.NewFuncInfoDialog(false) == true)
				{
					FuncCodeInfo_ToolStripButton.Checked = true;
				}
				else
				{
					this.FuncCodeInfo_ToolStripMenuItem.Checked = false ;
				}
			}
			else
			{
				FuncCodeForm activeChild = (FuncCodeForm)ActiveMdiChild;
				activeChild.NewFuncInfoDialog(true);
			}
		}

		//機能コード：フォント
		private void FuncCodeFont_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			FuncCodeForm activeChild = (FuncCodeForm)ActiveMdiChild;

			if (activeChild != null)
			{
				activeChild.LET_DataGridView_SetFontSize();
			}
		}

		//検索
		private void Search_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
		}

		//バージョン情報
		private void About_ToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The version text comes from the "Version" value of an HKLM key. A missing key leaves
			// it empty.
			string Ver = "";
			// Opens the local-machine registry root.
			Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine;
			key = key.OpenSubKey(@"SOFTWARE\Brilanix Electric\FRENIC Loader VG");
			if (key != null)
			{
				Ver = (string)key.GetValue("Version");
				key.Close();
			}

			string strMessage = "";

			// The title line depends on the launch mode. An unknown mode uses the mode-0 title.
			switch (GetMode())
			{
				case 0:
					strMessage = "FRENIC VG Loader\n";
					break;
				case 1:
					strMessage = "FRENIC VG Loader (MES)\n";
					break;
				case 2:
					strMessage = "FRENIC VG Loader (DRAVEVIA)\n";
					break;
				default:
					strMessage = "FRENIC VG Loader\n";
					break;
			}
			strMessage += Ver ;
			strMessage += "\n\nCopyright (C) 2013 Brilanix Electric Co., Ltd.";
			strMessage += "\nAll right reserved.";

			System.Windows.Forms.MessageBox.Show(strMessage, Properties.Resources.Str_Version);
		}

        /// <summary>
        /// 最近使用したファイル 1
        /// </summary>
        private void toolStripMenuItem_LatestFile1_Click(object sender, System.EventArgs e)
        {
            // ファイルオープン
            if (FileOpen(MainSetting.Default.LatestFile_1))
            {
                //前処理と同様にソートを行う
                LatestFileMove(1);
            }
            else
            {
                // FileOpen returned false, so a warning is shown and slot 1 is removed. Success
                // instead moves the slot to the top. The other five handlers do the same for their
                // own slot.
                Common.dispWarning(Properties.Resources.WarnMsg_FileOpen);

                // Removing the entry shifts the slots below it up, then refreshes the menu.
                LatestFileRemove(1);
            }
        }

        /// <summary>
        /// 最近使用したファイル 2
        /// </summary>
        private void toolStripMenuItem_LatestFile2_Click(object sender, System.EventArgs e)
        {
            // ファイルオープン
            if (FileOpen(MainSetting.Default.LatestFile_2))
            {
                //前処理と同様にソートを行う
                LatestFileMove(2);
            }
            else
            {
                Common.dispWarning(Properties.Resources.WarnMsg_FileOpen);

                LatestFileRemove(2);
            }
        }

        /// <summary>
        /// 最近使用したファイル 3
        /// </summary>
        private void toolStripMenuItem_LatestFile3_Click(object sender, System.EventArgs e)
        {
            // ファイルオープン
            if (FileOpen(MainSetting.Default.LatestFile_3))
            {
                //前処理と同様にソートを行う
                LatestFileMove(3);
            }
            else
            {
                Common.dispWarning(Properties.Resources.WarnMsg_FileOpen);

                LatestFileRemove(3);
            }
        }

        /// <summary>
        /// 最近使用したファイル 4
        /// </summary>
        private void toolStripMenuItem_LatestFile4_Click(object sender, System.EventArgs e)
        {
            // ファイルオープン
            if (FileOpen(MainSetting.Default.LatestFile_4))
            {
                //前処理と同様にソートを行う
                LatestFileMove(4);
            }
            else
            {
                Common.dispWarning(Properties.Resources.WarnMsg_FileOpen);

                LatestFileRemove(4);
            }
        }

        /// <summary>
        /// 最近使用したファイル 5
        /// </summary>
        private void toolStripMenuItem_LatestFile5_Click(object sender, System.EventArgs e)
        {
            // ファイルオープン
            if (FileOpen(MainSetting.Default.LatestFile_5))
            {
                //前処理と同様にソートを行う
                LatestFileMove(5);
            }
            else
            {
                Common.dispWarning(Properties.Resources.WarnMsg_FileOpen);

                LatestFileRemove(5);
            }
        }

        /// <summary>
        /// 最近使用したファイル 6
        /// </summary>
        private void toolStripMenuItem_LatestFile6_Click(object sender, System.EventArgs e)
        {
            // ファイルオープン
            if (FileOpen(MainSetting.Default.LatestFile_6))
            {
                //前処理と同様にソートを行う
                LatestFileMove(6);
            }
            else
            {
                Common.dispWarning(Properties.Resources.WarnMsg_FileOpen);

                LatestFileRemove(6);
            }
        }

        /// <summary>
        /// "NoFile" marks an empty slot and hides its item. A filled slot shows "&amp;N name" and
        /// returns false. Otherwise the incoming flag is passed on unchanged.
        /// </summary>
        private bool LatestFileSet(ToolStripMenuItem tsmi, string filePath, bool flg, string str_no)
        {
            // The flag carries through all six calls. See LatestFileInit.
            bool ret = flg;

            // For a filled slot, only the last path segment is displayed.
            if (filePath != "NoFile")
            {// ファイルがあったら表示
                string[] tree2 = filePath.Split('\\', '/');
                tsmi.Visible = true;
                tsmi.Text = str_no + tree2[tree2.Length - 1];
                ret = false;
            }
            else
            {// ファイルがなかったら非表示
                tsmi.Visible = false;
            }

            return ret;
        }

        /// <summary>
        /// 指定した番目を削除して，下に詰める関数
        /// </summary>
        /// <param name="num">削除する番目(１～６)</param>
        private void LatestFileRemove(int num)
        {
            // Removes slot num and shifts the slots below it up. Slot 6 becomes "NoFile". Removing
            // 2 from [A,B,C,D,E,F] gives [A,C,D,E,F,NoFile]. Any value other than 1 to 6 changes
            // nothing.
            int c = num;

            switch (c)
            {
                case 1:
                    MainSetting.Default.LatestFile_1 = MainSetting.Default.LatestFile_2;
                    MainSetting.Default.LatestFile_2 = MainSetting.Default.LatestFile_3;
                    MainSetting.Default.LatestFile_3 = MainSetting.Default.LatestFile_4;
                    MainSetting.Default.LatestFile_4 = MainSetting.Default.LatestFile_5;
                    MainSetting.Default.LatestFile_5 = MainSetting.Default.LatestFile_6;
                    // Slot 6 always ends empty after a removal.
                    MainSetting.Default.LatestFile_6 = "NoFile";
                    break;

                case 2:
                    MainSetting.Default.LatestFile_2 = MainSetting.Default.LatestFile_3;
                    MainSetting.Default.LatestFile_3 = MainSetting.Default.LatestFile_4;
                    MainSetting.Default.LatestFile_4 = MainSetting.Default.LatestFile_5;
                    MainSetting.Default.LatestFile_5 = MainSetting.Default.LatestFile_6;
                    MainSetting.Default.LatestFile_6 = "NoFile";
                    break;

                case 3:
                    MainSetting.Default.LatestFile_3 = MainSetting.Default.LatestFile_4;
                    MainSetting.Default.LatestFile_4 = MainSetting.Default.LatestFile_5;
                    MainSetting.Default.LatestFile_5 = MainSetting.Default.LatestFile_6;
                    MainSetting.Default.LatestFile_6 = "NoFile";
                    break;

                case 4:
                    MainSetting.Default.LatestFile_4 = MainSetting.Default.LatestFile_5;
                    MainSetting.Default.LatestFile_5 = MainSetting.Default.LatestFile_6;
                    MainSetting.Default.LatestFile_6 = "NoFile";
                    break;

                case 5:
                    MainSetting.Default.LatestFile_5 = MainSetting.Default.LatestFile_6;
                    MainSetting.Default.LatestFile_6 = "NoFile";
                    break;

                case 6:
                    MainSetting.Default.LatestFile_6 = "NoFile";
                    break;
            }

            LatestFileInit();
        }

        /// <summary>
        /// 指定した番目だけ，一番上にする
        /// </summary>
        private void LatestFileMove(int num)
        {
            // Rotates slot num to the top and pushes the slots above it down by one. Moving 3 in
            // [A,B,C,D] gives [C,A,B,D]. Slot 1 or any other value leaves the order unchanged, but
            // the menu is still refreshed.
            String filepath = "";
            int c = num;

            switch (c)
            {
                // Slot 2 simply swaps with slot 1.
                case 2:
                    filepath = MainSetting.Default.LatestFile_2;
                    MainSetting.Default.LatestFile_2 = MainSetting.Default.LatestFile_1;
                    MainSetting.Default.LatestFile_1 = filepath;
                    break;

                case 3:
                    filepath = MainSetting.Default.LatestFile_3;
                    MainSetting.Default.LatestFile_3 = MainSetting.Default.LatestFile_2;
                    MainSetting.Default.LatestFile_2 = MainSetting.Default.LatestFile_1;
                    MainSetting.Default.LatestFile_1 = filepath;
                    break;

                case 4:
                    filepath = MainSetting.Default.LatestFile_4;
                    MainSetting.Default.LatestFile_4 = MainSetting.Default.LatestFile_3;
                    MainSetting.Default.LatestFile_3 = MainSetting.Default.LatestFile_2;
                    MainSetting.Default.LatestFile_2 = MainSetting.Default.LatestFile_1;
                    MainSetting.Default.LatestFile_1 = filepath;
                    break;

                case 5:
                    filepath = MainSetting.Default.LatestFile_5;
                    MainSetting.Default.LatestFile_5 = MainSetting.Default.LatestFile_4;
                    MainSetting.Default.LatestFile_4 = MainSetting.Default.LatestFile_3;
                    MainSetting.Default.LatestFile_3 = MainSetting.Default.LatestFile_2;
                    MainSetting.Default.LatestFile_2 = MainSetting.Default.LatestFile_1;
                    MainSetting.Default.LatestFile_1 = filepath;
                    break;

                case 6:
                    filepath = MainSetting.Default.LatestFile_6;
                    MainSetting.Default.LatestFile_6 = MainSetting.Default.LatestFile_5;
                    MainSetting.Default.LatestFile_5 = MainSetting.Default.LatestFile_4;
                    MainSetting.Default.LatestFile_4 = MainSetting.Default.LatestFile_3;
                    MainSetting.Default.LatestFile_3 = MainSetting.Default.LatestFile_2;
                    MainSetting.Default.LatestFile_2 = MainSetting.Default.LatestFile_1;
                    MainSetting.Default.LatestFile_1 = filepath;
                    break;

                // The default case reads a value that is not used afterwards, so the order stays
                // unchanged.
                default:
                    filepath = MainSetting.Default.LatestFile_1;
                    break;
            }

            LatestFileInit();
        }

        /// <summary>
        /// 渡したパスをlistの先頭に入れる
        /// </summary>
        public void LatestFileSet(String filePath)
        {
            // A path already held in any slot leaves the list unchanged. It is not moved to the
            // top.
            if (MainSetting.Default.LatestFile_1 == filePath)
            {
                return;
            }
            if (MainSetting.Default.LatestFile_2 == filePath)
            {
                return;
            }
            if (MainSetting.Default.LatestFile_3 == filePath)
            {
                return;
            }
            if (MainSetting.Default.LatestFile_4 == filePath)
            {
                return;
            }
            if (MainSetting.Default.LatestFile_5 == filePath)
            {
                return;
            }
            if (MainSetting.Default.LatestFile_6 == filePath)
            {
                return;
            }


            //番号の大きい方から順に下へずらす
            MainSetting.Default.LatestFile_6 = MainSetting.Default.LatestFile_5;
            // A new path goes to the front, and the old slot 6 falls off the list.
            MainSetting.Default.LatestFile_5 = MainSetting.Default.LatestFile_4;
            MainSetting.Default.LatestFile_4 = MainSetting.Default.LatestFile_3;
            MainSetting.Default.LatestFile_3 = MainSetting.Default.LatestFile_2;
            MainSetting.Default.LatestFile_2 = MainSetting.Default.LatestFile_1;
            MainSetting.Default.LatestFile_1 = filePath;

            // Refreshes the menu so the new entry shows at once.
            LatestFileInit();
        }

        /// <summary>
        /// 表示を整える関数
        /// </summary>
        private void LatestFileInit()
        {
            // The header's Available flag starts true and turns false as soon as any slot holds a
            // file, so the header item appears only when all six slots are empty.
            this.LatestFile_ToolStripMenuItem.Available = true;

            // "&1 "とすることで，番号をアクセスキーにする
            this.LatestFile_ToolStripMenuItem.Available = LatestFileSet(this.LatestFile1_toolStripMenuItem, MainSetting.Default.LatestFile_1, this.LatestFile_ToolStripMenuItem.Available, "&1 ");
            this.LatestFile_ToolStripMenuItem.Available = LatestFileSet(this.LatestFile2_toolStripMenuItem, MainSetting.Default.LatestFile_2, this.LatestFile_ToolStripMenuItem.Available, "&2 ");
            this.LatestFile_ToolStripMenuItem.Available = LatestFileSet(this.LatestFile3_toolStripMenuItem, MainSetting.Default.LatestFile_3, this.LatestFile_ToolStripMenuItem.Available, "&3 ");
            this.LatestFile_ToolStripMenuItem.Available = LatestFileSet(this.LatestFile4_toolStripMenuItem, MainSetting.Default.LatestFile_4, this.LatestFile_ToolStripMenuItem.Available, "&4 ");
            this.LatestFile_ToolStripMenuItem.Available = LatestFileSet(this.LatestFile5_toolStripMenuItem, MainSetting.Default.LatestFile_5, this.LatestFile_ToolStripMenuItem.Available, "&5 ");
            this.LatestFile_ToolStripMenuItem.Available = LatestFileSet(this.LatestFile6_toolStripMenuItem, MainSetting.Default.LatestFile_6, this.LatestFile_ToolStripMenuItem.Available, "&6 ");
        }

        /// <summary>
        /// 接続情報による機能を使えるか使わないかを制御する
        /// </summary>
        private void GetConnectInfo()
        {
            // 最終登録情報１件取得
            ConnectDoc cdoc = new ConnectDoc();
            // Loads the last registered connection info, then disposes the document immediately.
            cdoc.getConnectInfo();
            cdoc.Dispose();
            cdoc = null;

            // The settings document supplies the model information that drives the feature
            // switches.
            MainDoc doc = new MainDoc();
            SettingInfo setInfo = doc.getSettingInfo();

            // The model and generation codes are read with argument 5, as given.
            byte invType = setInfo.getbyKisyuCode(5);
            byte gen = setInfo.getbyGenerationCode(5);
            // A null lookup means no matching model, and every feature stays disabled.
            InvInfo kisyuInfo = setInfo.getInvInfo(invType, gen);
            
            //検索失敗時は全て無効
            bool fCodeEnable = false;
            bool realTraceEnable = false;
            bool himTraceEnable = false;
            bool trBackTraceEnable = false;

			// Lookup failed: function codes and all three trace kinds are disabled.
			if (kisyuInfo == null) {
				fCodeEnable = false;
				himTraceEnable = false;
				realTraceEnable = false;
				trBackTraceEnable = false;
			} else {
				// Each byte flag enables its feature when it is nonzero.
				if (kisyuInfo.m_kisyuInfo.bFuncCodeEnable == 0)
				{
					fCodeEnable = false;
				}
				else
				{
					fCodeEnable = true;
				}
				
				if (kisyuInfo.m_kisyuInfo.bRealTraceEnable== 0)
				{
					realTraceEnable = false;
				}
				else
				{
					realTraceEnable = true;
				}
				if (kisyuInfo.m_kisyuInfo.bHistTraceEnable == 0)
				{
					himTraceEnable = false;
				}
				else
				{
					himTraceEnable = true;
				}		
				if (kisyuInfo.m_kisyuInfo.bTraceBackEnable == 0)
				{
					trBackTraceEnable = false;
				}
				else
				{
					trBackTraceEnable = true;
				}
			}

			// Each flag is stored in MainSetting, which the menu handlers read later, and applied
			// to its button and menu item right away.
			MainSetting.Default.FuncCodeEnable = fCodeEnable;
			FuncCode_ToolStripButton.Enabled = fCodeEnable;
			FuncCodeSet_ToolStripMenuItem.Enabled = fCodeEnable;


			MainSetting.Default.RealTraceEnable = realTraceEnable;
			RealTime_ToolStripMenuItem.Enabled = realTraceEnable;
            RealTime_ToolStripButton.Enabled = realTraceEnable;
			
			MainSetting.Default.HistTraceEnable = himTraceEnable;
            Historical_ToolStripMenuItem.Enabled = himTraceEnable;
            Historical_ToolStripButton.Enabled = himTraceEnable;
            
			MainSetting.Default.TraceBackEnable = trBackTraceEnable;
            TraceBack_ToolStripMenuItem.Enabled = trBackTraceEnable;
            TraceBack_ToolStripButton.Enabled = trBackTraceEnable;

            kisyuInfo = null;
			setInfo = null;
			doc.Dispose();
			doc = null;

		}
		/// <summary>
		/// 接続確認の有無を取得
		/// </summary>
		public unsafe bool getCheck()
		{
			// The library writes the connect-check flag through the pointer.
			bool isCheck = false;
			API.Loader_Com_ConectCheckGet(&isCheck);
			return isCheck;
		}
		/// <summary>
		/// 接続確認の間隔を取得
		/// </summary>
		public unsafe int getCheckInterval()
		{
			// The library writes the interval through the pointer. The poller passes it to
			// Thread.Sleep as milliseconds.
			int isInterval = 0;
			API.Loader_Com_ConectCheckIntervalGet(&isInterval);
			return isInterval;
		}

		private void ConnectedCheck_ToolStripButton_Click(object sender, EventArgs e)
		{
			// Reads the stored flag before writing the new one, so the change can be detected.
			bool originalValue = getCheck();
			
			// With CheckOnClick, Checked already holds the new state.
			bool newValue=ConnectedCheck_ToolStripButton.Checked;
			
			// Writes the new flag to the library.
			API.Loader_Com_ConectCheckSet(newValue);
			// A warning is shown only when checking goes from on to off.
			if(originalValue == true && newValue == false){
				Common.dispWarning(Properties.Resources.WarnMsg_SelectNotConnectCheck);
			}
		}

		/// <summary>
		/// Alarm and processing flags for one connection, stored in additionalInfo under the
		/// connection ID.
		/// </summary>
		private class ConnectionStatus{
			public bool isAlarm;
			public bool isProcessing;

			public ConnectionStatus(){
				isAlarm=false;
				isProcessing=false;
			}
		}
		/// <summary>
		/// Builds the connection status text.
		/// </summary>
		private void timerOnline_Tick(object sender, EventArgs e)
		{

            // The timer stops during the update and restarts afterwards, so the next second counts
            // from the end of this tick.
            timerOnline.Stop();

			string str = "";
			// Copied once so the polling thread cannot swap it halfway through the tick.
			ConnectViewDataLine conn = currentConnect;
			if(conn!=null){
				bool isProcessing;
				lock (additionalInfo)
				{
					isProcessing = additionalInfo.ContainsKey(conn.nID) && additionalInfo[conn.nID].isProcessing;
				}
				// An online connection whose last response had the processing bit set gets the
				// processing text. Otherwise the line's own state text is shown after the numbered
				// header.
				if(conn.nState==ONL_INV_STATE_ONLINE && isProcessing ){
					str = String.Format(Properties.Resources.Str_StatusHeader,conn.nNo)+Properties.Resources.Str_StatusConnectedAndProcessing;
				}else{
					str = String.Format(Properties.Resources.Str_StatusHeader,conn.nNo)+conn.getDispState();
				}
			}
			// With no current connection the label is cleared.
			this.label_OnlineStatus.Text=str;

            // Restarts the countdown to the next tick.
            timerOnline.Start();
		}
		
		// 接続確認のスレッド
		private unsafe  void GetConnectCheck_SubThread()
		{
			// Each pass checks one checked connection line, then sleeps for the configured
			// interval.
			try{
				while(true){//チェック対象を順番に１つずつ確認する
					// The table is re-read on every pass, so connections added, removed or
					// unchecked take effect on the next pass.
					ConnectViewDataTable dataTable = connectData.getData();

					// data_tableからチェック状態にあるものを対象とする。
					ConnectViewDataLine[] dataTableLines = Array.FindAll<ConnectViewDataLine>(dataTable.dataLines,
						delegate(ConnectViewDataLine line){ return line!=null && line.bCheck==true;});

					// With nothing checked, the current connection is cleared, which blanks both
					// labels, and the cursor resets.
					if(dataTableLines.Length == 0)
					{
						currentConnect = null;
						m_nInvIndex = 0;
					}
					else
					{
						// インデックス保存。範囲外なら先頭から。
						if (0 > m_nInvIndex || dataTableLines.Length <= m_nInvIndex){
							// An out-of-range cursor, for example after lines were unchecked,
							// restarts at the first line and moves on to 1. With three lines the
							// cursor visits 0, 1, 2, then wraps to 0.
							currentConnect = dataTableLines[0];
							m_nInvIndex = 1;
						}else{
							// The line at the cursor is taken, and the cursor moves on for the
							// next pass.
							currentConnect = dataTableLines[m_nInvIndex];
							++m_nInvIndex;//重要
						}

						// 未チェック時 オフライン確定
						if (getCheck()!=true){
							// With checking off, no device call is made and the state is set to 0,
							// which is ONL_INV_STATE_UNKNOWN.
							currentConnect.nState = 0;
						}else{
                            //--------------------------------------------------
                            // データ連携
                            byte byINV_Status = (byte)0;
							// -1 means no check ran. It stays -1 when polling is suspended, and
							// then no flags are updated.
							int nRet = -1;
							lock (m_cComLock)
							{
								// The device call is made inside m_cComLock, so
								// StopConnectionCheck waits for it to finish.
								if (isLockedConnectionCheck != true)
								{
									nRet = API.Loader_Func_Amp_Connect_Check(currentConnect.nID, &byINV_Status);
								}
							}

							// アラーム有りマスク
							if (nRet == 0)
							{
								// Set only on the transition to alarm, so the warning is shown
								// once per alarm and not on every pass.
								bool isNewAlarm = false;
								lock (additionalInfo)
								{
                                // An entry is created on the first successful response from a
                                // connection ID.
                                if (additionalInfo.ContainsKey(currentConnect.nID) != true)
                                {
                                    ConnectionStatus newStatus=new ConnectionStatus();
                                    newStatus.isAlarm = false;
                                    newStatus.isProcessing = false;
                                    additionalInfo.Add(currentConnect.nID, newStatus);
                                }
								// An alarm bit set now on an entry whose last flag was false is a
								// new alarm. The flag then follows the bit on every response.
								if ((byINV_Status & (byte)LCC_INV_STATUS_ALARM) == (byte)LCC_INV_STATUS_ALARM)
								{ 
									// いままでアラームでない時のみ発生させる
									if ( ! additionalInfo[currentConnect.nID].isAlarm )
									{
										isNewAlarm = true;
									}
									additionalInfo[currentConnect.nID].isAlarm = true;
								}
								else
								{
									additionalInfo[currentConnect.nID].isAlarm = false;
								}
								
								//処理中状態はレスポンスでその都度取ってくる
								if ((byINV_Status & (byte)LCC_INV_STATUS_PROCESSING) == (byte)LCC_INV_STATUS_PROCESSING)
								{
									additionalInfo[currentConnect.nID].isProcessing=true;
								}
								else
								{
									// Writing through the reference updates the entry stored in
									// the dictionary.
									ConnectionStatus newStatus=additionalInfo[currentConnect.nID];
									newStatus.isProcessing=false;
								}
								}
								// Shown after the dictionary lock is released, with the connection
								// ID inserted into the message.
								if (isNewAlarm)
								{
									//警告文：第一引数に対象のコネクション番号を入れる
									string strMsg = String.Format(Properties.Resources.WarnMsg_AlarmFound,currentConnect.nID);
									Common.dispWarning(strMsg);
								}
							}
						}
					}
					// The interval is read from the library on every pass. An interrupt from close
					// lands here or at a lock wait and ends the loop through the catch below.
					Thread.Sleep(getCheckInterval());
				}
			 }
			catch(ThreadInterruptedException){}
		}

		/// <summary>
		/// 常時表示アラーム
		/// </summary>
		private void timerAlarm_Tick(object sender, EventArgs e)
		{
			// Copied once for the tick, as in timerOnline_Tick.
			ConnectViewDataLine conn = currentConnect;
			bool isAlarm = false;
			if (conn != null)
			{
				lock (additionalInfo)
				{
					isAlarm = additionalInfo.ContainsKey(conn.nID) && additionalInfo[conn.nID].isAlarm;
				}
			}
			// Text that is showing is cleared on the next tick, so a persistent alarm blinks: one
			// second on, one second off. With no connection it stays cleared.
			if (this.label_AlarmStatus.Text != "" || conn == null)
			{
				this.label_AlarmStatus.Text = "";
			}
			else if (isAlarm)
			{
				// Shows the alarm message with the connection's number, taken from the shared
				// flag.
				this.label_AlarmStatus.Text = String.Format(Properties.Resources.Str_StatusAlarmExist,conn.nNo);
			}
		}

		/// <summary>
		/// StopConnectionCheck
		/// </summary>
		public void StopConnectionCheck()
		{
			// Waits for any in-flight device check to finish. After this returns, the poller makes
			// no calls until StartConnectionCheck.
			lock (m_cComLock)
			{
				isLockedConnectionCheck = true;
			}
		}

		/// <summary>
		/// StartConnectionCheck
		/// </summary>
		public void StartConnectionCheck()
		{
			// Lets the poller resume device checks on its next pass.
			lock (m_cComLock)
			{
				isLockedConnectionCheck = false;
			}
		}

		/// <summary>
		/// Public accessors that let other forms change toolbar button states directly.
		/// </summary>
		public bool TSB_Save_Enabled
		{
			get { return Save_ToolStripButton.Enabled; }
			set { Save_ToolStripButton.Enabled = value; }
		}

		public bool TSB_Print_Enabled
		{
			get { return Print_ToolStripButton.Enabled; }
			set { Print_ToolStripButton.Enabled = value; }
		}

		public bool TSB_PrintPreview_Enabled
		{
			get { return PrintPreview_ToolStripButton.Enabled; }
			set { PrintPreview_ToolStripButton.Enabled = value; }
		}

		public bool TSB_Cutout_Enabled
		{
			get { return Cutout_ToolStripButton.Enabled; }
			set { Cutout_ToolStripButton.Enabled = value; }
		}

		public bool TSB_Copy_Enabled
		{
			get { return Copy_ToolStripButton.Enabled; }
			set { Copy_ToolStripButton.Enabled = value; }
		}

		public bool TSB_Putting_Enabled
		{
			get { return Putting_ToolStripButton.Enabled; }
			set { Putting_ToolStripButton.Enabled = value; }
		}

		public bool TSB_FuncCodeInfo_Enabled
		{
			get { return FuncCodeInfo_ToolStripButton.Enabled; }
			set { FuncCodeInfo_ToolStripButton.Enabled = value; }
		}

		/// <summary>
		/// Despite its name, this property controls FuncCodeRetrieval_ToolStripButton, not
		/// FuncCode_ToolStripButton.
		/// </summary>
		public bool TSB_FuncCode_Enabled
		{
			get { return FuncCodeRetrieval_ToolStripButton.Enabled; }
			set { FuncCodeRetrieval_ToolStripButton.Enabled = value; }
		}

		public bool TSB_RealTime_Enabled
		{
			get { return RealTime_ToolStripButton.Enabled; }
			set { RealTime_ToolStripButton.Enabled = value; }
		}

		public bool TSB_Historical_Enabled
		{
			get { return Historical_ToolStripButton.Enabled; }
			set { Historical_ToolStripButton.Enabled = value; }
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// 閉じずに破棄されたときも接続確認スレッドを止める
			if (disposing && threadConnectionCheck != null)
			{
				// Needed when the form is disposed without FormClosed having run. After a normal
				// close the field is already null.
				threadConnectionCheck.Interrupt();
				threadConnectionCheck.Join();
				threadConnectionCheck = null;
			}
			// Releases the container, which owns the tooltip and both timers.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base class releases the form and its controls.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-built layout. Texts come from resources for the current UI culture, so the
		/// constructor sets the culture before calling this. Shown, DragDrop, DragEnter, FormClosed
		/// and MdiChildActivate are wired here, while FormClosing and Load are added in the
		/// constructor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.File_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.New_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Open_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Close_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Save_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SaveAs_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.Print_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.PrintPreview_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.PageSetup_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
			this.LatestFile_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.LatestFile1_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.LatestFile2_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.LatestFile3_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.LatestFile4_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.LatestFile5_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.LatestFile6_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.Exit_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Menu_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
			this.Trace_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.RealTime_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Historical_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.TraceBack_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MultiMonitor_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DrivingMonitor_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FuncCodeSet_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FuncSafe_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.TrialRun_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.BlockDiagramMonitor_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.EasyMenu_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Option_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SetUp_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CommSet_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuConnect_toolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.ConnSearch_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Language_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Japanese_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.English_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.DateTime_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Edit_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Returns_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.InitialValue_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Retrieval_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Export_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.View_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolBar_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Main_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.StatusBar_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FuncCodeInfo_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FuncCodeFont_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FuncCodeModeChange_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.VGXMode_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.VG5Mode_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Window_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.NewWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CasCadeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.TileHorizontal_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ArrangeIcons_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.TileVertical_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.Help_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.Search_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.About_ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ToolStrip = new System.Windows.Forms.ToolStrip();
			this.New_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.Open_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.Save_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.Print_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.PrintPreview_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.Exit_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.Cutout_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.Copy_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.Putting_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
			this.EasyMenu_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.FuncCodeInfo_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.ConnectedCheck_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.ConnectedRetrieval_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.Version_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.FuncCodeRetrieval_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
			this.FuncCode_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.TraceBack_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.RealTime_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.Historical_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.OprMonitor_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.MultiMonitor_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.BlockDiagram_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.TestOpr_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.ComSet_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.ConnectSet_ToolStripButton = new System.Windows.Forms.ToolStripButton();
			this.ToolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
			this.ToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.label_info = new System.Windows.Forms.ToolStripStatusLabel();
			this.label_OnlineStatus = new System.Windows.Forms.Label();
			this.label_AlarmStatus = new System.Windows.Forms.Label();
			this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.timerAlarm = new System.Windows.Forms.Timer(this.components);
			this.timerOnline = new System.Windows.Forms.Timer(this.components);
			this.menuStrip.SuspendLayout();
			this.ToolStrip.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.BackColor = System.Drawing.SystemColors.Control;
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.File_ToolStripMenuItem,
            this.Menu_ToolStripMenuItem,
            this.SetUp_ToolStripMenuItem,
            this.Edit_ToolStripMenuItem,
            this.View_ToolStripMenuItem,
            this.Window_ToolStripMenuItem,
            this.Help_ToolStripMenuItem});
			this.menuStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			resources.ApplyResources(this.menuStrip, "menuStrip");
			this.menuStrip.MdiWindowListItem = this.Window_ToolStripMenuItem;
			this.menuStrip.Name = "menuStrip";
			// 
			// File_ToolStripMenuItem
			// 
			this.File_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.New_ToolStripMenuItem,
            this.Open_ToolStripMenuItem,
            this.Close_ToolStripMenuItem,
            this.Save_ToolStripMenuItem,
            this.SaveAs_ToolStripMenuItem,
            this.ToolStripSeparator3,
            this.Print_ToolStripMenuItem,
            this.PrintPreview_ToolStripMenuItem,
            this.PageSetup_ToolStripMenuItem,
            this.ToolStripSeparator14,
            this.LatestFile_ToolStripMenuItem,
            this.LatestFile1_toolStripMenuItem,
            this.LatestFile2_toolStripMenuItem,
            this.LatestFile3_toolStripMenuItem,
            this.LatestFile4_toolStripMenuItem,
            this.LatestFile5_toolStripMenuItem,
            this.LatestFile6_toolStripMenuItem,
            this.ToolStripSeparator5,
            this.Exit_ToolStripMenuItem});
			resources.ApplyResources(this.File_ToolStripMenuItem, "File_ToolStripMenuItem");
			this.File_ToolStripMenuItem.Name = "File_ToolStripMenuItem";
			// 
			// New_ToolStripMenuItem
			// 
			resources.ApplyResources(this.New_ToolStripMenuItem, "New_ToolStripMenuItem");
			this.New_ToolStripMenuItem.Name = "New_ToolStripMenuItem";
			this.New_ToolStripMenuItem.Click += new System.EventHandler(this.New_ToolStripButton_Click);
			// 
			// Open_ToolStripMenuItem
			// 
			resources.ApplyResources(this.Open_ToolStripMenuItem, "Open_ToolStripMenuItem");
			this.Open_ToolStripMenuItem.Name = "Open_ToolStripMenuItem";
			this.Open_ToolStripMenuItem.Click += new System.EventHandler(this.Open_ToolStripButton_Click);
			// 
			// Close_ToolStripMenuItem
			// 
			resources.ApplyResources(this.Close_ToolStripMenuItem, "Close_ToolStripMenuItem");
			this.Close_ToolStripMenuItem.Name = "Close_ToolStripMenuItem";
			this.Close_ToolStripMenuItem.Click += new System.EventHandler(this.Close_ToolStripMenuItem_Click);
			// 
			// Save_ToolStripMenuItem
			// 
			resources.ApplyResources(this.Save_ToolStripMenuItem, "Save_ToolStripMenuItem");
			this.Save_ToolStripMenuItem.Name = "Save_ToolStripMenuItem";
			this.Save_ToolStripMenuItem.Click += new System.EventHandler(this.Save_ToolStripMenuItem_Click);
			// 
			// SaveAs_ToolStripMenuItem
			// 
			resources.ApplyResources(this.SaveAs_ToolStripMenuItem, "SaveAs_ToolStripMenuItem");
			this.SaveAs_ToolStripMenuItem.Name = "SaveAs_ToolStripMenuItem";
			this.SaveAs_ToolStripMenuItem.Click += new System.EventHandler(this.SaveAsToolStripMenuItem_Click);
			// 
			// ToolStripSeparator3
			// 
			this.ToolStripSeparator3.Name = "ToolStripSeparator3";
			resources.ApplyResources(this.ToolStripSeparator3, "ToolStripSeparator3");
			// 
			// Print_ToolStripMenuItem
			// 
			resources.ApplyResources(this.Print_ToolStripMenuItem, "Print_ToolStripMenuItem");
			this.Print_ToolStripMenuItem.Name = "Print_ToolStripMenuItem";
			this.Print_ToolStripMenuItem.Click += new System.EventHandler(this.Print_ToolStripMenuItem_Click);
			// 
			// PrintPreview_ToolStripMenuItem
			// 
			resources.ApplyResources(this.PrintPreview_ToolStripMenuItem, "PrintPreview_ToolStripMenuItem");
			this.PrintPreview_ToolStripMenuItem.Name = "PrintPreview_ToolStripMenuItem";
			this.PrintPreview_ToolStripMenuItem.Click += new System.EventHandler(this.PrintPreview_ToolStripMenuItem_Click);
			// 
			// PageSetup_ToolStripMenuItem
			// 
			resources.ApplyResources(this.PageSetup_ToolStripMenuItem, "PageSetup_ToolStripMenuItem");
			this.PageSetup_ToolStripMenuItem.Name = "PageSetup_ToolStripMenuItem";
			this.PageSetup_ToolStripMenuItem.Click += new System.EventHandler(this.PageSetup_ToolStripMenuItem_Click);
			// 
			// ToolStripSeparator14
			// 
			this.ToolStripSeparator14.Name = "ToolStripSeparator14";
			resources.ApplyResources(this.ToolStripSeparator14, "ToolStripSeparator14");
			// 
			// LatestFile_ToolStripMenuItem
			// 
			resources.ApplyResources(this.LatestFile_ToolStripMenuItem, "LatestFile_ToolStripMenuItem");
			this.LatestFile_ToolStripMenuItem.Name = "LatestFile_ToolStripMenuItem";
			// 
			// LatestFile1_toolStripMenuItem
			// 
			resources.ApplyResources(this.LatestFile1_toolStripMenuItem, "LatestFile1_toolStripMenuItem");
			this.LatestFile1_toolStripMenuItem.Name = "LatestFile1_toolStripMenuItem";
			this.LatestFile1_toolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem_LatestFile1_Click);
			// 
			// LatestFile2_toolStripMenuItem
			// 
			resources.ApplyResources(this.LatestFile2_toolStripMenuItem, "LatestFile2_toolStripMenuItem");
			this.LatestFile2_toolStripMenuItem.Name = "LatestFile2_toolStripMenuItem";
			this.LatestFile2_toolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem_LatestFile2_Click);
			// 
			// LatestFile3_toolStripMenuItem
			// 
			resources.ApplyResources(this.LatestFile3_toolStripMenuItem, "LatestFile3_toolStripMenuItem");
			this.LatestFile3_toolStripMenuItem.Name = "LatestFile3_toolStripMenuItem";
			this.LatestFile3_toolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem_LatestFile3_Click);
			// 
			// LatestFile4_toolStripMenuItem
			// 
			resources.ApplyResources(this.LatestFile4_toolStripMenuItem, "LatestFile4_toolStripMenuItem");
			this.LatestFile4_toolStripMenuItem.Name = "LatestFile4_toolStripMenuItem";
			this.LatestFile4_toolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem_LatestFile4_Click);
			// 
			// LatestFile5_toolStripMenuItem
			// 
			resources.ApplyResources(this.LatestFile5_toolStripMenuItem, "LatestFile5_toolStripMenuItem");
			this.LatestFile5_toolStripMenuItem.Name = "LatestFile5_toolStripMenuItem";
			this.LatestFile5_toolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem_LatestFile5_Click);
			// 
			// LatestFile6_toolStripMenuItem
			// 
			resources.ApplyResources(this.LatestFile6_toolStripMenuItem, "LatestFile6_toolStripMenuItem");
			this.LatestFile6_toolStripMenuItem.Name = "LatestFile6_toolStripMenuItem";
			this.LatestFile6_toolStripMenuItem.Click += new System.EventHandler(this.toolStripMenuItem_LatestFile6_Click);
			// 
			// ToolStripSeparator5
			// 
			this.ToolStripSeparator5.Name = "ToolStripSeparator5";
			resources.ApplyResources(this.ToolStripSeparator5, "ToolStripSeparator5");
			// 
			// Exit_ToolStripMenuItem
			// 
			resources.ApplyResources(this.Exit_ToolStripMenuItem, "Exit_ToolStripMenuItem");
			this.Exit_ToolStripMenuItem.Name = "Exit_ToolStripMenuItem";
			this.Exit_ToolStripMenuItem.Click += new System.EventHandler(this.ExitToolsStripMenuItem_Click);
			// 
			// Menu_ToolStripMenuItem
			// 
			this.Menu_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem2,
            this.Trace_ToolStripMenuItem,
            this.MultiMonitor_ToolStripMenuItem,
            this.DrivingMonitor_ToolStripMenuItem,
            this.FuncCodeSet_ToolStripMenuItem,
            this.FuncSafe_ToolStripMenuItem,
            this.TrialRun_ToolStripMenuItem,
            this.BlockDiagramMonitor_ToolStripMenuItem,
            this.ToolStripSeparator6,
            this.EasyMenu_ToolStripMenuItem,
            this.Option_ToolStripMenuItem});
			this.Menu_ToolStripMenuItem.Name = "Menu_ToolStripMenuItem";
			resources.ApplyResources(this.Menu_ToolStripMenuItem, "Menu_ToolStripMenuItem");
			// 
			// ToolStripMenuItem2
			// 
			resources.ApplyResources(this.ToolStripMenuItem2, "ToolStripMenuItem2");
			this.ToolStripMenuItem2.Name = "ToolStripMenuItem2";
			this.ToolStripMenuItem2.Click += new System.EventHandler(this.TraceBack_ToolStripMenuItem_Click);
			// 
			// Trace_ToolStripMenuItem
			// 
			this.Trace_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RealTime_ToolStripMenuItem,
            this.Historical_ToolStripMenuItem,
            this.TraceBack_ToolStripMenuItem});
			this.Trace_ToolStripMenuItem.Name = "Trace_ToolStripMenuItem";
			resources.ApplyResources(this.Trace_ToolStripMenuItem, "Trace_ToolStripMenuItem");
			// 
			// RealTime_ToolStripMenuItem
			// 
			resources.ApplyResources(this.RealTime_ToolStripMenuItem, "RealTime_ToolStripMenuItem");
			this.RealTime_ToolStripMenuItem.Name = "RealTime_ToolStripMenuItem";
			this.RealTime_ToolStripMenuItem.Click += new System.EventHandler(this.RealTime_ToolStripMenuItem_Click);
			// 
			// Historical_ToolStripMenuItem
			// 
			resources.ApplyResources(this.Historical_ToolStripMenuItem, "Historical_ToolStripMenuItem");
			this.Historical_ToolStripMenuItem.Name = "Historical_ToolStripMenuItem";
			this.Historical_ToolStripMenuItem.Click += new System.EventHandler(this.Historical_ToolStripMenuItem_Click);
			// 
			// TraceBack_ToolStripMenuItem
			// 
			resources.ApplyResources(this.TraceBack_ToolStripMenuItem, "TraceBack_ToolStripMenuItem");
			this.TraceBack_ToolStripMenuItem.Name = "TraceBack_ToolStripMenuItem";
			this.TraceBack_ToolStripMenuItem.Click += new System.EventHandler(this.TraceBack_ToolStripMenuItem_Click);
			// 
			// MultiMonitor_ToolStripMenuItem
			// 
			resources.ApplyResources(this.MultiMonitor_ToolStripMenuItem, "MultiMonitor_ToolStripMenuItem");
			this.MultiMonitor_ToolStripMenuItem.Name = "MultiMonitor_ToolStripMenuItem";
			this.MultiMonitor_ToolStripMenuItem.Click += new System.EventHandler(this.MultiMonitor_ToolStripMenuItem_Click);
			// 
			// DrivingMonitor_ToolStripMenuItem
			// 
			resources.ApplyResources(this.DrivingMonitor_ToolStripMenuItem, "DrivingMonitor_ToolStripMenuItem");
			this.DrivingMonitor_ToolStripMenuItem.Name = "DrivingMonitor_ToolStripMenuItem";
			this.DrivingMonitor_ToolStripMenuItem.Click += new System.EventHandler(this.DrivingMonitor_ToolStripMenuItem_Click);
			// 
			// FuncCodeSet_ToolStripMenuItem
			// 
			resources.ApplyResources(this.FuncCodeSet_ToolStripMenuItem, "FuncCodeSet_ToolStripMenuItem");
			this.FuncCodeSet_ToolStripMenuItem.Name = "FuncCodeSet_ToolStripMenuItem";
			this.FuncCodeSet_ToolStripMenuItem.Click += new System.EventHandler(this.FuncCodeSet_ToolStripMenuItem_Click);
			// 
			// FuncSafe_ToolStripMenuItem
			// 
			resources.ApplyResources(this.FuncSafe_ToolStripMenuItem, "FuncSafe_ToolStripMenuItem");
			this.FuncSafe_ToolStripMenuItem.Name = "FuncSafe_ToolStripMenuItem";
			this.FuncSafe_ToolStripMenuItem.Click += new System.EventHandler(this.FuncSafe_ToolStripMenuItem_Click);
			// 
			// TrialRun_ToolStripMenuItem
			// 
			resources.ApplyResources(this.TrialRun_ToolStripMenuItem, "TrialRun_ToolStripMenuItem");
			this.TrialRun_ToolStripMenuItem.Name = "TrialRun_ToolStripMenuItem";
			this.TrialRun_ToolStripMenuItem.Click += new System.EventHandler(this.TrialRun_ToolStripMenuItem_Click);
			// 
			// BlockDiagramMonitor_ToolStripMenuItem
			// 
			resources.ApplyResources(this.BlockDiagramMonitor_ToolStripMenuItem, "BlockDiagramMonitor_ToolStripMenuItem");
			this.BlockDiagramMonitor_ToolStripMenuItem.Name = "BlockDiagramMonitor_ToolStripMenuItem";
			this.BlockDiagramMonitor_ToolStripMenuItem.Click += new System.EventHandler(this.BlockDiagramMonitor_ToolStripMenuItem_Click);
			// 
			// ToolStripSeparator6
			// 
			this.ToolStripSeparator6.Name = "ToolStripSeparator6";
			resources.ApplyResources(this.ToolStripSeparator6, "ToolStripSeparator6");
			// 
			// EasyMenu_ToolStripMenuItem
			// 
			resources.ApplyResources(this.EasyMenu_ToolStripMenuItem, "EasyMenu_ToolStripMenuItem");
			this.EasyMenu_ToolStripMenuItem.Name = "EasyMenu_ToolStripMenuItem";
			this.EasyMenu_ToolStripMenuItem.Click += new System.EventHandler(this.EasyMenuToolStripMenuItem_Click);
			// 
			// Option_ToolStripMenuItem
			// 
			resources.ApplyResources(this.Option_ToolStripMenuItem, "Option_ToolStripMenuItem");
			this.Option_ToolStripMenuItem.Name = "Option_ToolStripMenuItem";
			this.Option_ToolStripMenuItem.Click += new System.EventHandler(this.Option_ToolStripMenuItem_Click);
			// 
			// SetUp_ToolStripMenuItem
			// 
			this.SetUp_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CommSet_ToolStripMenuItem,
            this.MenuConnect_toolStripMenuItem,
            this.ToolStripSeparator7,
            this.ConnSearch_ToolStripMenuItem,
            this.Language_ToolStripMenuItem,
            this.DateTime_ToolStripMenuItem});
			this.SetUp_ToolStripMenuItem.Name = "SetUp_ToolStripMenuItem";
			resources.ApplyResources(this.SetUp_ToolStripMenuItem, "SetUp_ToolStripMenuItem");
			// 
			// CommSet_ToolStripMenuItem
			// 
			resources.ApplyResources(this.CommSet_ToolStripMenuItem, "CommSet_ToolStripMenuItem");
			this.CommSet_ToolStripMenuItem.Name = "CommSet_ToolStripMenuItem";
			this.CommSet_ToolStripMenuItem.Click += new System.EventHandler(this.CommunicationSettingCToolStripMenuItem_Click);
			// 
			// MenuConnect_toolStripMenuItem
			// 
			this.MenuConnect_toolStripMenuItem.Name = "MenuConnect_toolStripMenuItem";
			resources.ApplyResources(this.MenuConnect_toolStripMenuItem, "MenuConnect_toolStripMenuItem");
			this.MenuConnect_toolStripMenuItem.Click += new System.EventHandler(this.MenuConnect_toolStripMenuItem_Click);
			// 
			// ToolStripSeparator7
			// 
			this.ToolStripSeparator7.Name = "ToolStripSeparator7";
			resources.ApplyResources(this.ToolStripSeparator7, "ToolStripSeparator7");
			// 
			// ConnSearch_ToolStripMenuItem
			// 
			resources.ApplyResources(this.ConnSearch_ToolStripMenuItem, "ConnSearch_ToolStripMenuItem");
			this.ConnSearch_ToolStripMenuItem.Name = "ConnSearch_ToolStripMenuItem";
			this.ConnSearch_ToolStripMenuItem.Click += new System.EventHandler(this.ConnSearch_ToolStripMenuItem_Click);
			// 
			// Language_ToolStripMenuItem
			// 
			resources.ApplyResources(this.Language_ToolStripMenuItem, "Language_ToolStripMenuItem");
			this.Language_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Japanese_ToolStripMenuItem,
            this.English_ToolStripMenuItem});
			this.Language_ToolStripMenuItem.Name = "Language_ToolStripMenuItem";
			// 
			// Japanese_ToolStripMenuItem
			// 
			this.Japanese_ToolStripMenuItem.Name = "Japanese_ToolStripMenuItem";
			resources.ApplyResources(this.Japanese_ToolStripMenuItem, "Japanese_ToolStripMenuItem");
			this.Japanese_ToolStripMenuItem.Click += new System.EventHandler(this.Japanese_ToolStripMenuItem_Click);
			// 
			// English_ToolStripMenuItem
			// 
			this.English_ToolStripMenuItem.Name = "English_ToolStripMenuItem";
			resources.ApplyResources(this.English_ToolStripMenuItem, "English_ToolStripMenuItem");
			this.English_ToolStripMenuItem.Click += new System.EventHandler(this.English_ToolStripMenuItem_Click);
			// 
			// DateTime_ToolStripMenuItem
			// 
			resources.ApplyResources(this.DateTime_ToolStripMenuItem, "DateTime_ToolStripMenuItem");
			this.DateTime_ToolStripMenuItem.Name = "DateTime_ToolStripMenuItem";
			this.DateTime_ToolStripMenuItem.Click += new System.EventHandler(this.DateTime_ToolStripMenuItem_Click);
			// 
			// Edit_ToolStripMenuItem
			// 
			this.Edit_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Returns_ToolStripMenuItem,
            this.InitialValue_ToolStripMenuItem,
            this.Retrieval_ToolStripMenuItem,
            this.Export_ToolStripMenuItem});
			this.Edit_ToolStripMenuItem.Name = "Edit_ToolStripMenuItem";
			resources.ApplyResources(this.Edit_ToolStripMenuItem, "Edit_ToolStripMenuItem");
			this.Edit_ToolStripMenuItem.DropDownOpened += new System.EventHandler(this.Edit_ToolStripMenuItem_DropDownOpened);
			// 
			// Returns_ToolStripMenuItem
			// 
			resources.ApplyResources(this.Returns_ToolStripMenuItem, "Returns_ToolStripMenuItem");
			this.Returns_ToolStripMenuItem.Name = "Returns_ToolStripMenuItem";
			this.Returns_ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Returns_Click);
			// 
			// InitialValue_ToolStripMenuItem
			// 
			resources.ApplyResources(this.InitialValue_ToolStripMenuItem, "InitialValue_ToolStripMenuItem");
			this.InitialValue_ToolStripMenuItem.Name = "InitialValue_ToolStripMenuItem";
			this.InitialValue_ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_InitialValue_Click);
			// 
			// Retrieval_ToolStripMenuItem
			// 
			resources.ApplyResources(this.Retrieval_ToolStripMenuItem, "Retrieval_ToolStripMenuItem");
			this.Retrieval_ToolStripMenuItem.Name = "Retrieval_ToolStripMenuItem";
			this.Retrieval_ToolStripMenuItem.Click += new System.EventHandler(this.ToolStripMenuItem_Retrieval_Click);
			// 
			// Export_ToolStripMenuItem
			// 
			this.Export_ToolStripMenuItem.Name = "Export_ToolStripMenuItem";
			resources.ApplyResources(this.Export_ToolStripMenuItem, "Export_ToolStripMenuItem");
			this.Export_ToolStripMenuItem.Click += new System.EventHandler(this.Export_ToolStripMenuItem_Click);
			// 
			// View_ToolStripMenuItem
			// 
			this.View_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolBar_ToolStripMenuItem,
            this.StatusBar_ToolStripMenuItem,
            this.FuncCodeInfo_ToolStripMenuItem,
            this.FuncCodeFont_ToolStripMenuItem,
            this.FuncCodeModeChange_ToolStripMenuItem});
			this.View_ToolStripMenuItem.Name = "View_ToolStripMenuItem";
			resources.ApplyResources(this.View_ToolStripMenuItem, "View_ToolStripMenuItem");
			// 
			// ToolBar_ToolStripMenuItem
			// 
			resources.ApplyResources(this.ToolBar_ToolStripMenuItem, "ToolBar_ToolStripMenuItem");
			this.ToolBar_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Main_ToolStripMenuItem});
			this.ToolBar_ToolStripMenuItem.Name = "ToolBar_ToolStripMenuItem";
			// 
			// Main_ToolStripMenuItem
			// 
			this.Main_ToolStripMenuItem.Checked = true;
			this.Main_ToolStripMenuItem.CheckOnClick = true;
			this.Main_ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.Main_ToolStripMenuItem.Name = "Main_ToolStripMenuItem";
			resources.ApplyResources(this.Main_ToolStripMenuItem, "Main_ToolStripMenuItem");
			this.Main_ToolStripMenuItem.Click += new System.EventHandler(this.MainToolStripMenuItem_Click);
			// 
			// StatusBar_ToolStripMenuItem
			// 
			resources.ApplyResources(this.StatusBar_ToolStripMenuItem, "StatusBar_ToolStripMenuItem");
			this.StatusBar_ToolStripMenuItem.Checked = true;
			this.StatusBar_ToolStripMenuItem.CheckOnClick = true;
			this.StatusBar_ToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.StatusBar_ToolStripMenuItem.Name = "StatusBar_ToolStripMenuItem";
			this.StatusBar_ToolStripMenuItem.Click += new System.EventHandler(this.StatusBarToolStripMenuItem_Click);
			// 
			// FuncCodeInfo_ToolStripMenuItem
			// 
			resources.ApplyResources(this.FuncCodeInfo_ToolStripMenuItem, "FuncCodeInfo_ToolStripMenuItem");
			this.FuncCodeInfo_ToolStripMenuItem.CheckOnClick = true;
			this.FuncCodeInfo_ToolStripMenuItem.ForeColor = System.Drawing.SystemColors.ControlText;
			this.FuncCodeInfo_ToolStripMenuItem.Name = "FuncCodeInfo_ToolStripMenuItem";
			this.FuncCodeInfo_ToolStripMenuItem.Click += new System.EventHandler(this.FuncCodeInfo_ToolStripMenuItem_Click);
			// 
			// FuncCodeFont_ToolStripMenuItem
			// 
			resources.ApplyResources(this.FuncCodeFont_ToolStripMenuItem, "FuncCodeFont_ToolStripMenuItem");
			this.FuncCodeFont_ToolStripMenuItem.Name = "FuncCodeFont_ToolStripMenuItem";
			this.FuncCodeFont_ToolStripMenuItem.Click += new System.EventHandler(this.FuncCodeFont_ToolStripMenuItem_Click);
			// 
			// FuncCodeModeChange_ToolStripMenuItem
			// 
			resources.ApplyResources(this.FuncCodeModeChange_ToolStripMenuItem, "FuncCodeModeChange_ToolStripMenuItem");
			this.FuncCodeModeChange_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.VGXMode_ToolStripMenuItem,
            this.VG5Mode_ToolStripMenuItem});
			this.FuncCodeModeChange_ToolStripMenuItem.Name = "FuncCodeModeChange_ToolStripMenuItem";
			// 
			// VGXMode_ToolStripMenuItem
			// 
			resources.ApplyResources(this.VGXMode_ToolStripMenuItem, "VGXMode_ToolStripMenuItem");
			this.VGXMode_ToolStripMenuItem.Name = "VGXMode_ToolStripMenuItem";
			this.VGXMode_ToolStripMenuItem.Click += new System.EventHandler(this.VGXMode_ToolStripMenuItem_Click);
			// 
			// VG5Mode_ToolStripMenuItem
			// 
			resources.ApplyResources(this.VG5Mode_ToolStripMenuItem, "VG5Mode_ToolStripMenuItem");
			this.VG5Mode_ToolStripMenuItem.Name = "VG5Mode_ToolStripMenuItem";
			this.VG5Mode_ToolStripMenuItem.Click += new System.EventHandler(this.VG5Mode_ToolStripMenuItem_Click);
			// 
			// Window_ToolStripMenuItem
			// 
			this.Window_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NewWindowToolStripMenuItem,
            this.CasCadeToolStripMenuItem,
            this.TileHorizontal_ToolStripMenuItem,
            this.ArrangeIcons_ToolStripMenuItem,
            this.TileVertical_ToolStripMenuItem,
            this.ToolStripSeparator10});
			this.Window_ToolStripMenuItem.Name = "Window_ToolStripMenuItem";
			resources.ApplyResources(this.Window_ToolStripMenuItem, "Window_ToolStripMenuItem");
			// 
			// NewWindowToolStripMenuItem
			// 
			resources.ApplyResources(this.NewWindowToolStripMenuItem, "NewWindowToolStripMenuItem");
			this.NewWindowToolStripMenuItem.Name = "NewWindowToolStripMenuItem";
			this.NewWindowToolStripMenuItem.Click += new System.EventHandler(this.NewWindowToolStripMenuItem_Click);
			// 
			// CasCadeToolStripMenuItem
			// 
			resources.ApplyResources(this.CasCadeToolStripMenuItem, "CasCadeToolStripMenuItem");
			this.CasCadeToolStripMenuItem.Name = "CasCadeToolStripMenuItem";
			this.CasCadeToolStripMenuItem.Click += new System.EventHandler(this.CascadeToolStripMenuItem_Click);
			// 
			// TileHorizontal_ToolStripMenuItem
			// 
			resources.ApplyResources(this.TileHorizontal_ToolStripMenuItem, "TileHorizontal_ToolStripMenuItem");
			this.TileHorizontal_ToolStripMenuItem.Name = "TileHorizontal_ToolStripMenuItem";
			this.TileHorizontal_ToolStripMenuItem.Click += new System.EventHandler(this.TileHorizontalToolStripMenuItem_Click);
			// 
			// ArrangeIcons_ToolStripMenuItem
			// 
			resources.ApplyResources(this.ArrangeIcons_ToolStripMenuItem, "ArrangeIcons_ToolStripMenuItem");
			this.ArrangeIcons_ToolStripMenuItem.Name = "ArrangeIcons_ToolStripMenuItem";
			this.ArrangeIcons_ToolStripMenuItem.Click += new System.EventHandler(this.ArrangeIconsToolStripMenuItem_Click);
			// 
			// TileVertical_ToolStripMenuItem
			// 
			resources.ApplyResources(this.TileVertical_ToolStripMenuItem, "TileVertical_ToolStripMenuItem");
			this.TileVertical_ToolStripMenuItem.Name = "TileVertical_ToolStripMenuItem";
			this.TileVertical_ToolStripMenuItem.Click += new System.EventHandler(this.TileVerticalToolStripMenuItem_Click);
			// 
			// ToolStripSeparator10
			// 
			this.ToolStripSeparator10.Name = "ToolStripSeparator10";
			resources.ApplyResources(this.ToolStripSeparator10, "ToolStripSeparator10");
			// 
			// Help_ToolStripMenuItem
			// 
			this.Help_ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Search_ToolStripMenuItem,
            this.ToolStripSeparator8,
            this.About_ToolStripMenuItem});
			this.Help_ToolStripMenuItem.Name = "Help_ToolStripMenuItem";
			resources.ApplyResources(this.Help_ToolStripMenuItem, "Help_ToolStripMenuItem");
			// 
			// Search_ToolStripMenuItem
			// 
			resources.ApplyResources(this.Search_ToolStripMenuItem, "Search_ToolStripMenuItem");
			this.Search_ToolStripMenuItem.Name = "Search_ToolStripMenuItem";
			this.Search_ToolStripMenuItem.Click += new System.EventHandler(this.Search_ToolStripMenuItem_Click);
			// 
			// ToolStripSeparator8
			// 
			this.ToolStripSeparator8.Name = "ToolStripSeparator8";
			resources.ApplyResources(this.ToolStripSeparator8, "ToolStripSeparator8");
			// 
			// About_ToolStripMenuItem
			// 
			resources.ApplyResources(this.About_ToolStripMenuItem, "About_ToolStripMenuItem");
			this.About_ToolStripMenuItem.Name = "About_ToolStripMenuItem";
			this.About_ToolStripMenuItem.Click += new System.EventHandler(this.About_ToolStripMenuItem_Click);
			// 
			// ToolStrip
			// 
			this.ToolStrip.BackColor = System.Drawing.SystemColors.Control;
			this.ToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.New_ToolStripButton,
            this.Open_ToolStripButton,
            this.Save_ToolStripButton,
            this.ToolStripSeparator4,
            this.Print_ToolStripButton,
            this.PrintPreview_ToolStripButton,
            this.Exit_ToolStripButton,
            this.ToolStripSeparator1,
            this.Cutout_ToolStripButton,
            this.Copy_ToolStripButton,
            this.Putting_ToolStripButton,
            this.ToolStripSeparator9,
            this.EasyMenu_ToolStripButton,
            this.FuncCodeInfo_ToolStripButton,
            this.ConnectedCheck_ToolStripButton,
            this.ConnectedRetrieval_ToolStripButton,
            this.ToolStripSeparator2,
            this.Version_ToolStripButton,
            this.FuncCodeRetrieval_ToolStripButton,
            this.ToolStripSeparator11,
            this.FuncCode_ToolStripButton,
            this.TraceBack_ToolStripButton,
            this.RealTime_ToolStripButton,
            this.Historical_ToolStripButton,
            this.OprMonitor_ToolStripButton,
            this.MultiMonitor_ToolStripButton,
            this.BlockDiagram_ToolStripButton,
            this.TestOpr_ToolStripButton,
            this.ComSet_ToolStripButton,
            this.ConnectSet_ToolStripButton,
            this.ToolStripSeparator12});
			resources.ApplyResources(this.ToolStrip, "ToolStrip");
			this.ToolStrip.Name = "ToolStrip";
			// 
			// New_ToolStripButton
			// 
			resources.ApplyResources(this.New_ToolStripButton, "New_ToolStripButton");
			this.New_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.New_ToolStripButton.Image = global::VGX_LOADER.Properties.Resources.New;
			this.New_ToolStripButton.Name = "New_ToolStripButton";
			this.New_ToolStripButton.Click += new System.EventHandler(this.New_ToolStripButton_Click);
			// 
			// Open_ToolStripButton
			// 
			resources.ApplyResources(this.Open_ToolStripButton, "Open_ToolStripButton");
			this.Open_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.Open_ToolStripButton.Image = global::VGX_LOADER.Properties.Resources.File;
			this.Open_ToolStripButton.Name = "Open_ToolStripButton";
			this.Open_ToolStripButton.Click += new System.EventHandler(this.Open_ToolStripButton_Click);
			// 
			// Save_ToolStripButton
			// 
			resources.ApplyResources(this.Save_ToolStripButton, "Save_ToolStripButton");
			this.Save_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.Save_ToolStripButton.Image = global::VGX_LOADER.Properties.Resources.Save;
			this.Save_ToolStripButton.Name = "Save_ToolStripButton";
			this.Save_ToolStripButton.Click += new System.EventHandler(this.Save_ToolStripButton_Click);
			// 
			// ToolStripSeparator4
			// 
			this.ToolStripSeparator4.Name = "ToolStripSeparator4";
			resources.ApplyResources(this.ToolStripSeparator4, "ToolStripSeparator4");
			// 
			// Print_ToolStripButton
			// 
			resources.ApplyResources(this.Print_ToolStripButton, "Print_ToolStripButton");
			this.Print_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.Print_ToolStripButton.Image = global::VGX_LOADER.Properties.Resources.Print;
			this.Print_ToolStripButton.Name = "Print_ToolStripButton";
			this.Print_ToolStripButton.Click += new System.EventHandler(this.Print_ToolStripButton_Click);
			// 
			// PrintPreview_ToolStripButton
			// 
			resources.ApplyResources(this.PrintPreview_ToolStripButton, "PrintPreview_ToolStripButton");
			this.PrintPreview_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.PrintPreview_ToolStripButton.Image = global::VGX_LOADER.Properties.Resources.PrintPreview;
			this.PrintPreview_ToolStripButton.Name = "PrintPreview_ToolStripButton";
			this.PrintPreview_ToolStripButton.Click += new System.EventHandler(this.PrintPreview_ToolStripButton_Click);
			// 
			// Exit_ToolStripButton
			// 
			resources.ApplyResources(this.Exit_ToolStripButton, "Exit_ToolStripButton");
			this.Exit_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.Exit_ToolStripButton.Image = global::VGX_LOADER.Properties.Resources.Exit;
			this.Exit_ToolStripButton.Name = "Exit_ToolStripButton";
			this.Exit_ToolStripButton.Click += new System.EventHandler(this.Exit_ToolStripButton_Click);
			// 
			// ToolStripSeparator1
			// 
			this.ToolStripSeparator1.Name = "ToolStripSeparator1";
			resources.ApplyResources(this.ToolStripSeparator1, "ToolStripSeparator1");
			// 
			// Cutout_ToolStripButton
			// 
			resources.ApplyResources(this.Cutout_ToolStripButton, "Cutout_ToolStripButton");
			this.Cutout_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.Cutout_ToolStripButton.Image = global::VGX_LOADER.Properties.Resources.CutOut;
			this.Cutout_ToolStripButton.Name = "Cutout_ToolStripButton";
			this.Cutout_ToolStripButton.Click += new System.EventHandler(this.Cutout_ToolStripButton_Click);
			// 
			// Copy_ToolStripButton
			// 
			resources.ApplyResources(this.Copy_ToolStripButton, "Copy_ToolStripButton");
			this.Copy_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.Copy_ToolStripButton.Image = global::VGX_LOADER.Properties.Resources.Copy;
			this.Copy_ToolStripButton.Name = "Copy_ToolStripButton";
			this.Copy_ToolStripButton.Click += new System.EventHandler(this.Copy_ToolStripButton_Click);
			// 
			// Putting_ToolStripButton
			// 
			resources.ApplyResources(this.Putting_ToolStripButton, "Putting_ToolStripButton");
			this.Putting_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.Putting_ToolStripButton.Image = global::VGX_LOADER.Properties.Resources.Paint;
			this.Putting_ToolStripButton.Name = "Putting_ToolStripButton";
			this.Putting_ToolStripButton.Click += new System.EventHandler(this.Putting_ToolStripButton_Click);
			// 
			// ToolStripSeparator9
			// 
			this.ToolStripSeparator9.Name = "ToolStripSeparator9";
			resources.ApplyResources(this.ToolStripSeparator9, "ToolStripSeparator9");
			// 
			// EasyMenu_ToolStripButton
			// 
			resources.ApplyResources(this.EasyMenu_ToolStripButton, "EasyMenu_ToolStripButton");
			this.EasyMenu_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.EasyMenu_ToolStripButton.Image = global::VGX_LOADER.Properties.Resources.EasyMenu;
			this.EasyMenu_ToolStripButton.Name = "EasyMenu_ToolStripButton";
			this.EasyMenu_ToolStripButton.Click += new System.EventHandler(this.EasyMenu_ToolStripButton_Click);
			// 
			// FuncCodeInfo_ToolStripButton
			// 
			resources.ApplyResources(this.FuncCodeInfo_ToolStripButton, "FuncCodeInfo_ToolStripButton");
			this.FuncCodeInfo_ToolStripButton.CheckOnClick = true;
			this.FuncCodeInfo_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.FuncCodeInfo_ToolStripButton.Image = global::VGX_LOADER.Properties.Resources.FuncCodeInfo;
			this.FuncCodeInfo_ToolStripButton.Name = "FuncCodeInfo_ToolStripButton";
			this.FuncCodeInfo_ToolStripButton.Click += new System.EventHandler(this.FuncCodeInfo_ToolStripButton_Click);
			// 
			// ConnectedCheck_ToolStripButton
			// 
			resources.ApplyResources(this.ConnectedCheck_ToolStripButton, "ConnectedCheck_ToolStripButton");
			this.ConnectedCheck_ToolStripButton.CheckOnClick = true;
			this.ConnectedCheck_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ConnectedCheck_ToolStripButton.Image = global::VGX_LOADER.Properties.Resources.ConnectedCheck;
			this.ConnectedCheck_ToolStripButton.Name = "ConnectedCheck_ToolStripButton";
			this.ConnectedCheck_ToolStripButton.Click += new System.EventHandler(this.ConnectedCheck_ToolStripButton_Click);
			// 
			// ConnectedRetrieval_ToolStripButton
			// 
			resources.ApplyResources(this.ConnectedRetrieval_ToolStripButton, "ConnectedRetrieval_ToolStripButton");
			this.ConnectedRetrieval_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ConnectedRetrieval_ToolStripButton.Image = global::VGX_LOADER.Properties.Resources.ConnectedRetrieval;
			this.ConnectedRetrieval_ToolStripButton.Name = "ConnectedRetrieval_ToolStripButton";
			this.ConnectedRetrieval_ToolStripButton.Click += new System.EventHandler(this.ConnectedRetrieval_ToolStripButton_Click);
			// 
			// ToolStripSeparator2
			// 
			this.ToolStripSeparator2.Name = "ToolStripSeparator2";
			resources.ApplyResources(this.ToolStripSeparator2, "ToolStripSeparator2");
			// 
			// Version_ToolStripButton
			// 
			resources.ApplyResources(this.Version_ToolStripButton, "Version_ToolStripButton");
			this.Version_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.Version_ToolStripButton.Image = global::VGX_LOADER.Properties.Resources.Version;
			this.Version_ToolStripButton.Name = "Version_ToolStripButton";
			this.Version_ToolStripButton.Click += new System.EventHandler(this.Version_ToolStripButton_Click);
			// 
			// FuncCodeRetrieval_ToolStripButton
			// 
			resources.ApplyResources(this.FuncCodeRetrieval_ToolStripButton, "FuncCodeRetrieval_ToolStripButton");
			this.FuncCodeRetrieval_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.FuncCodeRetrieval_ToolStripButton.Image = global::VGX_LOADER.Properties.Resources.FuncCodeRetrieval;
			this.FuncCodeRetrieval_ToolStripButton.Name = "FuncCodeRetrieval_ToolStripButton";
			this.FuncCodeRetrieval_ToolStripButton.Click += new System.EventHandler(this.FuncCodeRetrieval_ToolStripButton_Click);
			// 
			// ToolStripSeparator11
			// 
			this.ToolStripSeparator11.Name = "ToolStripSeparator11";
			resources.ApplyResources(this.ToolStripSeparator11, "ToolStripSeparator11");
			// 
			// FuncCode_ToolStripButton
			// 
			resources.ApplyResources(this.FuncCode_ToolStripButton, "FuncCode_ToolStripButton");
			this.FuncCode_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.FuncCode_ToolStripButton.Image = global::VGX_LOADER.Properties.Resources.FuncCode;
			this.FuncCode_ToolStripButton.Name = "FuncCode_ToolStripButton";
			this.FuncCode_ToolStripButton.Click += new System.EventHandler(this.FuncCode_ToolStripButton_Click);
			// 
			// TraceBack_ToolStripButton
			// 
			resources.ApplyResources(this.TraceBack_ToolStripButton, "TraceBack_ToolStripButton");
			this.TraceBack_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.TraceBack_ToolStripButton.Image = global::VGX_LOADER.Properties.Resources.TraceBack;
			this.TraceBack_ToolStripButton.Name = "TraceBack_ToolStripButton";
			this.TraceBack_ToolStripButton.Click += new System.EventHandler(this.TraceBack_ToolStripButton_Click);
			// 
			// RealTime_ToolStripButton
			// 
			resources.ApplyResources(this.RealTime_ToolStripButton, "RealTime_ToolStripButton");
			this.RealTime_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.RealTime_ToolStripButton.Image = global::VGX_LOADER.Properties.Resources.RealTime;
			this.RealTime_ToolStripButton.Name = "RealTime_ToolStripButton";
			this.RealTime_ToolStripButton.Click += new System.EventHandler(this.RealTime_ToolStripButton_Click);
			// 
			// Historical_ToolStripButton
			// 
			resources.ApplyResources(this.Historical_ToolStripButton, "Historical_ToolStripButton");
			this.Historical_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.Historical_ToolStripButton.Image = global::VGX_LOADER.Properties.Resources.Historical;
			this.Historical_ToolStripButton.Name = "Historical_ToolStripButton";
			this.Historical_ToolStripButton.Click += new System.EventHandler(this.Historical_ToolStripButton_Click);
			// 
			// OprMonitor_ToolStripButton
			// 
			resources.ApplyResources(this.OprMonitor_ToolStripButton, "OprMonitor_ToolStripButton");
			this.OprMonitor_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.OprMonitor_ToolStripButton.Image = global::VGX_LOADER.Properties.Resources.OprMonitor;
			this.OprMonitor_ToolStripButton.Name = "OprMonitor_ToolStripButton";
			this.OprMonitor_ToolStripButton.Click += new System.EventHandler(this.OprMonitor_ToolStripButton_Click);
			// 
			// MultiMonitor_ToolStripButton
			// 
			resources.ApplyResources(this.MultiMonitor_ToolStripButton, "MultiMonitor_ToolStripButton");
			this.MultiMonitor_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.MultiMonitor_ToolStripButton.Image = global::VGX_LOADER.Properties.Resources.MultiMonitor;
			this.MultiMonitor_ToolStripButton.Name = "MultiMonitor_ToolStripButton";
			this.MultiMonitor_ToolStripButton.Click += new System.EventHandler(this.MultiMonitor_ToolStripButton_Click);
			// 
			// BlockDiagram_ToolStripButton
			// 
			resources.ApplyResources(this.BlockDiagram_ToolStripButton, "BlockDiagram_ToolStripButton");
			this.BlockDiagram_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.BlockDiagram_ToolStripButton.Image = global::VGX_LOADER.Properties.Resources.BlockDiagramMonitor;
			this.BlockDiagram_ToolStripButton.Name = "BlockDiagram_ToolStripButton";
			this.BlockDiagram_ToolStripButton.Click += new System.EventHandler(this.BlockDiagramMonitor_ToolStripButton_Click);
			// 
			// TestOpr_ToolStripButton
			// 
			resources.ApplyResources(this.TestOpr_ToolStripButton, "TestOpr_ToolStripButton");
			this.TestOpr_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.TestOpr_ToolStripButton.Image = global::VGX_LOADER.Properties.Resources.TestOpr;
			this.TestOpr_ToolStripButton.Name = "TestOpr_ToolStripButton";
			this.TestOpr_ToolStripButton.Click += new System.EventHandler(this.TestOpr_ToolStripButton_Click);
			// 
			// ComSet_ToolStripButton
			// 
			resources.ApplyResources(this.ComSet_ToolStripButton, "ComSet_ToolStripButton");
			this.ComSet_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ComSet_ToolStripButton.Image = global::VGX_LOADER.Properties.Resources.ComSet;
			this.ComSet_ToolStripButton.Name = "ComSet_ToolStripButton";
			this.ComSet_ToolStripButton.Click += new System.EventHandler(this.ComSet_ToolStripButton_Click);
			// 
			// ConnectSet_ToolStripButton
			// 
			resources.ApplyResources(this.ConnectSet_ToolStripButton, "ConnectSet_ToolStripButton");
			this.ConnectSet_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.ConnectSet_ToolStripButton.Image = global::VGX_LOADER.Properties.Resources.ConnectSet;
			this.ConnectSet_ToolStripButton.Name = "ConnectSet_ToolStripButton";
			this.ConnectSet_ToolStripButton.Click += new System.EventHandler(this.ConnectSet_ToolStripButton_Click);
			// 
			// ToolStripSeparator12
			// 
			this.ToolStripSeparator12.Name = "ToolStripSeparator12";
			resources.ApplyResources(this.ToolStripSeparator12, "ToolStripSeparator12");
			// 
			// ToolTip
			// 
			this.ToolTip.AutoPopDelay = 5000;
			this.ToolTip.InitialDelay = 500;
			this.ToolTip.ReshowDelay = 100;
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.label_info});
			resources.ApplyResources(this.statusStrip, "statusStrip");
			this.statusStrip.Name = "statusStrip";
			// 
			// label_info
			// 
			this.label_info.Name = "label_info";
			resources.ApplyResources(this.label_info, "label_info");
			// 
			// label_OnlineStatus
			// 
			resources.ApplyResources(this.label_OnlineStatus, "label_OnlineStatus");
			this.label_OnlineStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label_OnlineStatus.Name = "label_OnlineStatus";
			// 
			// label_AlarmStatus
			// 
			resources.ApplyResources(this.label_AlarmStatus, "label_AlarmStatus");
			this.label_AlarmStatus.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.label_AlarmStatus.Name = "label_AlarmStatus";
			// 
			// Column1
			// 
			resources.ApplyResources(this.Column1, "Column1");
			this.Column1.Name = "Column1";
			// 
			// timerAlarm
			// 
			this.timerAlarm.Interval = 1000;
			this.timerAlarm.Tick += new System.EventHandler(this.timerAlarm_Tick);
			// 
			// timerOnline
			// 
			this.timerOnline.Interval = 1000;
			this.timerOnline.Tick += new System.EventHandler(this.timerOnline_Tick);
			// 
			// MainForm
			// 
			this.AllowDrop = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label_AlarmStatus);
			this.Controls.Add(this.label_OnlineStatus);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.ToolStrip);
			this.Controls.Add(this.menuStrip);
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.menuStrip;
			this.Name = "MainForm";
			this.TransparencyKey = System.Drawing.Color.White;
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MainForm_DragDrop);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
			this.MdiChildActivate += new System.EventHandler(this.ParentForm_MdiChildActivate);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MainForm_DragEnter);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.ToolStrip.ResumeLayout(false);
			this.ToolStrip.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
    }
}
