/*
 * Polls a connected inverter and shows its state in three tabbed views: input/output terminal
 * states, system and maintenance values, and alarm history with the current alarm. The constructor
 * picks a language-dependent monitor definition INI from XLoader.INI, loads three item collections
 * from it, connects, and builds one DataTable per grid inside a shared DataSet. Once Load starts
 * it, a BackgroundWorker loops while the connection holds, reading only the data for the selected
 * tab into string buffers. A UI timer copies those buffers into the tables for the tab on screen.
 * Buttons export tables to Shift JIS CSV files, pulse an alarm reset bit, write the alarm history
 * clear value, and reload the I/O item list.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

using Wrap;
using VGX_LOADER;
using static VGX_LOADER.Class.CINIread;
using VGX_LOADER.FormSource.MainForm.SettingFile;
using VGX_LOADER.Properties;

#endregion

namespace VGX_LOADER.FormSource.DriveMonitor
{
    /// <summary>
    /// The worker thread fills the buffer arrays and the UI timer reads them through plain fields.
    /// Only the replacement of the I/O monitor collection is serialised, and that goes through
    /// ioMonitorLock.
    /// </summary>
    public class DriveMonitorForm : Form
    {


        #region Stetic Variables
        /// <summary>
        /// Minimum row count for the system, maintenance and alarm tables. A short item list is
        /// padded with empty rows up to this count, so the grid is always filled.
        /// </summary>
        private const int ROW_MAX_A = 16;
        /// <summary>
        /// Minimum row count for the input and output tables built in InitIODataGridView.
        /// </summary>
        private const int ROW_MAX_B = 18;
        /// <summary>
        /// Pixel height used for both the column header and the row template of every grid.
        /// </summary>
        private const int ROW_HIGHT_A = 24;
        private const int ROW_HIGHT_B = 24;

        /// <summary>
        /// Table names inside dataSet. Each name is added once by an Init method, then looked up by
        /// the set, read, refresh and CSV save methods.
        /// </summary>
        private const string SYS_DS = "System";
        private const string MNT_DS = "Maintenance";
        private const string ALT_DS = "Alart";
        private const string INPUT_DS = "Input";
        private const string OUTPUT_DS = "Output";

        //For Open/Close Monitor
        private const string CLOSE = "Close";
        /// <summary>
        /// Literal texts written into the Normal and State columns. SetIOMonitorItem also compares
        /// the INI normal code with them ignoring case, and RefleshIODataGridView compares cell
        /// values with them to choose a colour.
        /// </summary>
        private const string OPEN = "Open";

        /// <summary>
        /// Encoding name passed to Encoding.GetEncoding for every CSV export.
        /// </summary>
        private const string CSV_ENCODE = "shift_jis";

        /// <summary>
        /// Marker returned by the ReadInverterData overloads on any failure. Callers compare
        /// against it before converting a value to a number, and it is also shown in cells as is.
        /// </summary>
        private const string ERR_TXT = "[READ_ERR]";

        /// <summary>
        /// Appended directly to Application.StartupPath, so it has to keep its leading backslash.
        /// </summary>
        private const string APP_INI = "\\XLoader.INI";

        // キー接続ステータス宣言
        private const int KEY_STATUS_UNKNOWN = 0;	// キー情報が取得できていない場合
        /// <summary>
        /// IsConnect counts only KEY_CONNECTED as success. The other two values, and the -1 the
        /// status starts at, all mean not connected.
        /// </summary>
        private const int KEY_NOT_CONNECT = 1;	// キーが接続されていない場合
        private const int KEY_CONNECTED = 2;	// キーが接続されている場合

        #endregion        

        #region Private Userspace Variables

        /// <summary>
        /// Column names of the DataTables, loaded from resources in the constructor so they follow
        /// the UI language. The CSV exports use the same captions as header cells.
        /// </summary>
        private String ITEM_COL;
        private String VALUE_COL;
        private String TERM_NAME_COL;
        private String TERM_FNC_COL;
        private String NORMAL_COL;
        private String STATE_COL;


        /// <summary>
        /// Text for the alarm status box when the read alarm bit is clear. It is also the box's
        /// initial text.
        /// </summary>
        private String NON_ALARM;

        /// <summary>
        /// Holds the five tables named by the *_DS constants, each bound as DataSource of one grid.
        /// </summary>
        private DataSet dataSet;
        private SystemMonitorDataCollection systemMonitorData;
        private AlarmMonitorDataCollection alarmMonitorData;
        private IOMonitorDataCollection ioMonitorData;

        /// <summary>
        /// Latest texts read by the worker thread, indexed like the item rows of the matching
        /// table. The timer copies them into the tables. InitDataGridViews sizes them by item
        /// count, not by padded row count.
        /// </summary>
        private String[] inputBuffer;
        private String[] outputBuffer;
        private String[] systemBuffer;
        private String[] maintenanceBuffer;
        private String[] alarmBuffer;

        /// <summary>
        /// Current alarm text for the status box, set on each alarm pass of the worker.
        /// </summary>
        private String alarmNewBuffer;

        /// <summary>
        /// Running numbers for the default CSV file names. Each starts at 1 and rises only when the
        /// save dialog returns OK.
        /// </summary>
        private Int32 systemCsvNo;
        private Int32 ioCsvNo;
        private Int32 alartCsvNo;

        /// <summary>
        /// Full path of the monitor definition INI, chosen by language in the constructor and read
        /// again by SetIOMonitorItem and the reload button.
        /// </summary>
        private String driveIniPath;

        /// <summary>
        /// Mirrors refleshTimer.Enabled, so a CSV export can put the timer back into the state it
        /// found.
        /// </summary>
        private Boolean isTimerRun;

        /// <summary>
        /// Copy of the tab selection, taken on the UI thread so the worker loop can switch on it
        /// without touching the control.
        /// </summary>
        private Int32 selectedTabIndex;
        /// <summary>
        /// Copy of the alarm combo selection, used by the worker as the key into the mode map.
        /// </summary>
        private Int32 selectedAlarmConboIndex;
        /// <summary>
        /// Inverter index passed to Loader_Com_StateGet. It changes only after ChangeTargetInverter
        /// returns without throwing.
        /// </summary>
        private Int32 invSelectedIndex;

        private Int32 dispInterval;     // アラーム、モニタ画面のデータの表示更新間隔
        private Int32 retryCount;       // インバータと接続する際のリトライ回数
        private Int32 timeOut;          // リトライ間のタイムアウト時間

        // キー情報
        private ConnectionForm.stConnectedSetData_View connectData;

        /// <summary>
        /// True only when the INI exists and the constructor's connect succeeded. Load starts the
        /// timer and the worker only when it is set.
        /// </summary>
        private Boolean startFlag;

        // 選択されたインバータの通信ID
        private Int16 nCommID;

        // 入出力信号モニタデータの排他用
        private readonly Object ioMonitorLock = new Object();

        #endregion

        #region Component Designer variables

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button button_SaveIOMonCSV;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage_IOMonitor;
        private System.Windows.Forms.TabPage tabPage_SystemMonitor;
        private System.Windows.Forms.Label label_IOMonOutput;
        private System.Windows.Forms.Label label_IOMonInput;
        private System.Windows.Forms.DataGridView systemGridView;
        private System.Windows.Forms.DataGridView maintenanceGridView;
        private System.Windows.Forms.Button button_SaveSysMonCSV;
        private System.Windows.Forms.Label label_SysMonMnt;
        private System.Windows.Forms.Label label_SysMonSystem;
        private System.Windows.Forms.DataGridView alarmGridView;
        private System.Windows.Forms.TabPage tabPage_AlarmMonitor;
        private System.Windows.Forms.Label label_AlarmStatus;
        private System.Windows.Forms.TextBox textBox_AlarmStatus;
        private System.Windows.Forms.Button button_SaveAlmMonCSV;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView outputDataGridView;
        private System.Windows.Forms.DataGridView inputDataGridView;
        private System.Windows.Forms.ComboBox comboBox_INV_Target;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button_InitAlarmHistory;
        private System.Windows.Forms.Button button_ResetAlarm;
        private System.Windows.Forms.ComboBox alarmComboBox;
        /// <summary>
        /// Runs the polling loop. It reports cancellation, and FormClosing requests it.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backgroundWorker;
        /// <summary>
        /// Copies buffers into the grids on the UI thread. The constructor sets its interval from
        /// the INI value dispInterval.
        /// </summary>
        private System.Windows.Forms.Timer refleshTimer;
        private TableLayoutPanel tableLayoutPanel1;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private Panel panel2;
        private Panel panel1;
        private TableLayoutPanel tableLayoutPanel4;
        private Button button_LoadIniFile;
        private Label label2;
        #endregion

        // 通信用API（API.Loader_Func_ConnectionNo_Get を使う）

        private delegate void Action();

        #region Initialize and Dispose Method
        /// <summary>
        /// Initialized
        /// </summary>
        public DriveMonitorForm()
        {
            ///**********************
            /// For About Data Write
            ///**********************
            InitializeComponent();

            // アラーム履歴の初期選択インデックス設定
            alarmComboBox.SelectedIndex = 0;

           // 通信開始
            nCommID = PrdAdaptor.EverOpen(PrdAdaptor.ReadKyoku());


            Icon = Properties.Resources.idr_moni;



            // 選択されたインバータをコンボボックスに設定
            this.InitInverterList();

            // モニター表示条件ファイル
            VGX_LOADER.Class.CINIread.cIni ini = new VGX_LOADER.Class.CINIread.cIni(Application.StartupPath + APP_INI);

            // Any language other than "us" falls back to the JPath entry, the same as "ja".
            switch (MainSetting.Default.Language)
            {
                case "ja":
                    driveIniPath = Application.StartupPath + @"\" + ini.GetIniString("DriveMonitoerINF", "JPath");
                    break;
                case "us":
                    driveIniPath = Application.StartupPath + @"\" + ini.GetIniString("DriveMonitoerINF", "EPath");
                    break;
                default:
                    driveIniPath = Application.StartupPath + @"\" + ini.GetIniString("DriveMonitoerINF", "JPath");
                    break;
            }

            // データグリットビューのカラムリソース
            TERM_NAME_COL = Resources.GridCol_Terminal;
            TERM_FNC_COL = Resources.GridCol_Function;
            NORMAL_COL = Resources.GridCol_Normal;
            STATE_COL = Resources.GridCol_Status;
            ITEM_COL = Resources.GridCol_Item;
            VALUE_COL = Resources.GridCol_Value;

            // アラームが見つからなかった場合の文払えリソース
            NON_ALARM = Resources.Str_NoAlarm;

            // モニター表示条件ファイル
            ini = new VGX_LOADER.Class.CINIread.cIni(driveIniPath);
            if (!File.Exists(driveIniPath)) return;   // 無い場合は Load で警告して無効化する（ここで読むと例外になる）

            // モニター表示条件ファイルより各種設定
            // 画面更新間隔[ms]
            dispInterval = Convert.ToInt32(ini.GetIniString("DriveMonitor", "DispInterval"));
            // リトライ回数（固定）
            retryCount = Convert.ToInt32(ini.GetIniString("DriveMonitor", "RetryCnt"));
            // リトライ間タイムアウト時間（固定）
            timeOut = Convert.ToInt32(ini.GetIniString("DriveMonitor", "TimeOut"));

            // All three collections parse the same INI file. Their counts size the tables and
            // buffers in InitDataGridViews.
            systemMonitorData = new SystemMonitorDataCollection(driveIniPath);
            alarmMonitorData = new AlarmMonitorDataCollection(driveIniPath);
            ioMonitorData = new IOMonitorDataCollection(driveIniPath);

            dataSet = new DataSet();

            textBox_AlarmStatus.Text = NON_ALARM;

            // 初期選択リソース設定
            alarmComboBox.SelectedIndex = 0;

            // CSV保存用数値初期化
            systemCsvNo = 1;
            ioCsvNo = 1;
            alartCsvNo = 1;

            // モニタータイマー間隔設定
            refleshTimer.Interval = this.dispInterval;

            // 接続設定情報を取得し、Try ConnectioID
            if (API.Loader_Com_ConectSetGet(ref connectData) != 0 || !this.TryConnect())
            {
                // This path runs when the connection settings cannot be fetched (non-zero result)
                // or when TryConnect gives up. Saving is disabled and startFlag stays false, so
                // Load starts no polling and the tables are never built.
                button_SaveIOMonCSV.Enabled = false;
                button_SaveSysMonCSV.Enabled = false;
                button_SaveAlmMonCSV.Enabled = false;
                this.AlartDisconnect();
                return;
            }
            // Reached only after a successful connect. The grids are built next, so the tables
            // exist before Load starts the timer.
            startFlag = true;

            // 各データグリットビューの初期化処理
            this.InitDataGridViews();

        }

        ~DriveMonitorForm()
        {
            Dispose();
        }
        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are released here. The refresh timer was created in this
            // container; the background worker was not.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DriveMonitorForm));
            this.button_SaveIOMonCSV = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage_IOMonitor = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label_IOMonInput = new System.Windows.Forms.Label();
            this.inputDataGridView = new System.Windows.Forms.DataGridView();
            this.label_IOMonOutput = new System.Windows.Forms.Label();
            this.outputDataGridView = new System.Windows.Forms.DataGridView();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.button_LoadIniFile = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage_SystemMonitor = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label_SysMonSystem = new System.Windows.Forms.Label();
            this.maintenanceGridView = new System.Windows.Forms.DataGridView();
            this.label_SysMonMnt = new System.Windows.Forms.Label();
            this.systemGridView = new System.Windows.Forms.DataGridView();
            this.button_SaveSysMonCSV = new System.Windows.Forms.Button();
            this.tabPage_AlarmMonitor = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.button_SaveAlmMonCSV = new System.Windows.Forms.Button();
            this.label_AlarmStatus = new System.Windows.Forms.Label();
            this.textBox_AlarmStatus = new System.Windows.Forms.TextBox();
            this.button_ResetAlarm = new System.Windows.Forms.Button();
            this.button_InitAlarmHistory = new System.Windows.Forms.Button();
            this.alarmGridView = new System.Windows.Forms.DataGridView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.alarmComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox_INV_Target = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
            this.refleshTimer = new System.Windows.Forms.Timer(this.components);
            this.tabControl.SuspendLayout();
            this.tabPage_IOMonitor.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.outputDataGridView)).BeginInit();
            this.tableLayoutPanel4.SuspendLayout();
            this.tabPage_SystemMonitor.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maintenanceGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.systemGridView)).BeginInit();
            this.tabPage_AlarmMonitor.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.alarmGridView)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_SaveIOMonCSV
            // 
            this.button_SaveIOMonCSV.AccessibleDescription = null;
            this.button_SaveIOMonCSV.AccessibleName = null;
            resources.ApplyResources(this.button_SaveIOMonCSV, "button_SaveIOMonCSV");
            this.button_SaveIOMonCSV.BackgroundImage = null;
            this.button_SaveIOMonCSV.Font = null;
            this.button_SaveIOMonCSV.Name = "button_SaveIOMonCSV";
            this.button_SaveIOMonCSV.UseVisualStyleBackColor = true;
            this.button_SaveIOMonCSV.Click += new System.EventHandler(this.button_SaveIOMonCSV_Click);
            // 
            // tabControl
            // 
            this.tabControl.AccessibleDescription = null;
            this.tabControl.AccessibleName = null;
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.BackgroundImage = null;
            this.tabControl.Controls.Add(this.tabPage_IOMonitor);
            this.tabControl.Controls.Add(this.tabPage_SystemMonitor);
            this.tabControl.Controls.Add(this.tabPage_AlarmMonitor);
            this.tabControl.Font = null;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // tabPage_IOMonitor
            // 
            this.tabPage_IOMonitor.AccessibleDescription = null;
            this.tabPage_IOMonitor.AccessibleName = null;
            resources.ApplyResources(this.tabPage_IOMonitor, "tabPage_IOMonitor");
            this.tabPage_IOMonitor.BackgroundImage = null;
            this.tabPage_IOMonitor.Controls.Add(this.tableLayoutPanel1);
            this.tabPage_IOMonitor.Font = null;
            this.tabPage_IOMonitor.Name = "tabPage_IOMonitor";
            this.tabPage_IOMonitor.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AccessibleDescription = null;
            this.tableLayoutPanel1.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.BackgroundImage = null;
            this.tableLayoutPanel1.Controls.Add(this.label_IOMonInput, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.inputDataGridView, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label_IOMonOutput, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.outputDataGridView, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel4, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 3);
            this.tableLayoutPanel1.Font = null;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // label_IOMonInput
            // 
            this.label_IOMonInput.AccessibleDescription = null;
            this.label_IOMonInput.AccessibleName = null;
            resources.ApplyResources(this.label_IOMonInput, "label_IOMonInput");
            this.label_IOMonInput.Font = null;
            this.label_IOMonInput.Name = "label_IOMonInput";
            // 
            // inputDataGridView
            // 
            this.inputDataGridView.AccessibleDescription = null;
            this.inputDataGridView.AccessibleName = null;
            this.inputDataGridView.AllowUserToAddRows = false;
            this.inputDataGridView.AllowUserToDeleteRows = false;
            this.inputDataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.inputDataGridView, "inputDataGridView");
            this.inputDataGridView.BackgroundImage = null;
            this.inputDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.inputDataGridView.EnableHeadersVisualStyles = false;
            this.inputDataGridView.Font = null;
            this.inputDataGridView.Name = "inputDataGridView";
            this.inputDataGridView.ReadOnly = true;
            this.inputDataGridView.RowHeadersVisible = false;
            this.inputDataGridView.RowTemplate.Height = 21;
            this.inputDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            // 
            // label_IOMonOutput
            // 
            this.label_IOMonOutput.AccessibleDescription = null;
            this.label_IOMonOutput.AccessibleName = null;
            resources.ApplyResources(this.label_IOMonOutput, "label_IOMonOutput");
            this.label_IOMonOutput.Font = null;
            this.label_IOMonOutput.Name = "label_IOMonOutput";
            // 
            // outputDataGridView
            // 
            this.outputDataGridView.AccessibleDescription = null;
            this.outputDataGridView.AccessibleName = null;
            this.outputDataGridView.AllowUserToAddRows = false;
            this.outputDataGridView.AllowUserToDeleteRows = false;
            this.outputDataGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.outputDataGridView, "outputDataGridView");
            this.outputDataGridView.BackgroundImage = null;
            this.outputDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.outputDataGridView.EnableHeadersVisualStyles = false;
            this.outputDataGridView.Font = null;
            this.outputDataGridView.Name = "outputDataGridView";
            this.outputDataGridView.ReadOnly = true;
            this.outputDataGridView.RowHeadersVisible = false;
            this.outputDataGridView.RowTemplate.Height = 21;
            this.outputDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AccessibleDescription = null;
            this.tableLayoutPanel4.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.BackgroundImage = null;
            this.tableLayoutPanel4.Controls.Add(this.button_LoadIniFile, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.button_SaveIOMonCSV, 0, 0);
            this.tableLayoutPanel4.Font = null;
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // button_LoadIniFile
            // 
            this.button_LoadIniFile.AccessibleDescription = null;
            this.button_LoadIniFile.AccessibleName = null;
            resources.ApplyResources(this.button_LoadIniFile, "button_LoadIniFile");
            this.button_LoadIniFile.BackgroundImage = null;
            this.button_LoadIniFile.Font = null;
            this.button_LoadIniFile.Name = "button_LoadIniFile";
            this.button_LoadIniFile.UseVisualStyleBackColor = true;
            this.button_LoadIniFile.Click += new System.EventHandler(this.button_LoadIniFile_Click);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.tableLayoutPanel1.SetColumnSpan(this.label2, 3);
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // tabPage_SystemMonitor
            // 
            this.tabPage_SystemMonitor.AccessibleDescription = null;
            this.tabPage_SystemMonitor.AccessibleName = null;
            resources.ApplyResources(this.tabPage_SystemMonitor, "tabPage_SystemMonitor");
            this.tabPage_SystemMonitor.BackgroundImage = null;
            this.tabPage_SystemMonitor.Controls.Add(this.tableLayoutPanel2);
            this.tabPage_SystemMonitor.Font = null;
            this.tabPage_SystemMonitor.Name = "tabPage_SystemMonitor";
            this.tabPage_SystemMonitor.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AccessibleDescription = null;
            this.tableLayoutPanel2.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.BackgroundImage = null;
            this.tableLayoutPanel2.Controls.Add(this.label_SysMonSystem, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.maintenanceGridView, 2, 1);
            this.tableLayoutPanel2.Controls.Add(this.label_SysMonMnt, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.systemGridView, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.button_SaveSysMonCSV, 0, 2);
            this.tableLayoutPanel2.Font = null;
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // label_SysMonSystem
            // 
            this.label_SysMonSystem.AccessibleDescription = null;
            this.label_SysMonSystem.AccessibleName = null;
            resources.ApplyResources(this.label_SysMonSystem, "label_SysMonSystem");
            this.label_SysMonSystem.Font = null;
            this.label_SysMonSystem.Name = "label_SysMonSystem";
            // 
            // maintenanceGridView
            // 
            this.maintenanceGridView.AccessibleDescription = null;
            this.maintenanceGridView.AccessibleName = null;
            this.maintenanceGridView.AllowUserToAddRows = false;
            this.maintenanceGridView.AllowUserToDeleteRows = false;
            this.maintenanceGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.maintenanceGridView, "maintenanceGridView");
            this.maintenanceGridView.BackgroundImage = null;
            this.maintenanceGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.maintenanceGridView.EnableHeadersVisualStyles = false;
            this.maintenanceGridView.Font = null;
            this.maintenanceGridView.Name = "maintenanceGridView";
            this.maintenanceGridView.ReadOnly = true;
            this.maintenanceGridView.RowHeadersVisible = false;
            this.maintenanceGridView.RowTemplate.Height = 21;
            this.maintenanceGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // label_SysMonMnt
            // 
            this.label_SysMonMnt.AccessibleDescription = null;
            this.label_SysMonMnt.AccessibleName = null;
            resources.ApplyResources(this.label_SysMonMnt, "label_SysMonMnt");
            this.label_SysMonMnt.Font = null;
            this.label_SysMonMnt.Name = "label_SysMonMnt";
            // 
            // systemGridView
            // 
            this.systemGridView.AccessibleDescription = null;
            this.systemGridView.AccessibleName = null;
            this.systemGridView.AllowUserToAddRows = false;
            this.systemGridView.AllowUserToDeleteRows = false;
            this.systemGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.systemGridView, "systemGridView");
            this.systemGridView.BackgroundImage = null;
            this.systemGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.systemGridView.EnableHeadersVisualStyles = false;
            this.systemGridView.Font = null;
            this.systemGridView.Name = "systemGridView";
            this.systemGridView.ReadOnly = true;
            this.systemGridView.RowHeadersVisible = false;
            this.systemGridView.RowTemplate.Height = 21;
            this.systemGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // button_SaveSysMonCSV
            // 
            this.button_SaveSysMonCSV.AccessibleDescription = null;
            this.button_SaveSysMonCSV.AccessibleName = null;
            resources.ApplyResources(this.button_SaveSysMonCSV, "button_SaveSysMonCSV");
            this.button_SaveSysMonCSV.BackgroundImage = null;
            this.button_SaveSysMonCSV.Font = null;
            this.button_SaveSysMonCSV.Name = "button_SaveSysMonCSV";
            this.button_SaveSysMonCSV.UseVisualStyleBackColor = true;
            this.button_SaveSysMonCSV.Click += new System.EventHandler(this.button_SaveSysMonCSV_Click);
            // 
            // tabPage_AlarmMonitor
            // 
            this.tabPage_AlarmMonitor.AccessibleDescription = null;
            this.tabPage_AlarmMonitor.AccessibleName = null;
            resources.ApplyResources(this.tabPage_AlarmMonitor, "tabPage_AlarmMonitor");
            this.tabPage_AlarmMonitor.BackgroundImage = null;
            this.tabPage_AlarmMonitor.Controls.Add(this.tableLayoutPanel3);
            this.tabPage_AlarmMonitor.Font = null;
            this.tabPage_AlarmMonitor.Name = "tabPage_AlarmMonitor";
            this.tabPage_AlarmMonitor.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AccessibleDescription = null;
            this.tableLayoutPanel3.AccessibleName = null;
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.BackgroundImage = null;
            this.tableLayoutPanel3.Controls.Add(this.panel2, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.alarmGridView, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.panel1, 1, 0);
            this.tableLayoutPanel3.Font = null;
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // panel2
            // 
            this.panel2.AccessibleDescription = null;
            this.panel2.AccessibleName = null;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.BackgroundImage = null;
            this.panel2.Controls.Add(this.button_SaveAlmMonCSV);
            this.panel2.Controls.Add(this.label_AlarmStatus);
            this.panel2.Controls.Add(this.textBox_AlarmStatus);
            this.panel2.Controls.Add(this.button_ResetAlarm);
            this.panel2.Controls.Add(this.button_InitAlarmHistory);
            this.panel2.Font = null;
            this.panel2.Name = "panel2";
            // 
            // button_SaveAlmMonCSV
            // 
            this.button_SaveAlmMonCSV.AccessibleDescription = null;
            this.button_SaveAlmMonCSV.AccessibleName = null;
            resources.ApplyResources(this.button_SaveAlmMonCSV, "button_SaveAlmMonCSV");
            this.button_SaveAlmMonCSV.BackgroundImage = null;
            this.button_SaveAlmMonCSV.Font = null;
            this.button_SaveAlmMonCSV.Name = "button_SaveAlmMonCSV";
            this.button_SaveAlmMonCSV.UseVisualStyleBackColor = true;
            this.button_SaveAlmMonCSV.Click += new System.EventHandler(this.button_SaveAlmMonCSV_Click);
            // 
            // label_AlarmStatus
            // 
            this.label_AlarmStatus.AccessibleDescription = null;
            this.label_AlarmStatus.AccessibleName = null;
            resources.ApplyResources(this.label_AlarmStatus, "label_AlarmStatus");
            this.label_AlarmStatus.Font = null;
            this.label_AlarmStatus.Name = "label_AlarmStatus";
            // 
            // textBox_AlarmStatus
            // 
            this.textBox_AlarmStatus.AccessibleDescription = null;
            this.textBox_AlarmStatus.AccessibleName = null;
            resources.ApplyResources(this.textBox_AlarmStatus, "textBox_AlarmStatus");
            this.textBox_AlarmStatus.BackgroundImage = null;
            this.textBox_AlarmStatus.Font = null;
            this.textBox_AlarmStatus.Name = "textBox_AlarmStatus";
            this.textBox_AlarmStatus.ReadOnly = true;
            // 
            // button_ResetAlarm
            // 
            this.button_ResetAlarm.AccessibleDescription = null;
            this.button_ResetAlarm.AccessibleName = null;
            resources.ApplyResources(this.button_ResetAlarm, "button_ResetAlarm");
            this.button_ResetAlarm.BackgroundImage = null;
            this.button_ResetAlarm.Font = null;
            this.button_ResetAlarm.Name = "button_ResetAlarm";
            this.button_ResetAlarm.UseVisualStyleBackColor = true;
            this.button_ResetAlarm.Click += new System.EventHandler(this.button_ResetAlarm_Click);
            // 
            // button_InitAlarmHistory
            // 
            this.button_InitAlarmHistory.AccessibleDescription = null;
            this.button_InitAlarmHistory.AccessibleName = null;
            resources.ApplyResources(this.button_InitAlarmHistory, "button_InitAlarmHistory");
            this.button_InitAlarmHistory.BackgroundImage = null;
            this.button_InitAlarmHistory.Font = null;
            this.button_InitAlarmHistory.Name = "button_InitAlarmHistory";
            this.button_InitAlarmHistory.UseVisualStyleBackColor = true;
            this.button_InitAlarmHistory.Click += new System.EventHandler(this.button_InitAlarmHistory_Click);
            // 
            // alarmGridView
            // 
            this.alarmGridView.AccessibleDescription = null;
            this.alarmGridView.AccessibleName = null;
            this.alarmGridView.AllowUserToAddRows = false;
            this.alarmGridView.AllowUserToDeleteRows = false;
            this.alarmGridView.AllowUserToResizeRows = false;
            resources.ApplyResources(this.alarmGridView, "alarmGridView");
            this.alarmGridView.BackgroundImage = null;
            this.alarmGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.alarmGridView.EnableHeadersVisualStyles = false;
            this.alarmGridView.Font = null;
            this.alarmGridView.Name = "alarmGridView";
            this.alarmGridView.ReadOnly = true;
            this.alarmGridView.RowHeadersVisible = false;
            this.alarmGridView.RowTemplate.Height = 21;
            this.alarmGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackgroundImage = null;
            this.panel1.Controls.Add(this.alarmComboBox);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Font = null;
            this.panel1.Name = "panel1";
            // 
            // alarmComboBox
            // 
            this.alarmComboBox.AccessibleDescription = null;
            this.alarmComboBox.AccessibleName = null;
            resources.ApplyResources(this.alarmComboBox, "alarmComboBox");
            this.alarmComboBox.BackgroundImage = null;
            this.alarmComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.alarmComboBox.Font = null;
            this.alarmComboBox.FormattingEnabled = true;
            this.alarmComboBox.Items.AddRange(new object[] {
            resources.GetString("alarmComboBox.Items"),
            resources.GetString("alarmComboBox.Items1"),
            resources.GetString("alarmComboBox.Items2"),
            resources.GetString("alarmComboBox.Items3")});
            this.alarmComboBox.Name = "alarmComboBox";
            this.alarmComboBox.SelectedIndexChanged += new System.EventHandler(this.alarmComboBox_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // comboBox_INV_Target
            // 
            this.comboBox_INV_Target.AccessibleDescription = null;
            this.comboBox_INV_Target.AccessibleName = null;
            resources.ApplyResources(this.comboBox_INV_Target, "comboBox_INV_Target");
            this.comboBox_INV_Target.BackgroundImage = null;
            this.comboBox_INV_Target.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_INV_Target.Font = null;
            this.comboBox_INV_Target.FormattingEnabled = true;
            this.comboBox_INV_Target.Name = "comboBox_INV_Target";
            this.comboBox_INV_Target.SelectedIndexChanged += new System.EventHandler(this.comboBox_INV_Target_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // backgroundWorker
            // 
            this.backgroundWorker.WorkerReportsProgress = true;
            this.backgroundWorker.WorkerSupportsCancellation = true;
            this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
            this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
            // 
            // refleshTimer
            // 
            this.refleshTimer.Interval = 500;
            this.refleshTimer.Tick += new System.EventHandler(this.refleshTimer_Tick);
            // 
            // DriveMonitorForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.comboBox_INV_Target);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tabControl);
            this.Font = null;
            this.Icon = null;
            this.Name = "DriveMonitorForm";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.DriveMonitorForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DriveMonitorForm_FormClosing);
            this.tabControl.ResumeLayout(false);
            this.tabPage_IOMonitor.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inputDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.outputDataGridView)).EndInit();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tabPage_SystemMonitor.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maintenanceGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.systemGridView)).EndInit();
            this.tabPage_AlarmMonitor.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.alarmGridView)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region Form Event

        /// <summary>
        /// ロードイベント
        /// </summary>
        private void DriveMonitorForm_Load(object sender, System.EventArgs e)
        {
            // モニター表示条件ファイルチェック
            if (!File.Exists(driveIniPath))
            {
                // The constructor returned early in this case, so no collections or tables exist.
                // The warning names the missing path, and the alarm, inverter selection and reload
                // controls are disabled.
                String errMsg = String.Format(Resources.WarnMsg_NotExistFile, driveIniPath);
                Common.dispWarning(errMsg);

                // コントロールを利用不可に
                alarmComboBox.Enabled = false;
                button_ResetAlarm.Enabled = false;
                button_InitAlarmHistory.Enabled = false;
                comboBox_INV_Target.Enabled = false;
                button_LoadIniFile.Enabled = false;

                return;
            }

            // Timer and worker start together: the worker fills the buffers and the timer shows
            // them.
            if (startFlag)
            {
                this.TimerStart();
                backgroundWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// フォームクルーズイベント
        /// </summary>
        private void DriveMonitorForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer stops first, so no refresh touches the tables. Then cancellation is
            // requested, and the worker sees CancellationPending at the top of its next loop pass.
            this.TimerStop();
            this.backgroundWorker.CancelAsync();
            this.backgroundWorker.Dispose();

            // 通信停止
            PrdAdaptor.EndClose(nCommID);

            // 通信が終わるまで待つ
            Application.DoEvents();
        }
#endregion

        #region Button Event

        /// <summary>
        /// I/O Monitor CSV保存ボタンクリックイベント
        /// </summary>
        private void button_SaveIOMonCSV_Click(object sender, EventArgs e)
        {
            // Records whether the timer was running, so the finally block can put it back the same
            // way, even after a cancelled dialog or an error.
            Boolean isRun = isTimerRun;
            try
            {
                // With the timer stopped, the tables do not change while their rows are copied
                // into the CSV text.
                this.TimerStop();

                this.Enabled = false;
                this.Cursor = Cursors.WaitCursor;

                DataTable inputData = dataSet.Tables[INPUT_DS];
                DataTable outputData = dataSet.Tables[OUTPUT_DS];

                // レコード数の多い方をloop回数にしてCSV作成
                int loopCnt = 0;
                // Input and output tables sit side by side in the CSV, so the line count is the
                // larger row count. For example, 18 input rows and 20 output rows give 20 lines,
                // and the last 2 have empty input cells.
                if (inputData.Rows.Count > outputData.Rows.Count)
                {
                    loopCnt = inputData.Rows.Count;
                }
                else
                {
                    loopCnt = outputData.Rows.Count;
                }

                StringBuilder sb = new StringBuilder();

                // Header line: four input captions, then four output captions, with no trailing
                // comma.
                sb.AppendFormat("{0},", inputData.Columns[TERM_NAME_COL].Caption);
                sb.AppendFormat("{0},", inputData.Columns[TERM_FNC_COL].Caption);
                sb.AppendFormat("{0},", inputData.Columns[NORMAL_COL].Caption);
                sb.AppendFormat("{0},", inputData.Columns[STATE_COL].Caption);
                sb.AppendFormat("{0},", outputData.Columns[TERM_NAME_COL].Caption);
                sb.AppendFormat("{0},", outputData.Columns[TERM_FNC_COL].Caption);
                sb.AppendFormat("{0},", outputData.Columns[NORMAL_COL].Caption);
                sb.AppendFormat("{0}", outputData.Columns[STATE_COL].Caption);
                sb.AppendLine();

                for (int i = 0; i < loopCnt; i++)
                {
                    if (i < inputData.Rows.Count)
                    {
                        sb.AppendFormat("{0},", inputData.Rows[i][TERM_NAME_COL].ToString());
                        sb.AppendFormat("{0},", inputData.Rows[i][TERM_FNC_COL].ToString());
                        sb.AppendFormat("{0},", inputData.Rows[i][NORMAL_COL].ToString());
                        sb.AppendFormat("{0},", inputData.Rows[i][STATE_COL].ToString());
                    }
                    else
                    {
                        // Past the end of the input table, four commas keep the output fields in
                        // columns five to eight.
                        sb.AppendFormat(",,,,");
                    }

                    if (i < outputData.Rows.Count)
                    {
                        sb.AppendFormat("{0},", outputData.Rows[i][TERM_NAME_COL].ToString());
                        sb.AppendFormat("{0},", outputData.Rows[i][TERM_FNC_COL].ToString());
                        sb.AppendFormat("{0},", outputData.Rows[i][NORMAL_COL].ToString());
                        sb.AppendFormat("{0}", outputData.Rows[i][STATE_COL].ToString());
                    }
                    else
                    {
                        // Three commas give four empty output cells, matching the layout without a
                        // trailing comma.
                        sb.AppendFormat(",,,");
                    }

                    sb.AppendLine();
                }

                String savePath = String.Empty;

                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    // The default name carries the running number, for example I_O_monitor1.csv on
                    // the first save.
                    dialog.FileName = string.Format("I_O_monitor{0}.csv", ioCsvNo.ToString());
                    dialog.Filter = Properties.Resources.Monitor_CsvFilter;

                    DialogResult ret = dialog.ShowDialog();
                    if (ret == DialogResult.OK)
                    {
                        savePath = dialog.FileName;
                        // The counter rises only on OK. A cancelled dialog returns here, and
                        // finally still re-enables the form and restores the timer.
                        ioCsvNo++;
                    }
                    else
                    {
                        return;
                    }
                }

                // The false argument overwrites an existing file instead of appending to it.
                using (StreamWriter sw = new StreamWriter(savePath, false, Encoding.GetEncoding(CSV_ENCODE)))
                {
                    sw.Write(sb.ToString());
                }
            }
            catch
            {
                // Any exception while building or writing the file is reported with this one
                // generic warning.
                Common.dispWarning(Resources.WarnMsg_FileMakeWrong);
            }
            finally
            {
                this.Enabled = true;
                this.Cursor = Cursors.Default;
                // Puts the timer back into the state it had before the click.
                if (isRun)
                {
                    this.TimerStart();
                }
                else
                {
                    this.TimerStop();
                }
            }
        }

        /// <summary>
        /// モニター表示条件ファイル再読込ボタンクリックイベント
        /// </summary>
        private void button_LoadIniFile_Click(System.Object sender, System.EventArgs e)
        {
            // Disabled while the item list is rebuilt, and the wait cursor is shown because
            // SetIOMonitorItem reads the inverter.
            button_LoadIniFile.Enabled = false;
            this.Cursor = Cursors.WaitCursor;

            // The worker reads ioMonitorData under the same lock, so it never works on a
            // collection that is half replaced. The inverter reads inside SetIOMonitorItem also
            // run while the lock is held.
            lock (ioMonitorLock)
            {
                // Parses the INI again. Table row counts and buffer sizes are not changed, so the
                // new item list is written into the existing rows.
                ioMonitorData = new IOMonitorDataCollection(driveIniPath);
                this.SetIOMonitorItem();
            }

            this.Cursor = Cursors.Default;
            button_LoadIniFile.Enabled = true;
        }

        /// <summary>
        /// System Monitor CSV保存ボタンクリックイベント
        /// </summary>
        private void button_SaveSysMonCSV_Click(object sender, EventArgs e)
        {
            Boolean isRun = isTimerRun;
            try
            {
                this.TimerStop();

                this.Enabled = false;
                this.Cursor = Cursors.WaitCursor;

                DataTable systemData = dataSet.Tables[SYS_DS];
                DataTable maintenanceData = dataSet.Tables[MNT_DS];

                // レコード数の多い方をloop回数にしてCSV作成
                int loopCnt = 0;
                // The same side-by-side rule applies here. For example, 16 system rows and 20
                // maintenance rows give 20 lines.
                if (systemData.Rows.Count > maintenanceData.Rows.Count)
                {
                    loopCnt = systemData.Rows.Count;
                }
                else
                {
                    loopCnt = maintenanceData.Rows.Count;
                }

                StringBuilder sb = new StringBuilder();

                // Header line: system item and value captions, then maintenance item and value
                // captions.
                sb.AppendFormat("{0},", systemData.Columns[ITEM_COL].Caption);
                sb.AppendFormat("{0},", systemData.Columns[VALUE_COL].Caption);
                sb.AppendFormat("{0},", maintenanceData.Columns[ITEM_COL].Caption);
                sb.AppendFormat("{0}", maintenanceData.Columns[VALUE_COL].Caption);
                sb.AppendLine();

                for (int i = 0; i < loopCnt; i++)
                {
                    if (i < systemData.Rows.Count)
                    {
                        sb.AppendFormat("{0},", systemData.Rows[i][ITEM_COL].ToString());
                        sb.AppendFormat("{0},", systemData.Rows[i][VALUE_COL].ToString());
                    }
                    else
                    {
                        // Two commas leave both system cells empty and still separate them from
                        // the maintenance cells that follow.
                        sb.AppendFormat(",,");
                    }

                    if (i < maintenanceData.Rows.Count)
                    {
                        sb.AppendFormat("{0},", maintenanceData.Rows[i][ITEM_COL].ToString());
                        sb.AppendFormat("{0}", maintenanceData.Rows[i][VALUE_COL].ToString());
                    }
                    else
                    {
                        // One comma adds an empty fourth field after the system value's trailing
                        // comma, so the line still has four fields.
                        sb.AppendFormat(",");
                    }

                    sb.AppendLine();
                }

                String savePath = String.Empty;

                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    // For example, System_monitor1.csv on the first save.
                    dialog.FileName = string.Format("System_monitor{0}.csv", systemCsvNo.ToString());
                    dialog.Filter = Properties.Resources.Monitor_CsvFilter;

                    DialogResult ret = dialog.ShowDialog();
                    if (ret == DialogResult.OK)
                    {
                        savePath = dialog.FileName;
                        systemCsvNo++;
                    }
                    else
                    {
                        return;
                    }
                }

                using (StreamWriter sw = new StreamWriter(savePath, false, Encoding.GetEncoding(CSV_ENCODE)))
                {
                    sw.Write(sb.ToString());
                }
            }
            catch
            {
                Common.dispWarning(Resources.WarnMsg_FileMakeWrong);
            }
            finally
            {
                this.Enabled = true;
                this.Cursor = Cursors.Default;
                if (isRun)
                {
                    this.TimerStart();
                }
                else
                {
                    this.TimerStop();
                }
            }
        }

        /// <summary>
        /// Alarm Monitor CSV保存ボタンクリックイベント
        /// </summary>
        private void button_SaveAlmMonCSV_Click(object sender, EventArgs e)
        {
            Boolean isRun = isTimerRun;
            try
            {
                this.TimerStop();

                this.Enabled = false;
                this.Cursor = Cursors.WaitCursor;

                // A single table, so each row gives one line. Padding rows export as a lone comma,
                // because an empty DataRow cell converts to an empty string.
                DataTable data = dataSet.Tables[ALT_DS];

                StringBuilder sb = new StringBuilder();

                // ヘッダー
                sb.AppendFormat("{0},", data.Columns[ITEM_COL].Caption);
                sb.AppendFormat("{0}", data.Columns[VALUE_COL].Caption);
                sb.AppendLine();

                for (int i = 0; i < data.Rows.Count; i++)
                {
                    sb.AppendFormat("{0},", data.Rows[i][ITEM_COL].ToString());
                    sb.AppendFormat("{0}", data.Rows[i][VALUE_COL].ToString());
                    sb.AppendLine();
                }

                String savePath = String.Empty;

                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    // For example, Alarm_monitor1.csv on the first save.
                    dialog.FileName = string.Format("Alarm_monitor{0}.csv", alartCsvNo.ToString());
                    dialog.Filter = Properties.Resources.Monitor_CsvFilter;

                    DialogResult ret = dialog.ShowDialog();
                    if (ret == DialogResult.OK)
                    {
                        savePath = dialog.FileName;
                        alartCsvNo++;
                    }
                    else
                    {
                        return;
                    }
                }

                using (StreamWriter sw = new StreamWriter(savePath, false, Encoding.GetEncoding(CSV_ENCODE)))
                {
                    sw.Write(sb.ToString());
                }
            }
            catch
            {
                Common.dispWarning(Resources.WarnMsg_FileMakeWrong);
            }
            finally
            {
                this.Enabled = true;
                this.Cursor = Cursors.Default;
                if (isRun)
                {
                    this.TimerStart();
                }
                else
                {
                    this.TimerStop();
                }
            }
        }

        /// <summary>
        /// アラームリセットボタンクリックイベント
        /// </summary>
        private void button_ResetAlarm_Click(object sender, EventArgs e)
        {
            // 確認メッセージを表示
            DialogResult result = Common.dispInfoOKCancel(Resources.InfoMsg_AlarmReset);
            // Only Cancel aborts; any other dialog result goes on to the reset.
            if (result == DialogResult.Cancel)
            {
                return;
            }

            // 現在インバータから値を読込みビットを立てて書込む
            ushort currentValue;
            try
            {
                // The register is read first, so that the other bits are written back unchanged. A
                // failed read stops the reset before anything is written.
                currentValue = PrdAdaptor.ReadFuncCode(alarmMonitorData.ResetFunctionCode);
            }
            catch
            {
                Common.dispWarning(Resources.WarnMsg_InverterConnectErr);
                return;
            }
            // Sets the reset bit. For example, ResetBitPosition 3 turns 0x0010 into 0x0018.
            currentValue |= (ushort)(1 << alarmMonitorData.ResetBitPosition);

            try
            {
                // WriteInverterData catches its own exceptions and returns false, and a failed set
                // returns before the clear is sent.
                if (!WriteInverterData(alarmMonitorData.ResetFunctionCode, currentValue))
                {
                    Common.dispWarning(Resources.WarnMsg_InverterConnectErr);
                    return;
                }
            }
            catch
            {

            }

            // Clears the same bit again, so the register sees a set followed by a clear. For
            // example, 0x0018 goes back to 0x0010. This runs only after the set write succeeded.
            currentValue &= (ushort)~(1 << alarmMonitorData.ResetBitPosition);
            try
            {
                if (!WriteInverterData(alarmMonitorData.ResetFunctionCode, currentValue))
                {
                    Common.dispWarning(Resources.WarnMsg_InverterConnectErr);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// アラームヒストリ初期化ボタンクリックイベント
        /// </summary>
        private void button_InitAlarmHistory_Click(object sender, EventArgs e)
        {
            // 確認メッセージを表示
            DialogResult result = Common.dispInfoOKCancel(Resources.InfoMsg_AlarmInit);
            if (result == DialogResult.Cancel)
            {
                return;
            }

            try
            {
                // Writes InitializeValue from the INI into InitializeFunctionCode in one step,
                // with no read beforehand.
                if (!WriteInverterData(alarmMonitorData.InitializeFunctionCode, alarmMonitorData.InitializeValue))
                {
                    Common.dispWarning(Resources.WarnMsg_InverterConnectErr);
                }
            }
            catch
            {

            }
        }
        #endregion

        #region Timer Event

        /// <summary>
        /// 画面更新タイマー処理
        /// </summary>
        private void refleshTimer_Tick(object sender, EventArgs e)
        {
            // Reads the live tab index, while the worker uses the copy in selectedTabIndex. The
            // case numbers follow the tab order in InitializeComponent: 0 I/O, 1 system, 2 alarm.
            switch (tabControl.SelectedIndex)
            {
                case 0:
                    this.RefleshIODataGridView();
                    break;

                case 1:
                    this.RefleshSystemDataGridView();
                    break;

                case 2:
                    this.RefleshAlartDataFridView();
                    break;

                default:
                    break;
            }
        }


        /// <summary>
        /// 各モニターのデータ取得のBackgroundWorkerのスレッド処理
        /// </summary>
        private void backgroundWorker_DoWork(System.Object sender, DoWorkEventArgs e)
        {
            // 送り返されたオブジェクトをキャストし直す
            BackgroundWorker bg = (BackgroundWorker)sender;

            // Passes run back to back with no wait between them. Each pass first checks the
            // connection with TryConnect, which can sleep timeOut ms after every failed try.
            while (true)
            {
                // スレッドをキャンセルしようとしていないか調べます
                if (bg.CancellationPending)
                {
                    // ループを抜けます
                    e.Cancel = true;
                    // Setting e.Cancel makes RunWorkerCompleted see Cancelled, so closing the form
                    // shows no disconnect warning.
                    return;
                }

                // 切断したならば、バックグランドスレッドを終了させる
                if (!this.TryConnect())
                {
                    // スレッドから値を返すには、ここのように書きます
                    e.Result = -1;
                    // Only a failed TryConnect returns normally, and RunWorkerCompleted reacts to
                    // that by switching the form to the disconnected state.
                    return;
                }

                // 選択されているタブページによって、データ取得処理を分けます
                switch (selectedTabIndex)
                {
                    // This lock is shared with button_LoadIniFile_Click, which swaps the
                    // collection read here.
                    case 0:
                        // 入出力信号モニタ画面
                        lock (ioMonitorLock)
                        {
                            this.ReadIOMonitorData();
                        }
                        break;
                    // System and alarm reads take no lock, because their collections are never
                    // replaced after the constructor.
                    case 1:
                        // システム／保守情報モニタ画面
                        this.ReadSystemMonitorData();
                        break;
                    case 2:
                        // アラームモニタ画面
                        this.ReadAlarmMonitorData();
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// 各モニターのデータ取得のBackgroundWorkerの終了処理
        /// </summary>
        private void backgroundWorker_RunWorkerCompleted(System.Object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread. Cancellation, an exception in the loop, or an already
            // disposed form skip the warning, so AlartDisconnect is reached only after the
            // lost-connection return.
            if (e.Cancelled || e.Error != null || this.IsDisposed)
            {
                return;
            }
            this.AlartDisconnect();
        }

        #endregion

        #region Control Event

        /// <summary>
        /// モニタータブページ選択イベント
        /// </summary>
        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stored for the worker thread, which switches on this field instead of reading the
            // control.
            selectedTabIndex = tabControl.SelectedIndex;
        }

        /// <summary>
        /// アラームコンボボックスの選択が変更された時の処理を行います。
        /// </summary>
        private void alarmComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Chooses which history block ReadAlarmMonitorData shows. The value is looked up as a
            // key in the mode map that the worker builds on each pass.
            selectedAlarmConboIndex = alarmComboBox.SelectedIndex;
        }

        /// <summary>
        /// インバータコンボボックスで選択されたインバータに切替える。
        /// </summary>
        private void comboBox_INV_Target_SelectedIndexChanged(object sender, EventArgs e)
        {
            // インバータの切り替え
            try
            {
                // Also runs when InitInverterList sets the initial selection. If the API throws,
                // invSelectedIndex keeps the previous inverter, so the connection checks stay on
                // it.
                API.ChangeTargetInverter(comboBox_INV_Target.SelectedIndex);
                this.invSelectedIndex = comboBox_INV_Target.SelectedIndex;
            }
            catch 
            {
                Common.dispWarning(Resources.InfoMsg_ConnectChangeError);
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// 各データグリットビューの初期化処理
        /// </summary>
        private void InitDataGridViews()
        {
            // 入出力信号モニタ
            this.InitIODataGridView(inputDataGridView, INPUT_DS, ioMonitorData.InputCount);
            this.InitIODataGridView(outputDataGridView, OUTPUT_DS, ioMonitorData.OutputCount);
            // Runs after both I/O tables exist, because it writes names and normal states into
            // rows by index.
            this.SetIOMonitorItem();

            // Buffer lengths are item counts, not padded row counts, so the refresh loops touch
            // only item rows and padding rows stay blank.
            inputBuffer = new String[ioMonitorData.InputCount];
            outputBuffer = new String[ioMonitorData.OutputCount];

            // システム／保守情報
            this.InitSystemDataGridView(systemGridView, SYS_DS, systemMonitorData.SystemItemCount);
            this.InitSystemDataGridView(maintenanceGridView, MNT_DS, systemMonitorData.MaintenanceItemCount);
            // Splits one collection over the two tables by index.
            this.SetSystemMonitorItem(systemMonitorData);

            systemBuffer = new String[systemMonitorData.SystemItemCount];
            maintenanceBuffer = new String[systemMonitorData.MaintenanceItemCount];

            // アラームモニタ
            this.InitDataGridViewAlarmMonitor(alarmGridView, ALT_DS, alarmMonitorData.DisplayCount);
            this.SetAlarmMonitoritem();

            // One buffer entry per displayed history row. The status text starts empty, and the
            // timer shows whatever the worker last stored.
            alarmBuffer = new String[alarmMonitorData.DisplayCount];
            alarmNewBuffer = String.Empty;

            //グリッドの選択色を変更する
            DataGridViewCellStyle cellStyle = inputDataGridView.DefaultCellStyle;
            // Selection colours are set equal to the normal colours, so a selected cell shows no
            // highlight. The same style object is then given to all five grids.
            cellStyle.SelectionBackColor = cellStyle.BackColor;
            cellStyle.SelectionForeColor = cellStyle.ForeColor;

            inputDataGridView.DefaultCellStyle = cellStyle;
            outputDataGridView.DefaultCellStyle = cellStyle;
            systemGridView.DefaultCellStyle = cellStyle;
            maintenanceGridView.DefaultCellStyle = cellStyle;
            alarmGridView.DefaultCellStyle = cellStyle;
        }

        /// <summary>
        /// IOモニタのデータグリットビューの初期化処理
        /// </summary>
        private void InitIODataGridView(DataGridView gridView, String name, Int32 rowcount)
        {
            // Adding a table name that already exists throws, so each table can be created only
            // once per form.
            dataSet.Tables.Add(name);

            DataTable data = dataSet.Tables[name];

            // The table is bound before its columns are added, so the grid builds a matching
            // column for each one. Those grid columns are what the loop below walks.
            gridView.DataSource = data;

            // 全てクリアを行ってから行を追加
            data.Clear();
            data.Columns.Add(TERM_NAME_COL, typeof(String));
            data.Columns.Add(TERM_FNC_COL, typeof(String));
            data.Columns.Add(NORMAL_COL, typeof(String));
            data.Columns.Add(STATE_COL, typeof(String));

            // カラムのソート設定を切る
            foreach (DataGridViewColumn dgvc in gridView.Columns)
            {

                dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;
                // Splits the client width, minus a vertical scrollbar and 4 px, over four columns
                // with integer division. For example, 420 px and a 17 px scrollbar give
                // (420-17-4)/4 = 99 px each.
                dgvc.Width = (gridView.ClientRectangle.Width - SystemInformation.VerticalScrollBarWidth - 4) / 4;

            }

            // DataGridViewに表示する行数は各データ行数とROW_MAXのうち、大きい方に設定

            gridView.ColumnHeadersHeight = ROW_HIGHT_A;
            gridView.RowTemplate.Height = ROW_HIGHT_A;

            Int32 loopCount;
            // Padding rule: for example, 10 items give 18 rows and 25 items give 25 rows.
            if (rowcount < ROW_MAX_B)
            {
                loopCount = ROW_MAX_B;
            }
            else
            {
                loopCount = rowcount;
            }

            data.Rows.Clear();
            for (int i = 0; i < loopCount; i++)
            {
                // Rows are added empty. Names, normal states and states are written into them by
                // index later.
                data.Rows.Add();
            }
        }

        /// <summary>
        /// IOモニタのアイテム項目設定処理
        /// </summary>
        private void SetIOMonitorItem()
        {
            // モニター表示条件ファイルチェック
            if (!File.Exists(driveIniPath))
            {
                // Does nothing when the INI is missing, so existing row contents stay as they are.
                return;
            }
            // Used only to look up terminal function names by key.
            VGX_LOADER.Class.CINIread.cIni ini = new VGX_LOADER.Class.CINIread.cIni(driveIniPath);

            // The collection lists inputs first, then outputs. An index below InputCount is an
            // input row; any other index goes to output row i - InputCount. For example,
            // InputCount 20 puts item 23 on output row 3.
            for (Int32 i = 0; i < ioMonitorData.Count; i++)
            {
                // 機能No.がブランクの場合は処理SKIP
                if (ioMonitorData[i].FunctionNo != String.Empty)
                {
                    // Input
                    if (i < ioMonitorData.InputCount)
                    {
                        DataTable dt = dataSet.Tables[INPUT_DS];
                        dt.Rows[i][TERM_NAME_COL] = ioMonitorData[i].DisplayName;
                        // 先頭4項目以外は機能Noから端子機能を取得する
                        if (i != 0 &&
                            i != 1 &&
                            i != 2 &&
                            i != 3)
                        {

                            // From item 4 on, FunctionNo names an inverter code. Its numeric value
                            // is put into the XValueName pattern to form the key under
                            // SectionName, and the INI text for that key is shown. A "-" shows
                            // blank. A failed read gives 0, so the key for 0 is looked up.
                            String termFunc;
                            if (ioMonitorData[i].FunctionNo != "-")
                            {
                                String xValue =
                                    String.Format(IOMonitorDataCollection.XValueName, ReadInverterNumber(ioMonitorData[i].FunctionNo));
                                termFunc = ini.GetIniString(IOMonitorDataCollection.SectionName, xValue);
                            }
                            else
                            {
                                termFunc = String.Empty;
                            }
                            dt.Rows[i][TERM_FNC_COL] = termFunc;
                        }
                        // 先頭4項目は機能Noをそのまま表示
                        else
                        {
                            dt.Rows[i][TERM_FNC_COL] = ioMonitorData[i].FunctionNo;
                        }

                        // 開放・閉の表示
                        if (ioMonitorData[i].NomalFunctionCode.ToUpper() == OPEN.ToUpper())
                        {
                            dt.Rows[i][NORMAL_COL] = OPEN;
                        }
                        else if (ioMonitorData[i].NomalFunctionCode.ToUpper() == CLOSE.ToUpper())
                        {
                            dt.Rows[i][NORMAL_COL] = CLOSE;
                        }
                        else
                        {
                            // The normal code is neither literal, so it is an inverter code. Its
                            // bit at NormalReferenceBitPosition decides: 1 is Close, 0 is Open.
                            // For example, value 0x0004 with position 2 gives 1, so Close.
                            String noalRef = ReadInverterData(ioMonitorData[i].NomalFunctionCode, "0");
                            if (noalRef != ERR_TXT)
                            {
                                Int32 iData = Convert.ToUInt16(noalRef);
                                
                                // For inputs only, a LinkFunctionCode value of 2 or 3 forces Open
                                // whatever the bit says. This code is read once for each such
                                // input item.
                                String link = ReadInverterData(ioMonitorData.LinkFunctionCode, "0");
                                bool isLocalServer = link == "2" || link == "3";
                                if (isLocalServer)
                                {
                                    dt.Rows[i][NORMAL_COL] = OPEN;
                                }
                                else if (((iData >> ioMonitorData[i].NormalReferenceBitPosition) & 0x0001) == 1)
                                {
                                    dt.Rows[i][NORMAL_COL] = CLOSE;
                                }
                                else
                                {
                                    dt.Rows[i][NORMAL_COL] = OPEN;
                                }
                            }
                            else
                            {
                                // A failed read shows the error marker in the Normal column, and
                                // the state colouring then treats the row as not matching.
                                dt.Rows[i][NORMAL_COL] = ERR_TXT;
                            }
                        }
                    }
                    // Output
                    else
                    {
                        DataTable dt = dataSet.Tables[OUTPUT_DS];
                        // Output rows are offset by InputCount, and only outputs with a FunctionNo
                        // get a function text.
                        dt.Rows[i - ioMonitorData.InputCount][TERM_NAME_COL] = ioMonitorData[i].DisplayName;

                        // 機能Noが指定なしの場合は何も入れない
                        if (ioMonitorData[i].FunctionNo != String.Empty)
                        {
                            String termFun;
                            if (ioMonitorData[i].FunctionNo != "-")
                            {
                                // Outputs build their key from the YValueName pattern, with the
                                // same "-" and blank rules as inputs.
                                String yValue =
                                    String.Format(IOMonitorDataCollection.YValueName, ReadInverterNumber(ioMonitorData[i].FunctionNo));
                                termFun = ini.GetIniString(IOMonitorDataCollection.SectionName, yValue);
                            }
                            else
                            {
                                termFun = String.Empty;
                            }

                            dt.Rows[i - ioMonitorData.InputCount][TERM_FNC_COL] = termFun;
                        }

                        // 開放・閉の表示
                        if (ioMonitorData[i].NomalFunctionCode.ToUpper() == OPEN.ToUpper())
                        {
                            dt.Rows[i - ioMonitorData.InputCount][NORMAL_COL] = OPEN;
                        }
                        else if (ioMonitorData[i].NomalFunctionCode.ToUpper() == CLOSE.ToUpper())
                        {
                            dt.Rows[i - ioMonitorData.InputCount][NORMAL_COL] = CLOSE;
                        }
                        else
                        {
                            // Same bit test as for inputs, without the link override.
                            String noalRef = ReadInverterData(ioMonitorData[i].NomalFunctionCode, "0");
                            if (noalRef != ERR_TXT)
                            {
                                Int32 iData = Convert.ToUInt16(noalRef);
                                if (((iData >> ioMonitorData[i].NormalReferenceBitPosition) & 0x0001) == 1)
                                {
                                    dt.Rows[i - ioMonitorData.InputCount][NORMAL_COL] = CLOSE;
                                }
                                else
                                {
                                    dt.Rows[i - ioMonitorData.InputCount][NORMAL_COL] = OPEN;
                                }
                            }
                            else
                            {
                                dt.Rows[i - ioMonitorData.InputCount][NORMAL_COL] = ERR_TXT;
                            }
                        }
                    }

                }
            }
        }

        /// <summary>
        /// アラームモニタのデータグリットビューの初期化処理
        /// </summary>
        private void InitDataGridViewAlarmMonitor(DataGridView gridView, String name, Int32 rowcount)
        {
            dataSet.Tables.Add(name);
            DataTable data = dataSet.Tables[name];
            gridView.DataSource = data;

            // 全てクリアを行ってから行を追加
            data.Columns.Clear();
            data.Columns.Add(new DataColumn(ITEM_COL, typeof(String)));
            data.Columns.Add(new DataColumn(VALUE_COL, typeof(String)));

            // カラムのソート設定を切る
            foreach (DataGridViewColumn dgvc in alarmGridView.Columns)
            {
                dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;
                // Two columns share the width: (client width - scrollbar width - 4) / 2.
                dgvc.Width = (gridView.ClientRectangle.Width - SystemInformation.VerticalScrollBarWidth - 4) / 2;
            }

            // DataGridViewに表示する行数は各データ行数とROW_MAXのうち、大きい方に設定
            gridView.ColumnHeadersHeight = ROW_HIGHT_A;
            gridView.RowTemplate.Height = ROW_HIGHT_A;

            Int32 loopCount;
            // Pads the alarm table to at least ROW_MAX_A rows.
            if (rowcount < ROW_MAX_A)
            {
                loopCount = ROW_MAX_A;
            }
            else
            {
                loopCount = rowcount;
            }

            data.Rows.Clear();
            for (int i = 0; i < loopCount; i++)
            {
                data.Rows.Add();
            }
        }


        /// <summary>
        /// アラームモニタのアイテム項目設定処理
        /// </summary>
        private void SetAlarmMonitoritem()
        {
            DataTable dt = dataSet.Tables[ALT_DS];
            // Row i gets item name i, and rows from DisplayCount on stay blank.
            for (Int32 i = 0; i < alarmMonitorData.DisplayCount; i++)
            {
                dt.Rows[i][ITEM_COL] = alarmMonitorData.GetItemName(i);
            }
        }

        /// <summary>
        /// システム・保守のデータグリットビューの初期化処理
        /// </summary>
        private void InitSystemDataGridView(DataGridView gridView, String name, Int32 rowcount)
        {
            dataSet.Tables.Add(name);
            DataTable data = dataSet.Tables[name];
            gridView.DataSource = data;

            // 全てクリアを行ってから行を追加
            data.Columns.Clear();
            data.Columns.Add(new DataColumn(ITEM_COL, typeof(String)));
            data.Columns.Add(new DataColumn(VALUE_COL, typeof(String)));
            
            // カラムのソート設定を切る
            foreach (DataGridViewColumn dgvc in gridView.Columns)
            {

                dgvc.SortMode = DataGridViewColumnSortMode.NotSortable;
                // Two columns share the width, computed the same way as in the alarm grid.
                dgvc.Width = (gridView.ClientRectangle.Width - SystemInformation.VerticalScrollBarWidth - 4) / 2;

            }

            // DataGridViewに表示する行数は各データ行数とROW_MAXのうち、大きい方に設定
            gridView.ColumnHeadersHeight = ROW_HIGHT_A;
            gridView.RowTemplate.Height = ROW_HIGHT_A;

            data.Rows.Clear();

            Int32 loopCount;
            // Pads each of the system and maintenance tables to at least ROW_MAX_A rows.
            if (rowcount < ROW_MAX_A)
            {
                loopCount = ROW_MAX_A;
            }
            else
            {
                loopCount = rowcount;
            }

            for (int i = 0; i < loopCount; i++)
            {
                data.Rows.Add();
            }
        }

        /// <summary>
        /// システム・保守のアイテム項目設定処理
        /// </summary>
        private void SetSystemMonitorItem(SystemMonitorDataCollection data)
        {
            // Same split as the I/O items: the first SystemItemCount items go to the System table,
            // and the rest go to Maintenance at row i - SystemItemCount.
            for (Int32 i = 0; i < data.Count; i++)
            {
                if (i < data.SystemItemCount)
                {
                    DataTable dt = dataSet.Tables[SYS_DS];
                    dt.Rows[i][ITEM_COL] = data[i].DisplayName;
                }
                else
                {
                    DataTable dt = dataSet.Tables[MNT_DS];
                    dt.Rows[i - data.SystemItemCount][ITEM_COL] = data[i].DisplayName;
                }
            }
        }

        /// <summary>
        /// インバータのコンボボックス初期化処理
        /// </summary>
        private unsafe void InitInverterList()
        {
            try
            {
                // Getting a list of inverter
                string[] targets = API.GetConnectionInverterList();
                // If listing fails, the combo stays empty and no selection is made.
                comboBox_INV_Target.Items.AddRange(targets);
            }
            catch
            {
                // Detected absence connecting inverter.
                Common.dispWarning(Resources.WarnMsg_TargetInverterNotFound);
                return;
            }

            Int32 commno = -1;
            // commno starts at -1 and the API writes the current connection number through the
            // pointer. That number is used directly as the combo index, and setting it raises the
            // selection event, which switches the target inverter.
            API.Loader_Func_ConnectionNo_Get( & commno );
            // Obtain currnet inverter
            comboBox_INV_Target.SelectedIndex = commno;
        }

        /// <summary>
        /// IOモニタのデータ取得を行い、データグリットビューにセットする
        /// </summary>
        private void ReadIOMonitorData()
        {
            // These three locals cache the last code read in this pass, so consecutive items that
            // share a function code cost one read. For example, items 4, 5 and 6 on the same code
            // read the inverter once. Only neighbouring items benefit.
            String prevFunc = "";
            String prevData = "";

            UInt16 previousValue = 0;

            for (Int32 i = 0; i < ioMonitorData.Count; i++)
            {
                // 表示名がブランクの場合は取得処理SKIP
                if (ioMonitorData[i].DisplayName != String.Empty)
                {

                    // Input
                    if (i < ioMonitorData.InputCount)
                    {
                        // 機能コードがある場合のみデータを取得・設定する
                        if (ioMonitorData[i].FunctionCode != String.Empty)
                        {
                            String readData = ERR_TXT;
                            if (prevFunc == ioMonitorData[i].FunctionCode)
                            {
                                readData = prevData;
                               
                            }
                            else
                            {
                                readData = ReadInverterData(ioMonitorData[i].FunctionCode, "0");
                                prevFunc = ioMonitorData[i].FunctionCode;
                                prevData = readData;
                                
                            }

                            if (readData != ERR_TXT)
                            {
                                // Input state: the bit at ReferenceBitPositon XOR isClose, where
                                // isClose is true only when the Normal cell shows Close and the
                                // normal code was not the literal Close. For example, bit 1 with a
                                // normal state read from the inverter as Close shows Open, while a
                                // literal Close normal code shows the bit as is.
                                UInt16 iData = Convert.ToUInt16(readData);
                                previousValue = iData;   // 出力側が同じ機能コードで使う値
                                Boolean isClose = (String)dataSet.Tables[INPUT_DS].Rows[i][NORMAL_COL] == CLOSE;
                                Boolean isCloseInverse = ioMonitorData[i].NomalFunctionCode.ToUpper() == CLOSE.ToUpper();
                                isClose = isClose && !isCloseInverse;
                                if ((((iData >> ioMonitorData[i].ReferenceBitPositon) & 0x0001) == 1) ^ isClose)
                                {
                                    inputBuffer[i] = CLOSE;
                                }
                                else
                                {
                                    inputBuffer[i] = OPEN;
                                }

                            }
                            else
                            {
                                inputBuffer[i] = ERR_TXT;
                            }
                        }
                    }
                    // Output
                    else
                    {
                        // 機能コードがある場合のみデータを取得・設定する
                        if (ioMonitorData[i].FunctionCode != String.Empty)
                        {
                            String readData = ERR_TXT;

                            // The output branch stores prevData on a fresh read, but prevFunc is
                            // updated only by the numeric read below.
                            if (prevFunc == ioMonitorData[i].FunctionCode)
                            {
                                readData = prevData;
                            }
                            else
                            {
                                readData = ReadInverterData(ioMonitorData[i].FunctionCode, "0");
                                prevData = readData;
                            }

                            if (readData != ERR_TXT)
                            {
                                // The numeric value comes from previousValue when the code matches
                                // the previous item. Otherwise ReadInverterNumber reads it again
                                // and gives 0 on failure. The string read above only decides
                                // whether the error marker is shown.
                                UInt16 iData = 0;
                                if (prevFunc == ioMonitorData[i].FunctionCode)
                                {
                                    iData = previousValue;
                                }
                                else
                                {
                                    iData = ReadInverterNumber(ioMonitorData[i].FunctionCode);
                                    previousValue = iData;
                                    prevFunc = ioMonitorData[i].FunctionCode;
                                }
                                // Outputs show the bit directly, 1 as Close and 0 as Open, with no
                                // inversion.
                                if (((iData >> ioMonitorData[i].ReferenceBitPositon) & 0x0001) == 1)
                                {
                                    outputBuffer[i - ioMonitorData.InputCount] = CLOSE;
                                }
                                else
                                {
                                    outputBuffer[i - ioMonitorData.InputCount] = OPEN;
                                }
                            }
                            else
                            {
                                outputBuffer[i - ioMonitorData.InputCount] = ERR_TXT;
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// システム／保守情報モニタ画面用のデータを取得する
        /// </summary>
        private void ReadSystemMonitorData()
        {
            // Items with an empty function or format are skipped, so their buffer entry keeps its
            // last value.
            for (Int32 i = 0; i < systemMonitorData.Count; i++)
            {
                SystemMonitorData data = systemMonitorData[i];
                if (data.Function != String.Empty && data.FormatType != String.Empty)
                {
                    String readData;
                    if (data.Function == "M23")
                    {
                        // This single item is formatted from two reads: its own code and the fixed
                        // second code n01.
                        readData = ReadInverterData(data.Function, "n01", data.FormatType);
                    }
                    else if (1 <= i && i <= 6)
                    {
                        // 自動投入表示は[/]等を付加するのでファンアクションを拡張した
                        try
                        {
                            // Items 1 to 6 go through FormatEx1, which gets the raw value, the
                            // item index and the DispList entry chosen by FormatType parsed as a
                            // number. A failed read or parse shows the error marker.
                            UInt16 num = PrdAdaptor.ReadFuncCode(data.Function);
                            readData = DataFormater.FormatEx1(num, i, systemMonitorData.DispList[Int32.Parse(data.FormatType)]);
                        }
                        catch
                        {
                            readData = ERR_TXT;
                        }
                        
                    }
                    else
                    {
                        readData = ReadInverterData(data.Function, data.FormatType);
                    }

                    // The same index split as in SetSystemMonitorItem chooses the system or the
                    // maintenance buffer.
                    if (i < systemMonitorData.SystemItemCount)
                    {
                        systemBuffer[i] = readData;
                    }
                    else
                    {
                        maintenanceBuffer[i - systemMonitorData.SystemItemCount] = readData;
                    }

                }
            }
        }

        /// <summary>
        /// アラームモニタ画面用のデータを取得する
        /// </summary>
        private void ReadAlarmMonitorData()
        {
            String readStr;

            // モードごとのデータを別々に格納する
            Dictionary<Int32, Int32> supportMode = new Dictionary<int, int>();
            // Each StatusCode entry is read once. The value read becomes the key and the entry's
            // index the value, so the map leads from a reported mode to its history block. A
            // repeated value keeps the first index; for example, reads 0, 1, 1 give {0:0, 1:1}.
            for (Int32 index = 0; index < alarmMonitorData.StatusCode.Count; index++)
            {
                readStr = ReadInverterData(alarmMonitorData.StatusCode[index], "0");
                if (readStr != ERR_TXT && !supportMode.ContainsKey(Convert.ToInt32(readStr)))
                {
                    supportMode.Add(Convert.ToInt32(readStr), index);
                }

            }

            // GXシリーズを補足する
            if (supportMode.Count == 1 && supportMode.ContainsKey(0))
            {
                // When the only value read is 0, the map is emptied, so every history row below
                // shows Format[0].
                supportMode.Clear();
            }

            // ここからアラーム履歴
            if (supportMode.ContainsKey(selectedAlarmConboIndex))
            {
                // The combo index must be a key of the map. The block index found selects which
                // DataList entries the rows below read.
                Int32 index = supportMode[selectedAlarmConboIndex];
                for (Int32 i = 0; i < alarmMonitorData.DisplayCount; i++)
                {
                    AlarmMonitorData data;
                    // Rows below alarmMonitorData.Count come from HistoryCode at
                    // selectedAlarmConboIndex + i. Later rows come from the selected block at
                    // position i.
                    if (i < alarmMonitorData.Count)
                    {
                        data = alarmMonitorData.HistoryCode[selectedAlarmConboIndex + i];
                    }
                    else
                    {
                        data = alarmMonitorData[index, i];
                    }
                    if (data.FunctionCode != String.Empty && data.FormatType != String.Empty)
                    {
                        // Format type 31 combines this row's code with the FunctionCode of entry
                        // 34 in the same block, read as the second value.
                        if (data.FormatType == "31")
                        {
                            AlarmMonitorData dataOut = alarmMonitorData.DataList[index][34];
                            readStr = ReadInverterData(data.FunctionCode, dataOut.FunctionCode, data.FormatType,
                                alarmMonitorData.Format);
                        }
                        else
                        {
                            readStr = ReadInverterData(data.FunctionCode, data.FormatType, alarmMonitorData.Format);
                        }
                        alarmBuffer[i] = readStr;
                    }

                }
            }
            else
            {
                for (Int32 i = 0; i < alarmMonitorData.DisplayCount; i++)
                {
                    // The selected mode was not reported, so every row shows Format[0].
                    alarmBuffer[i] = alarmMonitorData.Format[0];
                }

            }
            // Bit 8 of this read decides the status box: 0 shows NON_ALARM. A set bit shows the
            // newest history entry when mode 0 was reported, and Format[0] otherwise.
            readStr = ReadInverterData("M142", "0");
            if (readStr != ERR_TXT)
            {
                UInt16 iData = Convert.ToUInt16(readStr);
                if (((iData >> 8) & 0x0001) == 0)
                {
                    alarmNewBuffer = NON_ALARM;
                    return;
                }
                else
                {
                    if (supportMode.ContainsKey(0))
                    {
                        AlarmMonitorData data = alarmMonitorData.HistoryCode[0];
                        alarmNewBuffer = ReadInverterData(data.FunctionCode, data.FormatType, alarmMonitorData.Format);
                        return;
                    }
                    else
                    {
                        alarmNewBuffer = alarmMonitorData.Format[0];
                        return;
                    }
                }
            }
            // Reached only when the status read itself failed.
            alarmNewBuffer = ERR_TXT;
        }

        /// <summary>
        /// アラームモニタ画面のデータグリットビューを更新する
        /// </summary>
        private void RefleshAlartDataFridView()
        {
            // Runs on the UI thread and writes only the first DisplayCount rows, so padding rows
            // stay empty.
            for (Int32 i = 0; i < alarmMonitorData.DisplayCount; i++)
            {
                dataSet.Tables[ALT_DS].Rows[i][VALUE_COL] = alarmBuffer[i];
            }

            textBox_AlarmStatus.Text = alarmNewBuffer;
        }

        /// <summary>
        /// システム／保守情報モニタ画面のデータグリットビューを更新する
        /// </summary>
        private void RefleshSystemDataGridView()
        {
            // Copies both buffers into their tables. Rows past each item count are left untouched.
            for (Int32 i = 0; i < systemMonitorData.SystemItemCount; i++)
            {
                dataSet.Tables[SYS_DS].Rows[i][VALUE_COL] = systemBuffer[i];
            }

            for (Int32 i = 0; i < systemMonitorData.MaintenanceItemCount; i++)
            {
                dataSet.Tables[MNT_DS].Rows[i][VALUE_COL] = maintenanceBuffer[i];
            }
        }

        /// <summary>
        /// IOモニタタブのデータグリットビュー更新処理
        /// </summary>
        private void RefleshIODataGridView()
        {
            // For each item row the state is written first, then the State cell is coloured. It is
            // white when the state matches Normal or is empty; otherwise it is Lime when Normal is
            // Open and Aqua when Normal is Close. For example, Normal Open with state Close gives
            // Lime.
            for (Int32 i = 0; i < ioMonitorData.OutputCount; i++)
            {
                DataTable dt = dataSet.Tables[OUTPUT_DS];
                dt.Rows[i][STATE_COL] = outputBuffer[i];
                String nomal = dt.Rows[i][NORMAL_COL] as String;
                if (nomal == outputBuffer[i] || String.IsNullOrEmpty(outputBuffer[i]))
                {
                    outputDataGridView.Rows[i].Cells[STATE_COL].Style.BackColor = Color.White;
                }
                else
                {
                    switch (nomal)
                    {
                        case ERR_TXT:
                            outputDataGridView.Rows[i].Cells[STATE_COL].Style.BackColor = Color.White;
                            break;
                        case OPEN:
                            outputDataGridView.Rows[i].Cells[STATE_COL].Style.BackColor = Color.Lime;
                            break;
                        case CLOSE:
                            outputDataGridView.Rows[i].Cells[STATE_COL].Style.BackColor = Color.Aqua;
                            break;
                        default:
                            outputDataGridView.Rows[i].Cells[STATE_COL].Style.BackColor = Color.White;
                            break;
                    }
                }
            }

            // Same colouring for inputs. A Normal cell holding the error marker falls to the
            // default case and stays white.
            for (Int32 i = 0; i < ioMonitorData.InputCount; i++)
            {
                DataTable dt = dataSet.Tables[INPUT_DS];
                dt.Rows[i][STATE_COL] = inputBuffer[i];
                String nomal = dt.Rows[i][NORMAL_COL] as String;
                if (nomal == inputBuffer[i] || String.IsNullOrEmpty(inputBuffer[i]))
                {
                    inputDataGridView.Rows[i].Cells[STATE_COL].Style.BackColor = Color.White;
                }
                else
                {
                    switch (nomal)
                    {
                        case OPEN:
                            inputDataGridView.Rows[i].Cells[STATE_COL].Style.BackColor = Color.Lime;
                            break;
                        case CLOSE:
                            inputDataGridView.Rows[i].Cells[STATE_COL].Style.BackColor = Color.Aqua;
                            break;
                        default:
                            inputDataGridView.Rows[i].Cells[STATE_COL].Style.BackColor = Color.White;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// インバータへの書込みに失敗した場合はfalse、成功した場合はtrueを返却する
        /// </summary>
        private Boolean WriteInverterData(String functionCode, UInt16 value)
        {
            try
            {
                // The value of ReadKyoku is fetched on every write and passed with the code. An
                // exception from either call becomes false.
                Int16 invNo = PrdAdaptor.ReadKyoku();

                PrdAdaptor.WriteFuncCode(invNo, functionCode, value);

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// インバータから値を数値で読込む、失敗した場合は0を返却する
        /// </summary>
        private UInt16 ReadInverterNumber(String code)
        {
            // A failed read and a real value of 0 both return 0, so callers cannot tell them
            // apart.
            UInt16 num = 0;

            try
            {
                num = PrdAdaptor.ReadFuncCode(code);
            }
            catch
            {
                return 0;
            }

            return num;

        }

        /// <summary>
        /// インバータから値を読込み、指定したフォーマット形式で表示用文字列を作成する。失敗（読込み及びフォーマット変換）した場合は[READ_ERR]を返却する
        /// </summary>
        private String ReadInverterData(String code1, String code2, String type, List<String> list)
        {
            try
            {
                // An empty second code sends 0 as the second value. Any exception from the reads
                // or from formatting returns the error marker.
                if (code2 != String.Empty)
                {
                    return DataFormater.Format(PrdAdaptor.ReadFuncCode(code1), PrdAdaptor.ReadFuncCode(code2), list, type);
                }
                else
                {
                    return DataFormater.Format(PrdAdaptor.ReadFuncCode(code1), (UInt16)0, list, type);
                }
            }
            catch
            {
                return ERR_TXT;
            }
        }

        /// <summary>
        /// インバータから値を読込み、指定したフォーマット形式で表示用文字列を作成する。失敗（読込み及びフォーマット変換）した場合は[READ_ERR]を返却する
        /// </summary>
        private String ReadInverterData(String code, String type, List<String> list)
        {
            // The shorter overloads all end here, filling in an empty second code and, where no
            // list is given, a null list.
            return ReadInverterData(code, String.Empty, type, list);
        }

        /// <summary>
        /// インバータから値を読込み、指定したフォーマット形式で表示用文字列を作成する。失敗（読込み及びフォーマット変換）した場合は[READ_ERR]を返却する
        /// </summary>
        private String ReadInverterData(String code1, String code2, String type)
        {
            return ReadInverterData(code1, code2, type, null);
        }

        /// <summary>
        /// インバータから値を読込み、指定したフォーマット形式で表示用文字列を作成する。失敗（読込み及びフォーマット変換）した場合は[READ_ERR]を返却する
        /// </summary>
        private String ReadInverterData(String code, String type)
        {
            return ReadInverterData(code, String.Empty, type);
        }

        /// <summary>
        /// モニタ画面のタイマーを動かす
        /// </summary>
        private void TimerStart()
        {
            // isTimerRun is kept in step with the timer so the CSV handlers can restore it.
            refleshTimer.Enabled = true;

            isTimerRun = true;
        }

        /// <summary>
        /// モニタ画面のタイマーを止める
        /// </summary>
        private void TimerStop()
        {
            refleshTimer.Enabled = false;

            isTimerRun = false;
        }

        /// <summary>
        /// モニター画面をインバータの切断状態に切り替える
        /// </summary>
        private void AlartDisconnect()
        {
            // Stops refreshing, shows the connection warning and disables the controls that talk
            // to the inverter. The CSV buttons are not changed here.
            TimerStop();
            Common.dispWarning(Resources.WarnMsg_InverterConnectErr);
            alarmComboBox.Enabled = false;
            button_ResetAlarm.Enabled = false;
            button_InitAlarmHistory.Enabled = false;
            comboBox_INV_Target.Enabled = false;
            button_LoadIniFile.Enabled = false;
        }

        /// <summary>
        /// インバータと正常に通信できているかを調べます。
        /// </summary>
        private unsafe Boolean IsConnect()
        {
            // コネクション処理開始
            API.Loader_Com_StateReady();

            // Starts at -1, so a call that leaves it untouched counts as not connected.
            Int32 pnKeyStatus = -1;				// キー情報
            // The API fills this 10-byte buffer with the serial number. fixed pins it, so its
            // address stays valid during the native call.
            Byte[] pcSerialNo = new Byte[10];	// シリアル番号
            fixed (Byte* pcSerialNo_ = pcSerialNo)
            {
                API.Loader_Com_StateGet(this.invSelectedIndex, &pnKeyStatus, (char*)pcSerialNo_);
            }
            // シリアル番号のコード変換
            System.Text.Encoding myEnc = System.Text.Encoding.GetEncoding(932);
            // Code page 932 (Shift JIS) decodes the serial bytes. The result depends only on the
            // key status.
            String sDispSerialNO = myEnc.GetString(pcSerialNo);

            if (pnKeyStatus == KEY_CONNECTED)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 接続を成功するまでリトライする。
        /// リトライ数を超えた場合はfalseを返却
        /// </summary>
        private Boolean TryConnect()
        {
            // Makes up to retryCount tries, sleeping timeOut ms after each failure. For example, 3
            // tries at 500 ms wait up to 1.5 s before returning false, and a retryCount of 0
            // returns false at once. It runs on the UI thread in the constructor and on the worker
            // thread afterwards.
            for (Int32 i = 0; i < retryCount; i++)
            {
                if (this.IsConnect())
                {
                    return true;
                }
                else
                {
                    // タイムアウトの時間だけ時間待ちをする
                    System.Threading.Thread.Sleep(this.timeOut);
                }
            }
            return false;
        }
        #endregion
    }
}
