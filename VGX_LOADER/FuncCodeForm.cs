/*
 * Windows Forms window for working with inverter function codes across three tabs: a function-code
 * list (LET_ controls), auto-tuning (ATT_) and file information (FIT_). Handlers that talk to the
 * inverter stop the periodic connection check on the MainForm MDI parent, run one operation such
 * as read, write, initialize, compare or auto-tune, and then start the check again. The model
 * selection held in nKisyu, nInitSetVal, nINVCapa, nVolt and nCapa picks the initialization list
 * and the definition file, and the definition-file dialog reads these values and writes them back.
 * The COLMUN_ constants give grid column positions, and the write-only *Str properties together
 * with the underscore-prefixed print fields hold the labels and page state used for printing.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Wrap;
using VGX_LOADER.Class;
using VGX_Dialog;

namespace VGX_LOADER
{
    public partial class FuncCodeForm : Form
    {
        #region 印刷用クラス
        // ヘッダーの項目
        PrintItem _headerItem;
        private List<int> _headerItemX;                 //ヘッダーの横位置
        private string _invModelItem;                   // インバータ機種名

        // インバータデータの項目
        private List<PrintItem> _dataItems;
        private List<Alignment> _dataItemAlignment;     // 項目ごとの配置
        private List<string> _commentItems;             // 項目ごとのコメント内容
        private List<int> _dataItemsX;                  // 項目ごとの横位置

        // 印刷用のデータ群
        private int _currentLine;                       // 今の行
        private int _lineHeight;                        // 行の高さ
        private int _currentPage;                       // 現在のページ
        private int _maxPage;                           // 最終ページ
        private Font _font;                             // フォント
        private Pen _thinPen;                           // 細い線用のペン
        private Pen _thickPen;                          // 太い線用のペン
        PrintStatus _status;                            // 印刷状態
        private int _currentDataLine;                   // インバータデータの印刷行
        private int _colPerLine;                        // 1行の件数
        #endregion

        #region 定数フィールド
        private const int RET_CONNECT_CANCEL = 1;
        #endregion

        /// <summary>
        /// Public column numbers 0 through 20. In the same order, each one matches one of the 21
        /// grid column fields declared under 画面部品, from LET_ChangeColmun (0) through
        /// Column_ChangeFlg (20). Code that adds, removes or reorders a column must keep these
        /// numbers in step with that order.
        /// </summary>
        public const byte COLMUN_CHANGE = 0;        //変更の有無用
        public const byte COLMUN_NO = 1;            //No列用

        public const byte COLMUN_FUNCCODE = 2;
        public const byte COLMUN_SETTING = 3;
        /// <summary>
        /// Index 4 matches Column_CmpVal, the column that holds the other side of a comparison
        /// started from LET_button_Comp.
        /// </summary>
        public const byte COLMUN_CMPSETVAL = 4;     // 比較中の設定値
        public const byte COLMUN_ERROR_CODE = 5;    // 異常コード表示用
        public const byte COLMUN_SETAREA = 6;
        public const byte COLMUN_FACTORYVAL = 7;
        public const byte COLMUN_MINVAL = 8;
        public const byte COLMUN_MAXVAL = 9;
        public const byte COLMUN_CWIDTH = 10;
        public const byte COLMUN_UNIT = 11;
        public const byte COLMUN_DRIVECNG = 12;
        public const byte COLMUN_READONLY = 13;
        public const byte COLMUN_DATCPY = 14;
        public const byte COLMUN_CANCELFLG = 15;
        public const byte COLMUN_DATFMT = 16;
        public const byte COLMUN_HEXADECIMAL = 17;
        /// <summary>
        /// Index 18 matches LED_CompColmun. It is the one column field whose prefix is LED_ rather
        /// than LET_, but it still sits in this position.
        /// </summary>
        public const byte COLMUN_COMP = 18;

        /// <summary>
        /// The last two indexes, 19 and 20, match Column_ChangeValue and Column_ChangeFlg at the
        /// end of the grid column list.
        /// </summary>
        public const byte COLMUN_CHANGEVAL = 19;   // 変更後の設定値
        public const byte COLMUN_CHANGEFLG = 20;   // 設定変更フラグ


        // 各列の大きさ設定用
        private const int COLUMNS_HEADER_WIDTH = 10;        // 横セル数
        private const int COLUMNS_HEADER_HEIGHT = 7;        // 縦セル数   

        /// <summary>
        /// Five is the same as the five user-definition bits (bit0–bit4) listed for
        /// bitArrayTargetUserDef, and the same as the User1 to User5 menu items.
        /// </summary>
        private const int NORMAL_USER_DEFINITION_NODE = 5;  // 通常ユーザー定義のグループNode数
        /// <summary>
        /// Plain 0/1 values used where a flag is stored as an int rather than a bool.
        /// </summary>
        private const int FLAG_OFF = 0;
        private const int FLAG_ON = 1;

        //変換用バッファサイズ
        private const int CONVERSION_BUFFER_SIZE = 500;
        //ファイル読み込み用
        private const int ERROR_NOTHING = 0;
        //検索ダイアログ用
        private const int SEARCH_DIALOGUE_SETTING_BIG_SMALL = 1;
        //コンボボックスで「初期化」ボタンを押した時
        private const int INITIALIZATION = 0;
        //ファイルから読み込んでいる時
        private const int READING_FILE = 1;
        //読み出し直後の時
        private const int READING_INVERTER = 2;
        //ファイル保存するか
        private const int SAVE_FILE = 1;
        /// <summary>
        /// SAVE_FILE (1) and this value (-1) give opposite signs for whether to save or cancel
        /// saving.
        /// </summary>
        private const int CANCEL_SAVE_FILE = -1;
        //オートチューニングタブを押した時
        private const int TAB_AUTOMATIC_TUNING = 1; 
        //磁極位置推定タブを押した時
        private const int TAB_MAGNETIC_POLE_POSITION_TUNING = 2;
        //ファイル情報タブを押した時
        private const int TAB_FILE_INFORMATION = 4;
        // 設定項目有効データ設定値用
        private const int DATA_SETTING_CLASS_COMBO_BOX = 1;
        private const int DATA_SETTING_CLASS_TEXT_BOX = 2;
        // 検索時ビットスイッチ判定用（0x00000001がコンボボックスの場合）
        private const int COMBO_BOX = 1;
        // 検索時ビットスイッチ判定用（0x00000000がテキストボックスの場合）
        private const int TEXT_BOX = 0;
        //8ビットシフト用
        private const int BIT_SHIFT_EIGHT = 8; 
        //キャンセル値
        private const int CANCEL_VALUE = 32767/*0x7FFF*/;
        //検索時ビットスイッチ判定用（何もキャンセルしないなら）
        private const int MASK_CANCEL_999 = 0x00000001;
        //検索時ビットスイッチ判定用（通信値がキャンセル値の場合)
        private const int MASK_CANCEL_COMMUNICATION_VALUE = 0x00000080;

        //検索時ビットスイッチ判定用（検索名称用）
        private const int MASK_CANCEL_OFF = 0x00000004;
        // ラジオボタン判定用
        private const int MASK_RADIO_BUTTON_SEARCH_TYPE = 0x00000001;
        // 検索時ビットスイッチ判定用
        private const int MASK_BIG_SMALL_DISTINCTION = 0x00000002;
        // 検索時ビットスイッチ判定用
        private const int MASK_FULL_HALF_DISTINCTION = 0x00000004;
        // ラジオボタン判定用
        private const int MASK_AND_SEARCH_RADIO_BUTTON = 0x00000001;
        // ラジオボタン判定用検索名称用
        private const int MASK_OR_SEARCH_RADIO_BUTTON = 0x000000FE;
        // 大文字小文字区別判定用検索名称用
        private const int MASK_BIG_SMALL_NOT_DISTINCTION = 0x000000FD;
        // 全角半角区別判定用検索名称用
        private const int MASK_FULL_HALF_NOT_DISTINCTION = 0x000000FB;
        // 検索文字列数
        private const int SEARCH_STRINGS_NUMBER = 16;

        //含まれていない時
        private const int NOT_INCLUDED = -1;

        //全部見つける時
        private const int ALL_DISCOVERY = 1;

        //エラー時
        // 該当なし
        private const int ERROR_NOT_FOUND = -1;
        //パスワードエラー
        private const int ERROR_PASSWORD = 4;
        // ファンクションセービングエラー
        private const int ERROR_FUNCTION_ADDRESS = 29;
        //書き込みエラー
        private const int ERROR_WRITE = 30;
        //データ範囲オーバーの書き込み
        private const int ERROR_DATA_LANGE_OVER = 31;
        //ファンクションデータ書き込み中
        private const int ERROR_FUNCTION_DATA_WRITTING = 32;
        //パスワードプロテクト状態（保存中）書込不可
        private const int ERROR_PASSWORD_PROTECT = 33;
        // パラメータエラー
        private const int ERROR_PARAMETER = 1;
        
        // インバータ側でエラーが発生しました。
        private const int ERROR_CONNECT_CANCEL = 35;	// ニーモのキャンセルボタンが押された場合
        private const int ERROR_STATUS_01H = 36;		// 下位通信のステータスが異常終了（01h）だった場合

        //エラーコードがF000の場合
        private const int ERROR_PROTECT_F00 = 99;

        // FuncSafeで用いるコマンド
        private const int FUNCSAFE_COMMUNICATION = 3;

        //コンボボックスのチェック数
        private const int COMBO_CHECK_SIZE = 15;
        //コンボボックスのサイズ
        private const int COMBO_VISIBLE_SIZE = 30;

        #region VG5対応用追加定数：Increased constant to deal with VG5
        // クラス変数は大文字にしない
        public const String CODE_VG_MODE = "n80";
        /// <summary>
        /// Three mode numbers counted up from VGX at 0. They belong with the CODE_VG_MODE function
        /// code string declared just above.
        /// </summary>
        public const int VG5_MODE = 2;
        public const int VGM_MODE = 1;
        public const int VGX_MODE = 0;
        #endregion



        #region オートチューニング＆磁極位置推定用定数
        //ノードの設定値
        private const int FUNCTION_CODE_NODE = 0;
        /// <summary>
        /// Tree depth numbers. FUNCTION_CODE_NODE (0) is the function-code level and these two are
        /// the levels nested below it, used when the auto-tuning and magnetic-pole tabs walk the
        /// tree.
        /// </summary>
        private const int DEPTH_ONE_NODE = 1;
        private const int DEPTH_TWO_NODE = 2;
        #endregion

        #region オートチューニング値保存用
        /// <summary>
        /// Auto-tuning values kept under the odd names M52, M105, P2 and M142 as they stand. The
        /// ushort type limits each one to 0–65535.
        /// </summary>
        private ushort ATT_M52Value;
        private ushort ATT_M105Value;
        private ushort ATT_P2Value;
        private ushort ATT_M142Value;
        #endregion

        #region 画面部品
        /// <summary>
        /// Controls of the form. The prefixes group them by tab: LET_ for the function-code list,
        /// ATT_ for auto-tuning and FIT_ for file information. Controls with no prefix, such as
        /// comboBox_INV and the label_ fields, sit outside those tabs.
        /// </summary>
        private IContainer components;
        private ComboBox comboBox_INV;
        private Button button_Close;
        private ContextMenuStrip LET_DataGridView_MenuStrip;
        private ToolStripMenuItem Init_ToolStripMenuItem;
        /// <summary>
        /// User1 to User5 pair with bits 0 to 4 of bitArrayTargetUserDef. Init_ and UserRelease_
        /// sit in the same grid context menu.
        /// </summary>
        private ToolStripMenuItem User1ToolStripMenuItem;
        private ToolStripMenuItem User2ToolStripMenuItem;
        private ToolStripMenuItem User3ToolStripMenuItem;
        private ToolStripMenuItem UserReleaseToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        private Label label_INV;
        private TabPage ATT_tabPage;
        private GroupBox ATT_groupBox_MotorConstant;
        private Label ATT_label_Current;
        private Label ATT_label_Capacity;
        private Label ATT_label_Number;
        private Label ATT_label2_Current;
        private Label ATT_label2_Capacity;
        private Label ATT_label2_Number;
        private TextBox ATT_textBox_Current;
        private TextBox ATT_textBox_Capacity;
        private TextBox ATT_textBox_Number;
        private Label ATT_label2_Frequency;
        private Label ATT_label_Frequency;
        private TextBox ATT_textBox_Frequency;
        private TextBox ATT_textBox_ProcessingContent;
        private GroupBox ATT_GroupBox_Note;
        private Label ATT_label_Note;
        private GroupBox ATT_groupBox_Operation;
        private Button ATT_button_Start;
        private GroupBox ATT_groupBox_RotationDirection;
        private RadioButton ATT_radioButton_RotationDirection3;
        private RadioButton ATT_radioButton_RotationDirection2;
        private RadioButton ATT_radioButton_RotationDirection1;
        private GroupBox ATT_groupBox_TuningResult;
        /// <summary>
        /// Auto-tuning result grid. Its four columns, declared with ATT_FuncCodeName, show the
        /// function-code name, the values before and after tuning, and a communication column.
        /// </summary>
        private DataGridView ATT_dataGridView;
        private Label ATT_label_ObjectMotor;
        private Label ATT_label_OperationSelect;
        private ComboBox ATT_comboBox_OperationSelect;
        private TabPage LET_tabPage;
        private Label LET_FuncCodeLabel;
        private TextBox LET_SettingtextBox;
        private Button LET_button_Print;
        private Button LET_button_Detailed;
        private Button LET_button_Init;
        private Button LET_button_FuncInfo;
        private Button LET_button_Setting;
        private Button LET_button_Shipment;
        private Button LET_button_Writ;
        private Button LET_button_Read;
        private TreeView LET_treeView_FuncCode;
        private TabControl FuncCode_tabControl;
        private Label ATT_label_ProcessingContent;
        private TabPage FIT_TabPage;
        private Label FIT_label_Info;
        private GroupBox FIT_groupBox_Comment;
        private RichTextBox FIT_richTextBox_Comment;
        private GroupBox FIT_groupBox_Property;
        private Label FIT_label_SaveFileData;
        private Label FIT_label_SaveFile;
        private Label FIT_label_NowFileData;
        private Label FIT_label_NowFile;
        private Label FIT_label_ReadDateData;
        private Label FIT_label_ReadDate;
        private Label FIT_label_Capacity;
        private Label FIT_label_Voltage;
        private Label FIT_label_TypeData;
        private Label FIT_label_Type;
        private Label FIT_label_FileNameData;
        private Label FIT_label_FileName;
        private ToolStripMenuItem User4ToolStripMenuItem;
        private ToolStripMenuItem User5ToolStripMenuItem;
        private Panel panel1;
        /// <summary>
        /// Main function-code grid. Its columns are the 21 fields from LET_ChangeColmun to
        /// Column_ChangeFlg, addressed by the COLMUN_ numbers.
        /// </summary>
        private DataGridView LET_dataGridView;
        private Button LET_button_Comp;
        private Label FIT_label_Region;
        private Button FIT_button_Setting;
        private Label FIT_label_RegionData;
        private Label FIT_label_CapacityData;
        private Label FIT_label_VoltageData;
        private CustomColumn customColumn1;
        private ContextMenuStrip LET_TreeView_MenuStrip;
        private ToolStripMenuItem NameChange_MToolStripMenuItem;
        /// <summary>
        /// Labels and name boxes for a running comparison. They show the editing side, the target
        /// side and the count of differing rows.
        /// </summary>
        private Label LET_label_CompParam_Different;
        private Label LET_label_CompParam_Editing;
        private Label LET_label_CompParam_Target;
        private Label LET_label_CompParam_Colon2;
        private Label LET_label_CompParam_Colon1;
        private Label LET_label_CompParam_Point;
        private Label LET_label_CompParam_DifferentNum;
        private Label FIT_LabelCurrentRatingSwitch;
        private ComboBox FIT_comboBoxCurrentRaitingSwitch;
        private ToolStripMenuItem SendUserDef_MToolStripMenuItem;
        private TextBox LET_Text_CompParam_TargetName;
        private TextBox LET_Text_CompParam_EditingName;
        /// <summary>
        /// Separate tree context menu that offers only the error-clear entry, apart from
        /// LET_TreeView_MenuStrip with its rename and send-user-definition items.
        /// </summary>
        private ContextMenuStrip LET_TreeView_MenuStrip_Err;
        private ToolStripMenuItem ErrClear_ToolStripMenuItem;
        private Button button_AllSave;
        private TextBox ATT_textBox_ObjectMotor;
        private DataGridViewTextBoxColumn ATT_FuncCodeName;
        private DataGridViewTextBoxColumn ATT_BeforeTuningColumn;
        private DataGridViewTextBoxColumn ATT_AfterTuningColumn;
        private DataGridViewTextBoxColumn ATT_CommColumn;
        private DataGridViewTextBoxColumn LET_ChangeColmun;
        private DataGridViewTextBoxColumn LET_NoColmun;
        private DataGridViewTextBoxColumn LET_FunctionCodeColmun;
        /// <summary>
        /// The setting column (index 3) is a CustomColumn, while every other column of the grid is
        /// a plain DataGridViewTextBoxColumn.
        /// </summary>
        private CustomColumn LET_SettingColmun;
        private DataGridViewTextBoxColumn Column_CmpVal;
        private DataGridViewTextBoxColumn Column_ErrorCode;
        private DataGridViewTextBoxColumn LET_SetAreaColmun;
        private DataGridViewTextBoxColumn LET_FactoryValColmun;
        private DataGridViewTextBoxColumn LET_MinValColmun;
        private DataGridViewTextBoxColumn LET_MaxValColmun;
        private DataGridViewTextBoxColumn LET_CWidthColmun;
        private DataGridViewTextBoxColumn LET_UnitColmun;
        private DataGridViewTextBoxColumn LET_DriveCngColmun;
        private DataGridViewTextBoxColumn LET_ReadOnlyColmun;
        private DataGridViewTextBoxColumn LET_DatCpyColmun;
        private DataGridViewTextBoxColumn LET_CancelFlgColmun;
        private DataGridViewTextBoxColumn LET_DatFmtColmun;
        private DataGridViewTextBoxColumn LET_HexadecimalColmun;
        private DataGridViewTextBoxColumn LED_CompColmun;
        private DataGridViewTextBoxColumn Column_ChangeValue;
        private DataGridViewTextBoxColumn Column_ChangeFlg;
        private Label label_Panel;
        private Label label_Moter;
        private Label label_Main;
        private Label label_ROMver;
        private Label label_PanelData;
        private Label label_MoterData;
        private Label label_MainData;
        private Label label_OptionData;
        private Label label_Option;
        #endregion

        #region 各フィールド

        //選択前のセル
        private DataGridViewCell latestSelectedCell;
        //今選択しているグリッドの位置
        private int grid_no;
        //印刷時の何番目の機能なのか
        private int codeNum;

        //ファイル内容保存用フラグ
        private bool isSaveFile;

        #region 操作をURLからお願いするにあたって作った変数
        // 設定値（コンボボックスに設定された値をもらえる）
        private string setValue; 
        #endregion

        //チェックボックスの判断フラグ
        //Readonlyアイテムの表示選択フラグ
        private bool isDispReadOnly;
        //通信コードの表示選択フラグ
        private bool isDispCommCode;
        //ハードウェア調整コードの表示選択フラグ
        private bool isDispHWAdjustment;
        //現状の比較設定値を取得するのかのフラグ
        private bool isRunComp;

        //検索文字列保存用
        private string retrievalStr;
        //検索状態フラグ
        private byte retrievalState;

        //パス付きの読み込んだファイルの保存用
        private string fileName;
        //パス付きの循環保存（上位コードを読んだ時の保存）のパス
        private string fileName_cmp;
        //フォームの名前保存用（ファイルを読んだ時のみ使用）
        private string formName;
        //保存するフォームの番号（ファイルを読んだ時のみ使用）
        private int formNumber;

        //保存先パス
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = CONVERSION_BUFFER_SIZE)]
        private string saveFilePath;

        //印刷のフラグ保存用
        private byte byPrintFlg;

        // 上書き禁止FLG
        private int nWrtFlg;

        //あるユーザー定義が書き込み対象かどうか調べるビットマップ
        //-bit0:ユーザー定義1(25)
        //-bit1:ユーザー定義2(26)
        //-bit2:ユーザー定義3(31)
        //-bit3:ユーザー定義4(181)
        //-bit4:ユーザー定義5(199)
        private int bitArrayTargetUserDef;

        //依存制御用にPCで持つ現在のモデルを持っておく
        //nAmpNo（モデル判定用）
        //nkisyu(リージョン数)
        //nInitSetVal（仕向地情報）
        //nINVCapa (インバータ容量情報)
        //nVlot(定格電圧情報)
        //nCapa(定格容量情報)
        private int nAmpNo;
        /// <summary>
        /// The definition-file dialog in FIT_button_Setting_Click gets these values through the
        /// NKisyu-style properties, except nVolt and nCapa, which are passed as fields. After the
        /// dialog closes, its five Index values are written back to all of them as one set.
        /// </summary>
        private int nKisyu;
        private int nInitSetVal;
        private int nINVCapa;
        private int nVolt;
        private int nCapa;

        //undo機能制御用
        private UndoFuncCodeRowCollection stUndo;

        //SECRET機能で現在のステートがどうなっているか定数番号で示す。
        private SECRET_DECODE_STATE stateSecretDecode;
        /// <summary>
        /// State numbers for the SECRET features. stateSecretDecode is cast to int and passed to
        /// the compare dialog so that the dialog sees the current decode state.
        /// </summary>
        private SECRET_FUNCSAFE_STATE stateSecretFuncSafe;

        //機能トレースバック禁止状態かの判定用フラグ
        //true時は機能コードドリルがリスト構築中、他タブが多重起動中等
        //false時は特定の契機以外では機能トレースバック禁止状態にならない
        private bool isTraceBackMode;
        #endregion

        #region ボタンイベント
        // 読み出しボタン
        private void button_Read_Click(object sender, EventArgs e)
        {
            // The MainForm connection check stays stopped for the whole read. The finally block
            // starts it again whether the read completes or throws.
            try
            {
                ((MainForm)MdiParent).StopConnectionCheck();
                InverterReadingPreparation();
            }
            catch (Exception ex)
            {
                // The exception message goes to Common.dispError and is not rethrown, so a failed
                // read ends inside this handler.
                Common.dispError(ex.Message);
            }
            finally
            {
                ((MainForm)MdiParent).StartConnectionCheck();
            }
        }

        // 書き込みボタン
        private void button_Writ_Click(object sender, EventArgs e)
        {
            // Same stop/run/restart pattern as the read button, wrapped around the write step.
            try
            {
                ((MainForm)MdiParent).StopConnectionCheck();
                InverterWritingPreparation();
            }
            catch (Exception ex)
            {
                Common.dispError(ex.Message);
            }
            finally
            {
                ((MainForm)MdiParent).StartConnectionCheck();
            }
        }

        // 閉じるボタン
        private void button_Close_Click(object sender, EventArgs e)
        {
            Close();
        }

        // 出荷値ボタン
        private void button_Shipment_Click(object sender, EventArgs e)
        {
            LET_SetFactoryValue();
        }

        // 設定ボタン
        private void button_Setting_Click(object sender, EventArgs e)
        {
            LET_DataGridView_ChangeSetValue(false);
        }

        // 初期化ボタン
        private void button_Init_Click(object sender, EventArgs e)
        {
            // The handler uses an "as" cast with a null check, so a form with no MainForm parent
            // shows the forced-ending message and returns before any connection-check call.
            MainForm mainForm = MdiParent as MainForm;
            if (mainForm == null)
            {
                Common.dispError(Properties.Resources.WarnMsg_ForcedEnding);
                return;
            }
            mainForm.StopConnectionCheck();

            int result = 0;
            int touchPanelConnect = 0;
            // A return value of 1 means a touch panel is connected, and initialization is refused.
            // The check stopped at 485 is started again before the early return, because the
            // restart at the end of the method is not reached from here.
            touchPanelConnect = TouchPanel_Connect_Check();
            if (touchPanelConnect == 1)
            {
                Common.dispInfoOK(Properties.Resources.WarnMsg_Init_TPConect);
                mainForm.StartConnectionCheck();
                return;
            }

            VGX_Dialog.Dialog_FuncInit dialog = new VGX_Dialog.Dialog_FuncInit();
            dialog.StartPosition = FormStartPosition.CenterParent;

            string initList = "";
            // The list of initialization targets depends on the current model number NKisyu.
            initList = API.GetInitList(NKisyu);
            bool isSafetyList = true;
            string safetyInitList = API.GetFuncSafetyInitList(NKisyu, isSafetyList);
            // The safety list is added only when it is not empty, so no trailing comma appears.
            // For example, "A,B" and "C" give "A,B,C", while "A,B" and "" stay "A,B".
            if (safetyInitList != "")
            {
                initList = initList + "," + safetyInitList;
            }
            dialog.SetIniComboBox(initList);

            // Two confirmations are needed. Because && short-circuits, the OK/Cancel prompt
            // appears only after the selection dialog returns OK.
            if (dialog.ShowDialog() == DialogResult.OK
                && Common.dispInfoOKCancel(Properties.Resources.InfoMsg_InitFuncCode) == DialogResult.OK)
            {
                // The first call passes 0 as the last argument. Result 0 rereads the inverter, 1
                // shows a failure warning, 25 leads to a second prompt, and any other value is
                // passed over in silence.
                result = FuncSafe_Initialize_Inverter(dialog.GetComboIndex, dialog.GetComboTex, 0);
                switch (result)
                {
                    case 0:
                        Initialize_InverterReading_Preparation();
                        break;
                    case 1:
                        Common.dispWarning(Properties.Resources.WarnMsg_FailureInitialization);
                        break;
                    case 25:
                        // On result 25, OK repeats the call with 1 and then rereads the inverter.
                        // Cancel repeats the call with 2 and shows the suspend notice. The result
                        // of the repeated call is assigned but not checked afterwards.
                        if (Common.dispInfoOKCancel(Properties.Resources.InfoMsg_InitWaiting) == DialogResult.OK)
                        {
                            result = FuncSafe_Initialize_Inverter(dialog.GetComboIndex, dialog.GetComboTex, 1);
                            Initialize_InverterReading_Preparation();
                        }
                        else
                        {
                            result = FuncSafe_Initialize_Inverter(dialog.GetComboIndex, dialog.GetComboTex, 2);
                            Common.dispInfoOKCancel(Properties.Resources.InfoMsg_InitSuspend);
                        }
                        break;
                    default:
                        break;
                }
            }
            // Every path that reaches the dialog ends here. The dialog is disposed and the
            // connection check started again, whichever branch ran.
            dialog.Dispose();
            mainForm.StartConnectionCheck();
        }

        // 詳細ボタン
        private void button_Detailed_Click(object sender, EventArgs e)
        {
            // The grid is passed by ref so the details dialog works on this form's
            // LET_dataGridView directly.
            VGX_Dialog.Dialog_DetailsSet dialog = new VGX_Dialog.Dialog_DetailsSet(ref LET_dataGridView);
            dialog.PrintFlg = byPrintFlg;
            dialog.StartPosition = FormStartPosition.CenterParent;
            // The dialog's error-clear button is routed to this form's ClearErrorCode, so clearing
            // runs against this form's data while the modal dialog is open.
            dialog.ClickClearErrorButton += new EventHandler(ClearErrorCode);
            dialog.ShowDialog();
            // The print flags are read back however the dialog was closed. A cancel therefore
            // still keeps any flag change made in it.
            byPrintFlg = dialog.PrintFlg;
            dialog.Dispose();
        }

        // 印刷ボタン
        private void button_Print_Click(object sender, EventArgs e)
        {
            MainForm mainForm = (MainForm)MdiParent;
            // Page and printer settings come from the MDI parent, so every child form prints with
            // the same shared settings.
            Print(mainForm.PageSettings, mainForm.PrinterSettings);
        }

        // 機能情報ボタン
        private void button_FuncInfo_Click(object sender, EventArgs e)
        {
            GetCommentDialog(false, false);
        }

        // 比較ボタン
        private void LET_button_Comp_Click(object sender, EventArgs e)
        {
            int touchPanelConnect = 0;
            touchPanelConnect = TouchPanel_Connect_Check();
            // The compare dialog gets the touch-panel state, the three display flags and the
            // SECRET decode state as an int.
            VGX_Dialog.Dialog_Comp dialog = new VGX_Dialog.Dialog_Comp(LET_dataGridView, touchPanelConnect, isDispReadOnly, isDispCommCode, isDispHWAdjustment, (int)stateSecretDecode);
            dialog.StartPosition = FormStartPosition.CenterParent;
            dialog.ShowDialog();
            // The display flags are stored back after every close, so the checkboxes reopen as
            // they were left.
            isDispReadOnly = dialog.IsCheckedReadOnly;
            isDispCommCode = dialog.IsCheckedCommCode;
            isDispHWAdjustment = dialog.IsCheckedHWAdjustment;
            // CmpFlg 0 compares against the inverter, with the connection check stopped around the
            // read. 1 compares against a file, without stopping it. Any other value does nothing.
            if (dialog.CmpFlg == 0)
            {
                MainForm mainForm = MdiParent as MainForm;
                if (mainForm == null)
                {
                    Common.dispError(Properties.Resources.WarnMsg_ForcedEnding);
                    return;
                }
                mainForm.StopConnectionCheck();
                Comp_InverterReading_Preparation();
                mainForm.StartConnectionCheck();
            }
            else if (dialog.CmpFlg == 1)
            {
                Comp_FileReading();
            }
            dialog.Dispose();
        }

        // ファンクションコードファイルを選択する
        private string DispOpenFnxFileDialog()
        {
            string selectedFile = "";
            OpenFileDialog openDialog = new OpenFileDialog();
            string openDirectory = VGX_LOADER.FormSource.MainForm.SettingFile.MainSetting.Default.OpenDirectory;
            string personalDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // When the saved open directory is null, the dialog starts in the user's Personal
            // (Documents) folder.
            openDialog.InitialDirectory = openDirectory != null ? openDirectory : personalDirectory;
            openDialog.Filter = Properties.Resources.Filter_FunctionCodeFile;
            openDialog.RestoreDirectory = true;
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                selectedFile = openDialog.FileName;
            }
            openDialog.Dispose();
            // Returns the full path of the chosen file, or an empty string when the dialog is
            // cancelled.
            return selectedFile;
        }

        // ファイルと比較する
        private void Comp_FileReading()
        {
            string selectedFile = "";
            OpenFileDialog openDialog = new OpenFileDialog();
            string openDirectory = VGX_LOADER.FormSource.MainForm.SettingFile.MainSetting.Default.OpenDirectory;
            string personalDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            openDialog.InitialDirectory = openDirectory != null ? openDirectory : personalDirectory;
            openDialog.Filter = Properties.Resources.Filter_FunctionCodeFile;
            openDialog.RestoreDirectory = true;
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                selectedFile = openDialog.FileName;
                // Compares the chosen file against the loaded codes for model number NAmpNo. Any
                // nonzero result shows the open-failure warning and leaves the grid untouched.
                int result = funcCodeCollection.compareToFile(selectedFile, NAmpNo);
                if (result != 0)
                {
                    Common.dispWarning(Properties.Resources.WarnMsg_FailureOpenSaveFile);
                    openDialog.Dispose();
                    return;
                }
                // The grid is refreshed with the compare results only after compareToFile returns
                // 0.
                LET_DataGridView_Comp();
                // The directory is remembered only after a successful comparison, so the next file
                // dialog here or in DispOpenFnxFileDialog opens there.
                VGX_LOADER.FormSource.MainForm.SettingFile.MainSetting.Default.OpenDirectory = Path.GetDirectoryName(selectedFile);
            }
            openDialog.Dispose();
        }

        // オートチューニング開始ボタン
        private void ATT_button_Start_Click(object sender, EventArgs e)
        {
            MainForm mainForm = MdiParent as MainForm;
            if (mainForm == null)
            {
                Common.dispError(Properties.Resources.WarnMsg_ForcedEnding);
                return;
            }
            mainForm.StopConnectionCheck();
            // The start button is disabled while ATT_StartAutoTuning runs, so a second click
            // cannot start another tuning run before the first one returns.
            ATT_button_Start.Enabled = false;
            ATT_StartAutoTuning();
            ATT_button_Start.Enabled = true;
            mainForm.StartConnectionCheck();
        }

        // 定義ファイル設定ボタン
        private void FIT_button_Setting_Click(object sender, EventArgs e)
        {
            VGX_Dialog.Dialog_FuncCode_SettingSelect dialog = new VGX_Dialog.Dialog_FuncCode_SettingSelect(NKisyu, NInitSetVal, NINVCapa, nVolt, nCapa, funcCodeCollection.getOpenDspFile());
            dialog.StartPosition = FormStartPosition.CenterParent;
            // The dialog is shown again until the selected definition file exists on disk. Any
            // result other than OK disposes the dialog and leaves every setting unchanged.
            while (true)
            {
                DialogResult result = dialog.ShowDialog();
                if (result != DialogResult.OK)
                {
                    dialog.Dispose();
                    return;
                }
                if (File.Exists(dialog.PathDefineFile))
                {
                    break;
                }
                Common.dispWarning(Properties.Resources.WarnMsg_FileNotFound);
            }

            // FileNamePath is set before the comparison. The branch below compares against
            // funcCodeCollection.getOpenDspFile(), not against FileNamePath.
            FileNamePath = dialog.PathDefineFile;
            if (funcCodeCollection.getOpenDspFile() != dialog.PathDefineFile)
            {
                NKisyu = dialog.IndexMode;
                NInitSetVal = dialog.IndexRegion;
                NINVCapa = dialog.IndexINVCapa;
                NVolt = dialog.IndexVoltage;
                NCapa = dialog.IndexCapacity;
                Change_DefinitionFile();
            }
            else if (NKisyu != dialog.IndexMode)
            {
                NKisyu = dialog.IndexMode;
                NInitSetVal = dialog.IndexRegion;
                NINVCapa = dialog.IndexINVCapa;
                NVolt = dialog.IndexVoltage;
                NCapa = dialog.IndexCapacity;
                funcCodeCollection.changeDefineFile(FileNamePath, NKisyu, NInitSetVal, NINVCapa, NVolt, NCapa);
                UpdateChangeRegionFuncCodeDataGridView("");
            }
            else if (NInitSetVal != dialog.IndexRegion)
            {
                NKisyu = dialog.IndexMode;
                NInitSetVal = dialog.IndexRegion;
                NINVCapa = dialog.IndexINVCapa;
                NVolt = dialog.IndexVoltage;
                NCapa = dialog.IndexCapacity;
                funcCodeCollection.changeDefineFile(FileNamePath, NKisyu, NInitSetVal, NINVCapa, NVolt, NCapa);
                UpdateChangeRegionFuncCodeDataGridView("");
            }
            else if (NINVCapa != dialog.IndexINVCapa)
            {
                NKisyu = dialog.IndexMode;
                NInitSetVal = dialog.IndexRegion;
                NINVCapa = dialog.IndexINVCapa;
                NVolt = dialog.IndexVoltage;
                NCapa = dialog.IndexCapacity;
                funcCodeCollection.changeDefineFile(FileNamePath, NKisyu, NInitSetVal, NINVCapa, NVolt, NCapa);
                UpdateChangeRegionFuncCodeDataGridView("");
            }
            dialog.Dispose();
            // The file-information labels are refreshed after any OK close, even when no branch
            // above changed anything.
            UpdateFileInfo();
        }
        #endregion

        #region 印刷用文字列プロパティ
        /// <summary>
        /// Write-only setters that fill the backing fields read when a page is printed. Callers
        /// must set them before Print runs, because nothing here fills them with defaults.
        /// </summary>
        public string FileNameStr
        {
            set { _fileNameStr = value; }
        }

        /// <summary>
        /// InvModelStr and InvModelCompStr are kept apart so that a printout can show the model of
        /// the data being edited and the model of the comparison source side by side.
        /// </summary>
        public string InvModelStr
        {
            set { _invModelStr = value; }
        }

        public string InvModelCompStr
        {
            set { _invModelCompStr = value; }
        }

        public string DefinitionFileStr
        {
            set { _definitionFileStr = value; }
        }

        public string ReadDataStr
        {
            set { _readDataStr = value; }
        }

        /// <summary>
        /// The per-row strings from FNoStr down to CommentStr set the column headings of the
        /// function-code table on the printed page.
        /// </summary>
        public string FNoStr
        {
            set { _fNoStr = value; }
        }

        public string FunctionCodeNameStr
        {
            set { _functionCodeNameStr = value; }
        }

        public string SetValueStr
        {
            set { _setValueStr = value; }
        }

        public string FactorySettingStr
        {
            set { _factorySettingStr = value; }
        }

        public string SourceStr
        {
            set { _sourceStr = value; }
        }

        public string DestinationStr
        {
            set { _destinationStr = value; }
        }

        public string CommentStr
        {
            set { _commentStr = value; }
        }
        #endregion
    }
}
