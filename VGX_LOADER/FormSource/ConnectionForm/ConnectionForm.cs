/*
 * Dialog that loads connection entries from ConnectionApi into a grid, lets the user edit, delete
 * and test them, and writes the edits back with setData. Grid row i mirrors
 * dataTable.dataLines[i], and a null Code cell marks an unregistered row; save and the duplicate
 * check both rely on this. Edits reach the API from the setting dialog, Delete, the connection
 * check and OK, while Cancel writes back dataOldTable, which is read at load. Simulator codes are
 * shown as SIM and turned back into numbers on save, and duplicate codes block OK, the connection
 * check and closing.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

using VGX_LOADER.Properties;

namespace VGX_LOADER.FormSource.ConnectionForm
{
    //==============================Class ConnectionForm===================================
    // TASK : 接続設定ダイアログの動作制御
    // CODE : 
    //=====================================================================================
    public class ConnectionForm : Form
    {
        /// <summary>
        /// Integer positions of the grid columns, used directly as Cells indexes; the order must
        /// match the columns added in InitializeComponent.
        /// </summary>
        enum indexCellContents : int
        {
            Check = 0,
            NO,
            State,
            Kisyu,
            Name,
            Code,
        }

        /// <summary>
        /// Code shown as SIM in both modes; ConvertSIMToNum maps SIM back to it when isTP is false.
        /// </summary>
        const int RS_MAX_CODE = 256;
        /// <summary>
        /// Code shown as SIM when isTP is set; ConvertSIMToNum maps SIM back to it in TP mode.
        /// </summary>
        const int TP_MAX_CODE = 2;

        /// <summary>
        /// Text put in Code cells in place of a simulator code, and matched by ConvertSIMToNum.
        /// </summary>
        public const string SIM_CODE = "SIM";

        private IContainer components;
        private DataGridView dataGridConnect;
        private Button buttonConnectCheck;
        private Button buttonOK;
        private Button buttonCancel;
        private Button buttonSetting;
        private Button buttonDelete;
        private DataGridViewCheckBoxColumn Check;
        private DataGridViewTextBoxColumn HeaderNo;
        private DataGridViewTextBoxColumn HeaderState;
        private DataGridViewTextBoxColumn HeaderKisyu;
        private DataGridViewTextBoxColumn HeaderName;
        private DataGridViewTextBoxColumn HeaderCode;

        private ConnectionApi DLL_API;
        /// <summary>
        /// Working table read at load; save fills it from the grid before each setData.
        /// </summary>
        private ConnectViewDataTable dataTable;
        /// <summary>
        /// Table read by a second getData call at load, which Cancel writes back. It stays null
        /// when loading fails, and FormClosing tests for that.
        /// </summary>
        private ConnectViewDataTable dataOldTable;
        /// <summary>
        /// Selects which code ConvertNumToSim and ConvertSIMToNum treat as SIM.
        /// </summary>
        private bool isTP;
        /// <summary>
        /// Set by Cancel so that FormClosing skips the duplicate check and the form can close.
        /// </summary>
        private bool isCanceled;

        //=================================================================================
        // TASK : 後始末をする
        // PARM : disposing  - [I]バインドしてフィールドでの初期化を破棄の有無
        // RETN : なし
        // NOTE :
        //=================================================================================
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //=================================================================================
        // TASK : コントロール部品の初期化
        // PARM : なし
        // RETN : なし
        // NOTE : 自動生成コード
        //=================================================================================
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionForm));
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            dataGridConnect = new DataGridView();
            Check = new DataGridViewCheckBoxColumn();
            HeaderNo = new DataGridViewTextBoxColumn();
            HeaderState = new DataGridViewTextBoxColumn();
            HeaderKisyu = new DataGridViewTextBoxColumn();
            HeaderName = new DataGridViewTextBoxColumn();
            HeaderCode = new DataGridViewTextBoxColumn();
            buttonConnectCheck = new Button();
            buttonOK = new Button();
            buttonCancel = new Button();
            buttonSetting = new Button();
            buttonDelete = new Button();
            ((System.ComponentModel.ISupportInitialize)(dataGridConnect)).BeginInit();
            SuspendLayout();
            // 
            // dataGridConnect
            // 
            dataGridConnect.AllowUserToAddRows = false;
            dataGridConnect.AllowUserToDeleteRows = false;
            dataGridConnect.AllowUserToResizeRows = false;
            dataGridConnect.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridConnect.Columns.AddRange(new DataGridViewColumn[] {
            Check,
            HeaderNo,
            HeaderState,
            HeaderKisyu,
            HeaderName,
            HeaderCode});
            resources.ApplyResources(dataGridConnect, "dataGridConnect");
            dataGridConnect.MultiSelect = false;
            dataGridConnect.Name = "dataGridConnect";
            dataGridConnect.RowHeadersVisible = false;
            dataGridConnect.RowTemplate.Height = 21;
            dataGridConnect.CellDoubleClick += new DataGridViewCellEventHandler(this.dataGridConnect_CellDoubleClick);
            dataGridConnect.CellContentClick += new DataGridViewCellEventHandler(this.dataGridConnect_CellContentClick);
            // 
            // Check
            // 
            Check.FalseValue = false;
            Check.Frozen = true;
            resources.ApplyResources(Check, "Check");
            Check.IndeterminateValue = "";
            Check.Name = "Check";
            Check.Resizable = DataGridViewTriState.True;
            Check.TrueValue = true;
            // 
            // HeaderNo
            // 
            HeaderNo.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.TopCenter;
            HeaderNo.DefaultCellStyle = dataGridViewCellStyle6;
            HeaderNo.Frozen = true;
            resources.ApplyResources(HeaderNo, "HeaderNo");
            HeaderNo.Name = "HeaderNo";
            HeaderNo.ReadOnly = true;
            HeaderNo.Resizable = DataGridViewTriState.False;
            HeaderNo.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // HeaderState
            // 
            resources.ApplyResources(HeaderState, "HeaderState");
            HeaderState.Name = "HeaderState";
            HeaderState.ReadOnly = true;
            // 
            // HeaderKisyu
            // 
            resources.ApplyResources(HeaderKisyu, "HeaderKisyu");
            HeaderKisyu.Name = "HeaderKisyu";
            HeaderKisyu.ReadOnly = true;
            // 
            // HeaderName
            // 
            resources.ApplyResources(HeaderName, "HeaderName");
            HeaderName.Name = "HeaderName";
            HeaderName.ReadOnly = true;
            // 
            // HeaderCode
            // 
            dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.TopCenter;
            HeaderCode.DefaultCellStyle = dataGridViewCellStyle7;
            resources.ApplyResources(HeaderCode, "HeaderCode");
            HeaderCode.Name = "HeaderCode";
            HeaderCode.ReadOnly = true;
            // 
            // buttonConnectCheck
            // 
            resources.ApplyResources(buttonConnectCheck, "buttonConnectCheck");
            buttonConnectCheck.Name = "buttonConnectCheck";
            buttonConnectCheck.UseVisualStyleBackColor = true;
            buttonConnectCheck.Click += new EventHandler(this.buttonConnectCheck_Click);
            // 
            // buttonOK
            // 
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.Name = "buttonOK";
            buttonOK.UseVisualStyleBackColor = true;
            buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.Name = "buttonCancel";
            buttonCancel.UseVisualStyleBackColor = true;
            buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // buttonSetting
            // 
            resources.ApplyResources(buttonSetting, "buttonSetting");
            buttonSetting.Name = "buttonSetting";
            buttonSetting.UseVisualStyleBackColor = true;
            buttonSetting.Click += new EventHandler(this.buttonSetting_Click);
            // 
            // buttonDelete
            // 
            resources.ApplyResources(buttonDelete, "buttonDelete");
            buttonDelete.Name = "buttonDelete";
            buttonDelete.UseVisualStyleBackColor = true;
            buttonDelete.Click += new EventHandler(this.buttonDelete_Click);
            // 
            // ConnectionForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(buttonDelete);
            this.Controls.Add(buttonSetting);
            this.Controls.Add(buttonCancel);
            this.Controls.Add(buttonOK);
            this.Controls.Add(buttonConnectCheck);
            this.Controls.Add(dataGridConnect);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConnectionForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.ConnectionForm_Load);
            this.FormClosing += new FormClosingEventHandler(this.ConnectionForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(dataGridConnect)).EndInit();
            this.ResumeLayout(false);
        }

        //=================================================================================
        // TASK : デフォルトコンストラクタを封じるコンストラクタ
        // PARM : なし
        // RETN : なし
        // NOTE : デフォルトコンストラクタは不正な呼出しをキャッチ
        //=================================================================================
        private ConnectionForm()
            : base()
        {
        }

        //=================================================================================
        // TASK : 非デフォルトコンストラクタ
        // PARM : isTp     - [I]TP接続かどうか
        //      : isActive - [I]OK・設定ボタンを有効にするかどうか
        // RETN : なし
        // NOTE : 
        //=================================================================================
        public ConnectionForm(bool isTp, bool isActive)
            : base()
        {
            // Creates the grid and buttons, so it has to run before they are touched below.
            InitializeComponent();

            isTP = isTp;

            buttonOK.Enabled = isActive;

            // 安全対策としてisActiveが無効の時に[設定ボタン]もフリーズする
            buttonSetting.Enabled = isActive;

            // Columnのソートを禁止
            foreach (DataGridViewColumn col in dataGridConnect.Columns)
            {
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            // Only creates the API object; data is read in ConnectionForm_Load.
            DLL_API = new ConnectionApi();
        }

        //=================================================================================
        // TASK : 本ダイアログが開いたときの処理を行う
        // PARM : なし
        // RETN : なし
        // NOTE :
        //=================================================================================
        private void ConnectionForm_Load(object sender, EventArgs e)
        {
            // DLLからデータを取得する
            try
            {
                // Two separate getData calls fill the table the user edits and the table Cancel
                // restores.
                dataTable = DLL_API.getData();
                dataOldTable = DLL_API.getData();
            }
            // Fileが存在しない場合
            catch (FileNotFoundException)
            {
                Common.dispWarning(Properties.Resources.WarnMsg_FileNotFound);

                // 強制終了 
                this.Close();
                // The return stops the grid from being filled, because calling Close does not end
                // this handler.
                return;
            }
            catch (Exception)
            {
                // 強制終了 
                this.Close();
                // Any other load error closes the form without a message.
                return;
            }


            dataGridConnect.Rows.Clear();
            // Rows.Add(count) adds that many empty rows, so row i lines up with dataLines[i].
            dataGridConnect.Rows.Add(dataTable.nConnectionNum);

            // When getCheck is false, no state is queried and every registered row shows the
            // unknown texts.
            bool isChecked = DLL_API.getCheck();

            for (int i = 0; i < dataTable.nConnectionNum; i++)
            {
                ConnectViewDataLine oneRecord
                = dataTable.dataLines[i];

                dataGridConnect.Rows[i].Cells[(int)indexCellContents.NO].Value = oneRecord.nNo;

                // An ID of 0 marks an unregistered row. Its check box is read-only and its Name
                // and Code cells stay null, which isCellNull later reads as unregistered.
                if (oneRecord.nID != 0)
                {
                    dataGridConnect.Rows[i].Cells[(int)indexCellContents.Check].ReadOnly = false;
                    dataGridConnect.Rows[i].Cells[(int)indexCellContents.Check].Value = oneRecord.getDispCheck();

                    dataGridConnect.Rows[i].Cells[(int)indexCellContents.NO].Value = oneRecord.nNo;

                    if (isChecked)
                    {
                        string kisyushu = "";
                        int get_state;
                        // getState is called with the row index; it returns the state key and
                        // fills kisyushu with the model name.
                        get_state = DLL_API.getState(i, ref kisyushu);


                        // Trim strips the null characters padding the returned text. An empty
                        // name, or a stored state other than CONNECT_OK, shows the unknown-model
                        // text.
                        if (kisyushu.Trim('\0') == "" || oneRecord.nState != (int)Common.CONNECT_STATUS.CONNECT_OK)
                        {
                            kisyushu = System.Convert.ToString(Properties.Resources.Str_KisyuUnknown);
                        }

                        // The shown state comes from get_state, converted to text by the record.
                        dataGridConnect.Rows[i].Cells[(int)indexCellContents.State].Value = oneRecord.convertStateKeyToStr(get_state);
                        dataGridConnect.Rows[i].Cells[(int)indexCellContents.Kisyu].Value = kisyushu;
                    }
                    else
                    {
                        dataGridConnect.Rows[i].Cells[(int)indexCellContents.State].Value = Properties.Resources.Str_StatusUnknown;
                        dataGridConnect.Rows[i].Cells[(int)indexCellContents.Kisyu].Value = Properties.Resources.Str_KisyuUnknown;
                    }

                    dataGridConnect.Rows[i].Cells[(int)indexCellContents.Name].Value = oneRecord.szName;
                    // Example: with isTP set, an ID of 2 shows SIM, and an ID of 5 shows "5".
                    dataGridConnect.Rows[i].Cells[(int)indexCellContents.Code].Value = ConvertNumToSim(oneRecord.nID);

                }
                else
                {
                    dataGridConnect.Rows[i].Cells[(int)indexCellContents.Check].ReadOnly = true;
                    dataGridConnect.Rows[i].Cells[(int)indexCellContents.Check].Value = oneRecord.getDispCheck();
                }
            }

            // 接続が1件のみなら削除ボタンを無効にする
            if (dataTable.nConnectionNum == 1)
            {
                this.buttonDelete.Enabled = false;
            }

        }

        //=================================================================================
        // TASK : Code⇒SIMの変換
        // PARM : code - [I]コード
        // RETN : SIM or Code
        // NOTE : 
        //=================================================================================
        private string ConvertNumToSim(int code)
        {
            // Example: with isTP true, code 2 gives SIM. Code 256 gives SIM in either mode, since
            // this second check is reached whenever the first fails. Code 7 gives "7".
            if (isTP && code == TP_MAX_CODE)
            {
                return SIM_CODE;
            }

            if (code == RS_MAX_CODE)
            {
                return SIM_CODE;
            }

            return code.ToString();
        }

        //=================================================================================
        // TASK : SIM⇒Codeの変換
        // PARM : SIM - [I]SIM
        // RETN : Code
        // NOTE : 
        //=================================================================================
        private int ConvertSIMToNum(string code)
        {
            // In TP mode SIM maps to 2, otherwise to 256. Other text goes through Convert.ToInt32,
            // so "7" gives 7 and non-numeric text throws FormatException.
            if (isTP)
            {
                if (code == SIM_CODE)
                {
                    return TP_MAX_CODE;
                }
                else
                {
                    return Convert.ToInt32(code);
                }
            }
            else
            {
                if (code == SIM_CODE)
                {
                    return RS_MAX_CODE;
                }
                else
                {
                    return Convert.ToInt32(code);
                }
            }
        }

        //=================================================================================
        // TASK : 「接続機器名称エリア」のセルがマウスでダブルクリックされた時の処理を行う
        // PARM : なし
        // RETN : なし
        // NOTE : 
        //=================================================================================
        void dataGridConnect_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Opens the setting dialog for the current row, the same as the Setting button.
            procInputDialog();
        }


        //=================================================================================
        // TASK : 「キャンセル」ボタンがマウスでクリックされた時の処理を行う
        // PARM : なし
        // RETN : なし
        // NOTE : 
        //=================================================================================
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Restores the table read at opening, which undoes the setData calls already made by
            // the setting dialog, Delete and the connection check.
            DLL_API.setData(dataOldTable);
            // Set before Close so that FormClosing lets the form close even while duplicates
            // remain.
            isCanceled = true;
            this.Close();
        }

        //=================================================================================
        // TASK : 「OK」ボタンがマウスでクリックされた時の処理を行う
        // PARM : なし
        // RETN : なし
        // NOTE : 
        //=================================================================================
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // 重複チェック
            if (isErrorDuplication())
            {
                // The duplicate warning has already been shown, and the dialog stays open.
                return;
            }

            // save pushes the grid to the API before Close. FormClosing then runs the duplicate
            // check again, and it passes.
            save();

            // 画面終了
            this.Close();
        }

        //=================================================================================
        // TASK : 編集情報をDLLに保存する
        // PARM : なし
        // RETN : なし
        // NOTE : 
        //=================================================================================
        private void save()
        {

            // Walks every row by index; the grid holds nConnectionNum rows from load.
            for (int i = 0; i < dataTable.nConnectionNum; i++)
            {
                // 未登録性のチェック
                if (!isCellNull(i, (int)indexCellContents.Code))
                {
                    // Registered rows copy all five edited values back into dataLines[i]. The
                    // cells are unboxed with direct casts: Check holds a bool, No an int, and
                    // State and Name strings. The Code text goes back through ConvertSIMToNum, so
                    // SIM becomes 2 or 256 depending on isTP.
                    dataTable.dataLines[i].setDispCheck(
                        (bool)dataGridConnect.Rows[i].Cells[(int)indexCellContents.Check].Value);
                    dataTable.dataLines[i].nNo =
                        (int)dataGridConnect.Rows[i].Cells[(int)indexCellContents.NO].Value;
                    dataTable.dataLines[i].setState(
                        (string)dataGridConnect.Rows[i].Cells[(int)indexCellContents.State].Value);
                    dataTable.dataLines[i].szName =
                        (string)dataGridConnect.Rows[i].Cells[(int)indexCellContents.Name].Value;
                    //TPの場合Codeのタイプが違い
                    dataTable.dataLines[i].nID =
                        ConvertSIMToNum(dataGridConnect.Rows[i].Cells[(int)indexCellContents.Code].Value.ToString());
                }
                // 未登録の時
                else
                {
                    // Unregistered rows only get CONNECT_DISABLE; their other fields keep their
                    // earlier values.
                    dataTable.dataLines[i].nState = (int)Common.CONNECT_STATUS.CONNECT_DISABLE;
                }
            }

            // DLLに接続情報の設定
            DLL_API.setData(dataTable);
        }

        //=================================================================================
        // TASK : 「設定」ボタンがマウスでクリックされた時の処理を行う
        // PARM : なし
        // RETN : なし
        // NOTE : 
        //=================================================================================
        private void buttonSetting_Click(object sender, EventArgs e)
        {
            // Same action as double-clicking a cell.
            procInputDialog();
        }

        //=================================================================================
        // TASK : 「接続確認」ボタンがマウスでクリックされた時の処理を行う
        // PARM : なし
        // RETN : なし
        // NOTE : 
        //=================================================================================
        private void buttonConnectCheck_Click(object sender, EventArgs e)
        {
            // 重複チェック
            if (isErrorDuplication())
            {
                return;
            }

            // ここで「接続確認」を編集する前に状態を更新
            for (int i = 0; i < dataTable.nConnectionNum; i++)
            {
                // Each save writes the whole grid, so the edits reach the API before ReadyState as
                // long as any row is checked.
                if ((bool)dataGridConnect.Rows[i].Cells[(int)indexCellContents.Check].Value)
                {
                    this.save();
                }
            }
            // A wait cursor and a disabled form cover the blocking API calls below.
            Cursor.Current = Cursors.WaitCursor;
            this.Enabled = false;

            // ReadyState is called once, before the getState call for each row.
            DLL_API.ReadyState();

            // 画面データをフラッシュする
            // n行目を走査する
            for (int i = 0; i < dataTable.nConnectionNum; i++)
            {
                // Only registered rows with a ticked box are queried; other rows keep their
                // displayed state and model.
                if (dataTable.dataLines[i].nID != 0)
                {
                    if ((bool)dataGridConnect.Rows[i].Cells[(int)indexCellContents.Check].Value)
                    {
                        string kisyushu = "";
                        int get_state = DLL_API.getState(i, ref kisyushu);

                        // The state is stored in the table so getDispState shows it and a later
                        // save keeps it.
                        dataTable.dataLines[i].nState = get_state;

                        dataGridConnect.Rows[i].Cells[(int)indexCellContents.State].Value
                                    = dataTable.dataLines[i].getDispState();


                        // Same unknown-model rule as at load: an empty name after stripping nulls,
                        // or a state other than CONNECT_OK.
                        if (kisyushu.Trim('\0') == "" || dataTable.dataLines[i].nState != (int)Common.CONNECT_STATUS.CONNECT_OK)
                        {
                            kisyushu = System.Convert.ToString(Properties.Resources.Str_KisyuUnknown);
                        }

                        dataGridConnect.Rows[i].Cells[(int)indexCellContents.Kisyu].Value = kisyushu;
                    }
                }
            }

            this.Enabled = true;
            Cursor.Current = Cursors.Default;

        }


        //=================================================================================
        // TASK : セルがヌルかどうか
        // PARM : row  - [I]行
        //      : col  - [I]列
        // RETN : true : ヌルです
        //      : false: ヌルでない
        // NOTE : 
        //=================================================================================
        bool isCellNull(int row, int col)
        {
            // Null marks an unregistered row: load leaves Code null for ID 0, and Delete sets it
            // back to null after saving.
            if (dataGridConnect.Rows[row].Cells[col].Value == null)
            {
                return true;
            }
            return false;
        }

        //=================================================================================
        // TASK : セッティングダイヤログを開く
        // PARM : なし
        // RETN : なし
        // NOTE : 
        //=================================================================================
        void procInputDialog()
        {
            ConnectInputDialog connect;
            // A registered row passes its name and its code converted back to a number. An
            // unregistered row proposes "INV" plus its number as the name and the number as the
            // code, so row No 3 offers INV3 and 3; the int cast works because load stores nNo in
            // the No cell.
            if (!isCellNull(dataGridConnect.CurrentCell.RowIndex, (int)indexCellContents.Code))
            {
                connect = new ConnectInputDialog(
                    dataGridConnect.CurrentRow.Cells[(int)indexCellContents.NO].Value.ToString(),
                    dataGridConnect.CurrentRow.Cells[(int)indexCellContents.Name].Value.ToString(),
                    //TPの場合Codeのタイプが違い
                    ConvertSIMToNum(dataGridConnect.CurrentRow.Cells[(int)indexCellContents.Code].Value.ToString()),
                    isTP);
            }
            else
            {
                connect = new ConnectInputDialog(
                    dataGridConnect.CurrentRow.Cells[(int)indexCellContents.NO].Value.ToString(),
                    "INV" + dataGridConnect.CurrentRow.Cells[(int)indexCellContents.NO].Value.ToString()
                    , (int)dataGridConnect.CurrentRow.Cells[(int)indexCellContents.NO].Value,
                    isTP);
            }

            connect.StartPosition = FormStartPosition.CenterParent;
            // Shown modally; isOK tells whether the user confirmed.
            connect.ShowDialog();

            // On confirmation the row becomes registered: name and code are written (the code
            // mapped to SIM where it applies), the check box is unlocked, and State and model
            // reset to unknown until the next check. The duplicate check that follows only warns,
            // and save runs whether or not the dialog was confirmed.
            if (connect.isOK)
            {
                dataGridConnect.CurrentRow.Cells[(int)indexCellContents.Name].Value = connect.getName();
                dataGridConnect.CurrentRow.Cells[(int)indexCellContents.Code].Value = ConvertNumToSim(connect.getCode());
                dataGridConnect.CurrentRow.Cells[(int)indexCellContents.Check].ReadOnly = false;
                dataGridConnect.CurrentRow.Cells[(int)indexCellContents.Check].Value = dataTable.dataLines[dataGridConnect.CurrentCell.RowIndex].getDispCheck();
                dataGridConnect.CurrentRow.Cells[(int)indexCellContents.State].Value = Properties.Resources.Str_StatusUnknown;
                dataGridConnect.CurrentRow.Cells[(int)indexCellContents.Kisyu].Value = Properties.Resources.Str_KisyuUnknown;

                // 重複チェック
                isErrorDuplication();
            }

            // 編集情報をDLLに変える
            save();
        }

        //=================================================================================
        // TASK : 重複チェック
        // PARM : なし
        // RETN : true が重複がありました
        //      : false  重複はありません
        // NOTE : 
        //=================================================================================
        bool isErrorDuplication()
        {
            // Holds the Code values seen so far. ArrayList.Contains compares with Equals, so two
            // cells holding the same string, such as "3" and "3", match.
            ArrayList list = new ArrayList();

            for (int i = 0; i < dataTable.nConnectionNum; i++)
            {
                // Nulls are added too but never count as duplicates, because a null cell fails the
                // non-null test below.
                bool containedFlg = list.Contains(
                    dataGridConnect.Rows[i].Cells[(int)indexCellContents.Code].Value);
                bool cellNullFlg = (dataGridConnect.Rows[i].Cells[(int)indexCellContents.Code].Value == null);


                // 重複エラーを発生させる
                if (containedFlg && !cellNullFlg)
                {
                    // Warns once at the first repeated code and stops scanning. Example: the codes
                    // "1", null, "SIM", "1" warn at the fourth row.
                    Common.dispWarning(Properties.Resources.WarnMsg_RS485DoubleDefinition);
                    return true;
                }

                list.Add(dataGridConnect.Rows[i].Cells[(int)indexCellContents.Code].Value);

            }

            return false;
        }

        //=================================================================================
        // TASK : 削除ボタンイベントハンドラ
        // PARM : なし
        // RETN : なし
        // NOTE : 
        //=================================================================================
        void buttonDelete_Click(object sender, EventArgs e)
        {
            dataGridConnect.CurrentRow.Cells[(int)indexCellContents.Name].Value = "";
            // Code is set to 0 rather than null so that save still treats the row as registered
            // and writes ID 0 through ConvertSIMToNum("0"). The cell becomes null afterwards, so
            // later checks and saves see the row as unregistered.
            dataGridConnect.CurrentRow.Cells[(int)indexCellContents.Code].Value = 0;
            dataGridConnect.CurrentRow.Cells[(int)indexCellContents.Check].ReadOnly = true;
            dataGridConnect.CurrentRow.Cells[(int)indexCellContents.Check].Value = false;
            dataGridConnect.CurrentRow.Cells[(int)indexCellContents.State].Value = "";
            dataGridConnect.CurrentRow.Cells[(int)indexCellContents.Kisyu].Value = "";
            // 削除する前に編集情報をDLLに変える
            save();
            // nullに変える(isCellNullで未登録と判定させる)
            dataGridConnect.CurrentRow.Cells[(int)indexCellContents.Code].Value = null;
        }

        /// <summary>
        /// Runs for OK, Cancel and the title-bar close alike. Closing is refused only when Cancel
        /// was not used, the data loaded, and a duplicate code exists; the duplicate check also
        /// shows the warning.
        /// </summary>
        void ConnectionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //重複エラーがあれば閉じない
            e.Cancel = !isCanceled && dataOldTable != null && isErrorDuplication();
        }
        void dataGridConnect_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }
    }
}
