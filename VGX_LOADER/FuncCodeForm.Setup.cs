/*
 * Builds and maintains the function-code grid of an inverter editing form from one of three
 * sources: a definition file, a saved parameter file, or the connected inverter. InitForm is the
 * entry point. It wires tab and grid events, fills the inverter combo box, has funcCodeCollection
 * load the codes for the chosen source, and fills one grid row per code. It then builds the trees,
 * filters and tabs. The row helpers share a fixed column layout: 3 is the current value, 7 the
 * default, 8 and 9 the limits, 17 the hex flag, 19 a copy of column 3, and 20 the change flag.
 * Closing passes through FuncCodeForm_FormClosing into FuncCodeForm_Close, which asks about
 * unsaved functional-safety data and changed values. The search dialog keeps its AND/OR and
 * distinction options as bit flags in retrievalState.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using VGX_LOADER.Class;
using VGX_Dialog;
using System.Drawing;
using System.Globalization;

namespace VGX_LOADER
{
    /// <summary>
    /// InitForm の initFlg (0: 定義ファイルから新規, 1: パラメータファイルを開く, 2: インバータから読込)
    /// </summary>
    public enum USER_FILE_INIT_TABLE_NO
    {
        /// <summary>
        /// The numeric values match the literal case labels 0, 1 and 2 in InitForm's switch, which
        /// tests the raw byte rather than these members.
        /// </summary>
        CHANGE_FORM = 0,
        OPEN_FILE = 1,
        READ_INVERTER = 2,
    }

    /// <summary>
    /// インバータファンクションコード表示フォーム
    /// </summary>
    public partial class FuncCodeForm : Form
    {
        #region 初期化処理


        /// <summary>
        /// 初期化処理
        /// </summary>
        public int InitForm(byte initFlg)
        {
            // Holds the error code from the collection or the preparation step; any non-zero value
            // stops initialisation and is returned to the caller, while a full run returns 0.
            int result = 0;
            byte[] convBuff = new byte[CONVERSION_BUFFER_SIZE];
            convBuff[0] = (byte)'=';

            // Several early-return paths reset the cursor to Default before leaving; the normal
            // path resets it after the trees and filter are built.
            Cursor.Current = Cursors.WaitCursor;
            //データグリッドビュー クリック時の編集モード移行動作の設定
            SetDataGridViewEvent();
            //タブに関する設定
            SetTubEvent();

            //タイトル文字列
            this.Text = FormTitle;

            //接続対象インバータのリスト更新
            UpdateTargetInverterList();

            //Funcode一覧表の作成
            switch (initFlg)
            {
                // Any flag other than 0, 1 or 2 builds no rows and goes straight to the tree,
                // filter and tab setup below.
                default:
                    break;
                case 0:     //間接読込用
                    // Flag 0 builds the list from the definition file, using the model index,
                    // initial-set value, capacity and voltage fields held by the form.
                    result = funcCodeCollection.init(this.FileNamePath, this.nKisyu, this.nInitSetVal, this.nINVCapa, this.nVolt, this.nCapa);
                    // The error list is shown before result is tested, so the user sees the load
                    // errors even when initialisation then stops.
                    dispErrorCreateList();              //エラーが発生した場合はエラー内容をメッセージボックスに表示
                    if (result != 0)                    //エラーが発生しているかどうかをチェック
                    {
                        Cursor.Current = Cursors.Default;
                        return result;                  //エラーが発生してる場合は処理中断
                    }

                    // Init_FuncCodeDataGridView appends rows and does not clear the grid first.
                    Init_FuncCodeDataGridView();        //ファンクションコード一覧表初期化処理
                    Set_UserDefineName();               //ユーザ定義情報の表示
                    break;
                case 1:     //直接読込用
                    // Flag 1 loads a saved parameter file for the currently selected inverter
                    // number.
                    result = funcCodeCollection.readFromFile(saveFilePath, NAmpNo);
                    FileNamePath = funcCodeCollection.getFilePath();
                    if (result != 0)                    //エラーが発生しているかどうかをチェック
                    {
                        Cursor.Current = Cursors.Default;
                        return result;                  //エラーが発生してる場合は処理中断
                    }

                    // FileNamePath has just been taken from the collection and is compared with
                    // the bare name of the definition file the collection opened; on a mismatch a
                    // warning is built from two resource strings with that file name between them.
                    if (FileNamePath != Path.GetFileName(funcCodeCollection.getOpenDspFile()))
                    {
                        string msg = Properties.Resources.WarnMsg_Definefile1;
                        msg += Path.GetFileName(funcCodeCollection.getOpenDspFile()) + Properties.Resources.WarnMsg_Definefile2;
                        Common.dispWarning(msg);
                    }

                    dispFileReadError(false);           //名称定義ファイルの読み込みエラーが発生した場合はエラーダイアログをメッセージボックスに表示

                    // The capacity combo index is set only after the file has been read, because
                    // it depends on the loaded data.
                    setInvCapaIndex();                  //インバータ容量のコンボボックスのIndexの設定処理

                    // Label情報表示
                    FIT_Label_FileNameData = funcCodeCollection.getSaveFilePath();
                    FIT_Label_NowFileData = funcCodeCollection.getFilePath();
                    FIT_Label_SaveFileData = funcCodeCollection.getFilePath();
                    // A long path is broken into three display lines when the label is wider than
                    // its group box and the text is at least 50 characters: characters 0–24,
                    // 25–49, and the rest. For example, a 60-character path becomes lines of 25,
                    // 25 and 10 characters.
                    if (FIT_label_NowFileData.Width > FIT_groupBox_Property.Width && FIT_Label_SaveFileData.Length >= 50)
                    {
                        FIT_Label_SaveFileData = FIT_Label_SaveFileData.Substring(0, 0 + 25) +
                                                 Environment.NewLine +
                                                 FIT_Label_SaveFileData.Substring(25, 25) +
                                                 Environment.NewLine +
                                                 FIT_Label_SaveFileData.Substring(50, FIT_Label_SaveFileData.Length - 50);
                    }
                    // Comment表示
                    FIT_richTextBox_Comment.Text = funcCodeCollection.getComment();

                    // Unlike flag 0, this path uses CreateFuncCodeDataGridView, which clears the
                    // grid before adding rows; its return code is not checked here.
                    CreateFuncCodeDataGridView();       //ファンクションコード一覧表作成
                    Init_LET_TreeView_UserNode();       //ユーザノードの初期化

                    try
                    {
                        // The model index is derived from the model code in the file; any
                        // conversion failure ends initialisation with code 6.
                        NKisyu = API.ToModelIndex(funcCodeCollection.getModelCode());
                    }
                    catch (Exception)
                    {
                        Cursor.Current = Cursors.Default;
                        return 6;
                    }
                    break;

                case 2:         //オンライン読込用
                    try
                    {
                        // Flag 2 asks the connected inverter for its model; any exception ends
                        // initialisation with code 6 before anything else is read.
                        funcCodeCollection.SetModelFromInverter(NAmpNo);
                    }
                    catch
                    {
                        Cursor.Current = Cursors.Default;
                        return 6;
                    }

                    // インバータの機種取得
                    try
                    {
                        this.NKisyu = API.ToModelIndex(funcCodeCollection.getModelCode());
                    }
                    catch (Exception)
                    {
                        Cursor.Current = Cursors.Default;
                        return 6;
                    }


                    // The preparation step reads the inverter values into the collection; any
                    // non-zero result is returned unchanged, and the grid is built only on 0.
                    result = InverterReading_Init_Preparation();
                    FileNamePath = funcCodeCollection.getFilePath();
                    switch (result)
                    {
                        case 0:
                            result = CreateFuncCodeDataGridView();
                            if (result != 0)
                            {
                                // On these two returns the cursor is left as the wait cursor.
                                return result;
                            }
                            break;

                        default:
                            return result;
                    }

                    Set_UserDefineName();           //ユーザ定義情報の表示

                    // Label情報表示
                    FIT_Label_NowFileData = funcCodeCollection.getFilePath();
                    FIT_Label_SaveFileData = funcCodeCollection.getFilePath();
                    if (FIT_label_NowFileData.Width > FIT_groupBox_Property.Width && FIT_Label_SaveFileData.Length >= 50)
                    {
                        FIT_Label_SaveFileData = FIT_Label_SaveFileData.Substring(0, 0 + 25) +
                                         Environment.NewLine +
                                         FIT_Label_SaveFileData.Substring(25, 25) +
                                         Environment.NewLine +
                                         FIT_Label_SaveFileData.Substring(50, FIT_Label_SaveFileData.Length - 50);
                    }
                    // Comment表示
                    FIT_richTextBox_Comment.Text = funcCodeCollection.getComment();

                    // インバータの機種コード(16進4桁)
                    string modelCode = string.Empty;
                    try
                    {
                        // Reads code K37 from the inverter and formats it as four upper-case hex
                        // digits. For example, 4660 becomes "1234" and 26 becomes "001A"; any read
                        // or parse failure falls back to "0000".
                        modelCode = Convert.ToString(int.Parse(PrdAdaptor.ReadFuncCode("K37").ToString()), 16).PadLeft(4, '0').ToUpper();
                    }
                    catch
                    {
                        modelCode = "0000";
                    }

                    try
                    {
                        string dspFileName = Path.GetFileName(funcCodeCollection.getOpenDspFile());
                        // Both define-file name resources are stripped from the definition file
                        // name, and the first four remaining characters are compared with the
                        // inverter's model code. A mismatch only opens an informational dialog and
                        // does not stop initialisation.
                        string fileName = dspFileName.Replace(Properties.Resources.DefineFileName, "").Replace(Properties.Resources.DefineFileNameVG7, "");
                        fileName = fileName.Substring(0, 4);
                        if (fileName != modelCode)
                        {
                            Dialog_UnmachFuncDefine frm = new Dialog_UnmachFuncDefine(dspFileName, modelCode);

                            frm.StartPosition = FormStartPosition.CenterParent;
                            frm.ShowDialog();
                        }

                    }
                    catch
                    {

                    }


                    break;

            }


            //機能区分分けの木の初期表示
            LET_DataGridView_Columns_DispInit();
            // Every case that did not return early reaches this common setup, which builds the
            // column layout, print objects and the group and common tree nodes.
            LET_DataGridView_Print_Init();  //印刷オブジェクト初期化
            LET_MakeTree_GroupNode();
            LET_MakeTree_CommNode();

            // Assumes the tree now has at least one root node; the first root is selected, focused
            // and scrolled into view.
            LET_treeView_FuncCode.SelectedNode = LET_treeView_FuncCode.Nodes[0];
            LET_treeView_FuncCode.Focus();

            LET_treeView_FuncCode.ExpandAll();
            LET_treeView_FuncCode.Nodes[0].EnsureVisible();


            //フィルター全機能コード 
            FilterAllList();

            Cursor.Current = Cursors.Default;


            // Only model code 6 keeps the auto-tuning tab and initialises it; for any other model
            // the tab page is removed from the tab control.
            if (funcCodeCollection.getModelCode() == 6)
            {
                InitAoutTuningTub();
            }
            else
            {
                FuncCode_tabControl.TabPages.Remove(ATT_tabPage);
            }
            Init_LET_TreeView();


            // Attached only after UpdateTargetInverterList has set the initial selection, so that
            // initial selection does not run this handler.
            comboBox_INV.SelectedValueChanged += new EventHandler(comboBox_INV_SelectedValueChanged);

            LET_Init_DataGridView_Header();



            // A result of 1 from the touch-panel check disables the initialise button.
            int new1 = TouchPanel_Connect_Check();
            if (new1 == 1)
            {
                LET_button_Init.Enabled = false;
            }

            comboBox_INV.SelectedIndexChanged += new EventHandler(comboBox_INV_SelectedIndexChanged);
            // Makes the first row whose column-0 cell is visible the current cell; if no row
            // qualifies, the current cell is left unchanged.
            foreach (DataGridViewRow row in LET_dataGridView.Rows)
            {
                if (row.Cells[0] != null && row.Cells[0].Visible)
                {
                    LET_dataGridView.CurrentCell = row.Cells[0];
                    break;
                }
            }

            // Reaching this point always returns 0, whatever result held after the switch.
            return 0;
        }
        /// <summary>
        /// 接続対象インバータのリストを更新
        /// </summary>
        public void UpdateTargetInverterList()
        {
            try
            {
                // Appends the inverters reported by the API; if the call throws, a warning is
                // shown and the selection is left untouched.
                comboBox_INV.Items.AddRange(API.GetConnectionInverterList());
            }
            catch
            {
                Common.dispWarning(Properties.Resources.WarnMsg_TargetInverterNotFound);
                return;
            }

            // A stored inverter number beyond the end of the list is reset to 0 before it is used
            // as the combo index.
            if (nAmpNo >= comboBox_INV.Items.Count)
            {
                nAmpNo = 0;
            }

            comboBox_INV.SelectedIndex = nAmpNo;
        }
        
        /// <summary>
        /// 対象インバータ変更
        /// </summary>
        /// <param name="sender">イベント送出対象</param>
        /// <param name="e">イベント情報</param>
        private void comboBox_INV_SelectedValueChanged(object sender, EventArgs e)
        {
            // Only records the selected index as the target inverter number; it does not switch
            // the connection.
            NAmpNo = comboBox_INV.SelectedIndex;
        }

        /// <summary>
        /// 対象インバータ変更
        /// </summary>
        /// <param name="sender">イベント送出対象</param>
        /// <param name="e">イベント情報</param>
        private void ChangeTargetInverter(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;

            try
            {
                // The connection is switched first, and NAmpNo is updated only if the switch
                // succeeds, so a failed switch keeps the previous number.
                API.ChangeTargetInverter(comboBox.SelectedIndex);
                NAmpNo = comboBox.SelectedIndex;
            }
            catch
            {
                Common.dispWarning(Properties.Resources.InfoMsg_ConnectChangeError);
            }
        }

        /// <summary>
        /// Selects the given index only when the list has entries; an empty combo box is left as
        /// is.
        /// </summary>
        private void SetInvNum(int num)
        {
            if (comboBox_INV.Items.Count != 0)
            {
                comboBox_INV.SelectedIndex = num;
            }
        }

        /// <summary>
        /// Returns 1 when the form may close and -1 when closing must be cancelled;
        /// FuncCodeForm_FormClosing depends on this convention.
        /// </summary>
        private int FuncCodeForm_Close()
        {
            // Starts at 1, so a form with no pending functional-safety data and no changes closes
            // without any prompt.
            int result = 1;
            bool isChangeCheck = false;
            int print_flg = 0;


            print_flg = TouchPanel_Connect_Check();
            // Pending functional-safety data is handled first, before ordinary value changes.
            if (stateSecretFuncSafe == SECRET_FUNCSAFE_STATE.FUNCSAFE)
            {
                Dialog_FuncSafeSaveConfirmation frm = new Dialog_FuncSafeSaveConfirmation(Text);
                frm.StartPosition = FormStartPosition.CenterParent;

                frm.ShowDialog();

                // Yes with the inverter box ticked writes the safety data to EEPROM and clears the
                // pending state; Yes with the box cleared continues without writing.
                if (frm.DialogResult == DialogResult.Yes)
                {
                    if (frm.CheckBox_Inv)
                    {
                        funcCodeCollection.FuncSafeEEPROMWrite();
                        stateSecretFuncSafe = SECRET_FUNCSAFE_STATE.NO;
                    }
                }
                else if (frm.DialogResult == DialogResult.No)
                {
                    // No asks a second confirmation; Cancel there aborts closing, and any other
                    // dialog result also aborts.
                    if (Common.dispInfoOKCancel(Properties.Resources.InfoMsg_FuncSafeNoSaveClose) == DialogResult.Cancel)
                    {
                        result = -1;
                        return (result);
                    }
                }
                else
                {
                    result = -1;
                    return (result);
                }
                frm.Dispose();
            }

            // A save prompt appears when grid values have changed or the file is marked for
            // saving, and the dialog's two checkboxes start from those two conditions.
            isChangeCheck = LET_dataGridView_CheckChangeValue();
            if (isChangeCheck || this.IsSaveFile)
            {
                Dialog_SaveConfirmation frm = new Dialog_SaveConfirmation(Text, print_flg, isTraceBackMode);
                frm.CheckBox_Inv = isChangeCheck;
                frm.CheckBox_File = this.IsSaveFile;

                frm.StartPosition = FormStartPosition.CenterParent;

                frm.ShowDialog();

                if (frm.DialogResult == DialogResult.Yes)
                {
                    if (frm.CheckBox_Inv)
                    {
                        // A failed inverter write sets -1. When the file box is also ticked, the
                        // file-save outcome is assigned afterwards and decides the final value.
                        if (Close_InverterWritingPreparation() != 0)
                        {
                            result = -1;
                        }
                    }

                    if (frm.CheckBox_File)
                    {
                        if (FileSaveToName())
                        {
                            result = 1;
                        }
                        else
                        {
                            result = -1;
                        }
                    }
                }

                else if (frm.DialogResult == DialogResult.No)   //保存確認ダイアログの「いいえ」を押した時
                {
                    // Declining to save still closes, but only after the user confirms with OK.
                    if (Common.dispInfoOKCancel(Properties.Resources.InfoMsg_NoSaveClose) == DialogResult.OK)
                    {
                        result = 1;
                    }
                    else
                    {
                        result = -1;
                    }
                }
                else
                {
                    // Closing the dialog any other way, such as with Cancel, keeps the form open.
                    result = -1;
                }

                frm.Dispose();
            }



            return (result);
        }

        /// <summary>
        /// フォームを閉じる前の確認処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">args</param>
        private void FuncCodeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only MDI-parent closing and user closing run the save confirmation; every other
            // close reason lets the form close without prompts.
            switch (e.CloseReason)
            {
                //ファンクションコード表示するメインデスクトップ全てが、閉じるときに発生するイベント発生
                case CloseReason.MdiFormClosing:
                    if (FuncCodeForm_Close() == 1)
                    {
                        // When closing is allowed, the comment dialog helper runs first and then
                        // the form is disposed.
                        GetCommentDialog(false,true);
                        
                        Dispose();
                    }
                    else
                    {
                        // Setting Cancel keeps the form open after the user backs out of the save
                        // prompt.
                        e.Cancel = true;
                    }
                    break;
                //自分が閉じるときに発生するイベント
                case CloseReason.UserClosing:
                    if (FuncCodeForm_Close() == 1)
                    {
                        GetCommentDialog(false,true);
                        Dispose();

                    }else{
                        e.Cancel = true;
                    }
                    break;
                case CloseReason.None:
                    break;
                case CloseReason.WindowsShutDown:
                    break;
                case CloseReason.TaskManagerClosing:
                    break;
                case CloseReason.FormOwnerClosing:
                    break;
                case CloseReason.ApplicationExitCall:
                    break;
                default:
                    break;
            }

        }


        #endregion


        #region メソッド定義


        /// <summary>
        /// tubに関する設定
        /// </summary>
        private void SetTubEvent()
        {
            // Hooks the tab change handler and routes key presses on the tab control to the form's
            // key handler.
            FuncCode_tabControl.SelectedIndexChanged += new EventHandler(FuncCode_tabControl_SelectedIndexChanged);
            FuncCode_tabControl.KeyDown += new KeyEventHandler(FuncCodeForm_KeyDown);
        }
        /// <summary>
        /// Tab切り替えイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FuncCode_tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (FuncCode_tabControl.SelectedIndex)
            {
                case 1:

                    break;
                case 2:

                    break;
                case 3:
                    break;
                case 4:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 親ビューのチェック状態変更
        /// </summary>
        private void ParentControlCheckedChange()
        {
            // Casts the MDI parent to MainForm and, when its name matches, checks both its
            // function-code toolbar button and its menu item.
            MainForm frm = (MainForm)MdiParent;
            if (frm.Name.ToString() == "MainForm")
            {
                frm.FuncCodeInfo_ToolStripButton.Checked = true;
                frm.FuncCodeInfo_ToolStripMenuItem.Checked = true;
            }
        }

        /// <summary>
        /// エラーコードに対応するエラーメッセージの取得
        /// </summary>
        /// <param name="nAmpVerfy_Flg"></param>
        /// <returns></returns>
        public string GetErrorMessage(int nAmpVerfy_Flg)
        {
            string result = "";

            // Maps the inverter error codes to localized messages; any unlisted code yields an
            // empty string, which leaves the row's error cell blank.
            switch (nAmpVerfy_Flg)
            {
                case 4:
                    result = Properties.Resources.WarnMsg_PasswordLocked;
                    break;

                case 17:
                    result = Properties.Resources.WarnMsg_DifferenceVoltageCapacityInverter;
                    break;

                case 29:
                    result = Properties.Resources.WarnMsg_DifferenceFuncAddress;
                    break;

                case 30:
                    result = Properties.Resources.WarnMsg_NotWritable;
                    break;

                case 31:
                    result = Properties.Resources.WarnMsg_RangeOver;
                    break;

                case 32:
                    result = Properties.Resources.WarnMsg_CollisionSameLink;
                    break;
                case 33:
                    result = Properties.Resources.WarnMsg_PasswordProtecting;
                    break;
                case 35:
                    result = Properties.Resources.WarnMsg_User_Cansel;
                    break;
                case 36:
                    result = Properties.Resources.WarnMsg_Communication_Blakout;
                    break;
                case 37:
                    result = Properties.Resources.WarnMsg_TP_CancelCode;
                    break;
                default:
                    break;
            }

            return result;
        }

        /// <summary>
        /// DataGridView display for line amount
        /// 增減した行の数を行う 
        /// </summary>
        private void UpdateDataGridViewRowsCount()
        {
            //機能コード数行表示分追加・削除
            int funcCodeCount = funcCodeCollection.getSizeAllFuncCode();
            // grid_no is set to the index of the last code, so it points at the last row.
            grid_no = funcCodeCount - 1;

            // When the row count already matches the number of codes, the rows are refreshed in
            // place and the group tree is rebuilt. Otherwise the grid is cleared and built again
            // from scratch.
            if (LET_dataGridView.Rows.Count == funcCodeCount)
            {
                // TreeView更新
                 LET_MakeTree_GroupNode();
                // その他更新
                UpdateAllFuncCodeDataGridView("");
            }
            else
            {
                // リセット
                LET_dataGridView.Rows.Clear();
                Init_FuncCodeDataGridView();
            }

        }

        /// <summary>
        /// 全てのファンクションコードをデータグリッドビューの表示に反映
        /// </summary>
        /// <param name="code">対象アドレス</param>
        private void UpdateAllFuncCodeDataGridView(string code)
        {
            // Redrawing of the grid and tree is suspended for the bulk update and resumed at the
            // end.
            API.SuspendUpdate(this.LET_dataGridView);
            API.SuspendUpdate(this.LET_treeView_FuncCode);

            int funcCodeCount = funcCodeCollection.getSizeAllFuncCode();
            // Grid row i is paired with collection entry i, so the grid must have at least as many
            // rows as there are codes.
            for(int loopCnt =0;loopCnt< funcCodeCount;loopCnt++)
            {
                DataGridViewRow row = LET_dataGridView.Rows[loopCnt];
                WrapFuncCode funcCode = funcCodeCollection.getFuncCode(loopCnt);

                // The row whose code equals the argument is left as it is; every other row is
                // rewritten.
                if (funcCode.getCode() != code)
                {
                    // DataGridView更新
                    UpdateFuncCodeDataGridViewRow(row, funcCode);

                    // Resets the change flag and copies the displayed value into column 19 after
                    // each refresh.
                    row.Cells[20].Value = funcCode.getChangeFlg();

                    row.Cells[19].Value = row.Cells[3].Value;
                }
            }
            

            API.ResumeUpdate(this.LET_dataGridView);
            API.ResumeUpdate(this.LET_treeView_FuncCode);
        }
        /// <summary>
        /// ファンクションコードをデータグリッドビューに反映
        /// </summary>
        /// <param name="row">反映先の行</param>
        /// <param name="funcCode">反映するファンクションコード</param>
        private void UpdateFuncCodeDataGridViewRow(DataGridViewRow row, WrapFuncCode funcCode)
        {
            row.Cells[1].Value = funcCode.getCode();
            row.Cells[2].Value = funcCode.getName();

            // Edit type 1 is a drop-down and type 2 is a number or text value; any other type
            // leaves columns 3 and 7 untouched.
            switch (funcCode.getEditTypeFlg())
            {
                //プルダウン
                case 1:
                    DataGridViewComboBoxCell cell1 = row.Cells[3] as DataGridViewComboBoxCell;
                    cell1.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
                    cell1.Items.Clear();

                    // The list is a comma-separated string whose items start with an integer key
                    // before a colon, for example "0: Off,1: On".
                    string[] aryContents = funcCode.getListContents().Split(',');


                    int max = 0;
                    foreach (string contents in aryContents)
                    {
                        Size size = System.Windows.Forms.TextRenderer.MeasureText(contents, LET_dataGridView.Font);
                        // Each item's rendered width plus 30 pixels is measured, and the widest
                        // result becomes the drop-down width.
                        int width = size.Width + 30;
                        if (max < width)
                        {
                            max = width;
                        }
                        cell1.Items.Add(contents);
                    }
                    if (max != 0)
                    {
                        cell1.DropDownWidth = max;
                    }
                    else
                    {
                        cell1.DropDownWidth = COLUMNS_HEADER_WIDTH;
                    }

                    // Selects the item whose key matches the current value. For example, with a
                    // value of 1, "1: On" is shown. A key that does not parse as an integer ends
                    // the search, and an item without a colon throws inside the try and is
                    // skipped.
                    foreach (string contents in aryContents)
                    {
                        try
                        {
                            string key = contents.Substring(0, contents.IndexOf(':'));

                            key = key.Trim();

                            int value;
                            var num = int.TryParse(key, out value);
                            if (num == false)
                            {
                                break;
                            }

                            if (value == int.Parse(funcCode.getValue().ToString()))
                            {
                                row.Cells[3].Value = contents;
                                break;
                            }
                        }
                        catch
                        {

                        }
                    }


                    row.Cells[20].Value = funcCode.getChangeFlg();
                    // The default is stored as plain integer text in column 7.
                    row.Cells[7].Value = int.Parse(funcCode.getDefaltValue().ToString()).ToString();

                    break;
                //数値  or  文字列
                case 2:
                    // Numeric and text codes format both the value and the default through
                    // ToDataGridString.
                    row.Cells[3].Value = ToDataGridString(funcCode.getValue(), funcCode);
                    row.Cells[7].Value = ToDataGridString(funcCode.getDefaltValue(), funcCode);
                    break;
            }


            //詳細
            string[] infoArray = funcCode.getInfomation().Split('\n');
            // Only the first line of the information text is shown in the grid.
            row.Cells[6].Value = infoArray[0];
            //運転中変更不可
            setDataGrid_RunWrite(row.Index, (sbyte)funcCode.getNoChangableWhileDrivingFlg());
            //最小変更単位
            row.Cells[10].Value = funcCode.getStep().ToString();
            //単位
            row.Cells[11].Value = funcCode.getUnit();
            //表示行
            row.Cells[14].Value = funcCode.getDataCopy().ToString();



            //通信キャンセル行
            if (funcCode.getCancelBitArray().ToString() != "0")
            {
                row.Cells[15].Value = "Yes";
            }
            //データフォーマット
            row.Cells[16].Value = funcCode.getDataFormat().ToString();

            //16進表示フラグ
            AddHexFlgToken(row.Index);

            //オンライン時読込専用
            setDataGrid_ReadOnly(row.Index, (sbyte)funcCode.getReadOnlyFlg());

            //書き換えられていたら疑似太字表示
            if (row.Cells[3].Value != null)
            {
                // The changed-value marking is applied only when column 3 holds a value.
                DataGridView_ChangeAsterisk(row.Index, funcCode.getValue(), funcCode.getDefaltValue());
            }

            //この行に何らかのエラーが発生している場合
            if (funcCode.getErrorFlg() == 1)
            {
                // Column 5 shows the message for the row's error code only when the error flag is
                // 1.
                row.Cells[5].Value = GetErrorMessage(funcCode.getErrorCode());
            }

            //ヘックス表示ならフォント色を変更
            DataGridView_FontColorChange_Write(row.Index);
        }
        /// <summary>
        /// 拡張ファンクションコードの作成
        /// </summary>
        /// 
        private int CreateFuncCodeDataGridView()
        {
            API.SuspendUpdate(this.LET_dataGridView);
            API.SuspendUpdate(this.LET_treeView_FuncCode);
            try
            {
                // Column 3 is a CustomColumn whose cell template is switched before each Rows.Add,
                // so each new row gets a combo-box cell (1) or a text cell (0) to match its edit
                // type.
                CustomColumn cell = (CustomColumn)LET_dataGridView.Columns[3];
                var funcCodeCount = funcCodeCollection.getSizeAllFuncCode();
                // Existing rows are cleared first, so this method can rebuild a grid that already
                // holds rows.
                LET_dataGridView.Rows.Clear();


                for (var loopCnt = 0; loopCnt < funcCodeCount; loopCnt++)
                {
                    WrapFuncCode funcCode = funcCodeCollection.getFuncCode(loopCnt);

                    if (funcCode.getEditTypeFlg() == 1)
                    {
                        cell.SetCellTemplate(1);
                    }
                    else
                    {
                        cell.SetCellTemplate(0);
                    }

                    LET_dataGridView.Rows.Add();
                    DataGridViewRow row = LET_dataGridView.Rows[loopCnt];
                    UpdateFuncCodeDataGridViewRow(row, funcCode);

                    //変更フラグ
                    row.Cells[20].Value = funcCode.getChangeFlg();
                    // Column 19 keeps a copy of the initial display value, taken after the row has
                    // been filled.
                    row.Cells[19].Value = row.Cells[3].Value;
                }

                grid_no = funcCodeCount - 1;
            }
            catch (System.Exception)
            {
                // Any exception while building the rows returns code 10 to the caller.
                return(10);
            }
            API.ResumeUpdate(this.LET_dataGridView);
            API.ResumeUpdate(this.LET_treeView_FuncCode);
            return 0;
        }

        /// <summary>
        /// 数値を代入
        /// </summary>
        /// <param name="tc"></param>
        /// <param name="loopCnt"></param>
        /// <param name="setFlg"></param>
        private void LET_DataGridView_SetValue(DataGridViewTextBoxCell tc, int loopCnt, bool setFlg)
        {
            WrapFuncCode funcCode = funcCodeCollection.getFuncCode(loopCnt);

            // In hex display a value that parses as a number is shown as "0x" followed by
            // upper-case hex, for example 255 becomes "0xFF"; "-" or a non-numeric value shows
            // "0x0".
            if(IsHexDisp(funcCode)){
                double valueCheck = 0;
                int value;
                if (funcCode.getValue().ToString() != "-")
                {
                    if (double.TryParse(funcCode.getValue().ToString(), NumberStyles.Any, null, out valueCheck))
                    {
                        value = int.Parse(funcCode.getValue().ToString());
                        tc.Value = "0x" + value.ToString("X");
                    }
                    else
                    {
                        tc.Value = "0x0";
                    }
                }
                else
                {
                    tc.Value = "0x0";
                }


                // setFlg also copies the hex text into column 3 of the code's own row.
                if (setFlg == true)
                {
                    LET_dataGridView.Rows[loopCnt].Cells[3].Value = tc.Value;
                }
            }
            else
            {

                // The high byte of the attribute word sets the number of decimals; for example,
                // 0x0203 gives 2.
                funcCode.setDecimal((byte)(funcCode.getZokusei() >> 8));
				// 0x7FFF is treated as the communication-cancel value. With cancel bit 0x1 and
				// every mask bit set, "999" is shown, and with 0x1 alone nothing is written. With
				// bit 0x4, "OFF" is shown; otherwise the formatted number is shown.
				if (funcCode.getValue() == 0x7FFF)
                {
                    //通信キャンセルコードを使用する場合
                    if ((funcCode.getCancelBitArray() & 0x1) == 0x1)
                    {
                        //通信キャンセル値にFFFFが代入された場合は文字列として"999"を表示する
                        if ((funcCode.getCancelBitArray() & MASK_CANCEL_COMMUNICATION_VALUE) == MASK_CANCEL_COMMUNICATION_VALUE)
                        {
                            LET_dataGridView.Rows[loopCnt].Cells[3].Value = "999";
                        }
                    }
                    else if ((funcCode.getCancelBitArray() & 0x4) == 0x4)
                    {
                        //通信キャンセル値にFFFFが代入された場合は文字列として"OFF"を表示する
                        LET_dataGridView.Rows[loopCnt].Cells[3].Value = "OFF";
                    }
                    else
                    {
                        LET_dataGridView.Rows[loopCnt].Cells[3].Value = ToDispString(funcCode.getValue(), funcCode.getDataFormat());
                    }
                }
                else
                {
                    tc.Value = ToDispString(funcCode.getValue(), funcCode.getDataFormat());
                }
            }

            // The value in tc and the change flag go to row grid_no, which the row-building loop
            // sets to the row currently being filled.
            LET_dataGridView.Rows[grid_no].Cells[19].Value = tc.Value;
            LET_dataGridView.Rows[grid_no].Cells[20].Value = funcCode.getChangeFlg();
        }

        /// <summary>
        /// ファンクションコードの初期値を代入する。
        /// </summary>
        /// <param name="targetRow"></param>
        private void LET_DataGridView_SetDefaultValue(int targetRow)
        {
            WrapFuncCode funcCode = funcCodeCollection.getFuncCode(targetRow);

            // Same formatting rules as LET_DataGridView_SetValue, but applied to the default value
            // in column 7 of the given row.
            if (IsHexDisp(funcCode))
            {
                double valueCheck = 0;
                int value;
                if ((funcCode.getValue().ToString() != "-"))
                {
                    if (double.TryParse(funcCode.getValue().ToString(), NumberStyles.Any, null, out valueCheck))
                    {
                        value = int.Parse(funcCode.getDefaltValue().ToString().ToString());
                        LET_dataGridView.Rows[targetRow].Cells[7].Value = "0x" + value.ToString("X");
                    }
                    else
                    {
                        LET_dataGridView.Rows[targetRow].Cells[7].Value = "0x0";
                    }
                }
                else
                {
                    LET_dataGridView.Rows[targetRow].Cells[7].Value = "0x0";
                }
            }
            else
            {
                // The default value uses the same 0x7FFF communication-cancel rules as the current
                // value.
                if (funcCode.getDefaltValue() == 0x7FFF)
                {
                    //通信キャンセルコードを使用する場合
                    if ((funcCode.getCancelBitArray() & 0x1) == 0x1)
                    {
                        //通信キャンセル値にFFFFが代入された場合は文字列として"999"を表示する
                        if ((funcCode.getCancelBitArray() & MASK_CANCEL_COMMUNICATION_VALUE) == MASK_CANCEL_COMMUNICATION_VALUE)
                        {
                            LET_dataGridView.Rows[targetRow].Cells[7].Value = "999";
                        }
                    }
                    else if ((funcCode.getCancelBitArray() & 0x4) == 0x4)
                    {
                        //通信キャンセル値にFFFFが代入された場合は文字列として"OFF"を表示する
                        LET_dataGridView.Rows[targetRow].Cells[7].Value = "OFF";
                    }
                    else
                    {
                        LET_dataGridView.Rows[targetRow].Cells[7].Value = ToDispString(funcCode.getDefaltValue(), funcCode.getDataFormat());
                    }
                }
                else
                {
                    LET_dataGridView.Rows[targetRow].Cells[7].Value = ToDispString(funcCode.getDefaltValue(), funcCode.getDataFormat());
                }
            }
        }

        private void AddHexFlgToken(int loopCnt)
        {
            string hexFlg;
            WrapFuncCode funcCode = funcCodeCollection.getFuncCode(loopCnt);
            DataGridViewRow row = LET_dataGridView.Rows[loopCnt];

            //ヘックス表示
            if (IsHexDisp(funcCode))
            {
                // Column 17 is a hidden field holding "Yes" for hex-display rows and an empty
                // string otherwise.
                hexFlg = "Yes";
            }
            else
            {
                hexFlg = "";
            }

            //        隠れフィールドにヘックス表示フラグを格納
            row.Cells[17].Value = hexFlg;
            // The minimum and maximum go through the same converter as the value, so they follow
            // the row's display format.
            row.Cells[8].Value = ToDataGridString(funcCode.getMinValue(), funcCode);
            row.Cells[9].Value = ToDataGridString(funcCode.getMaxValue(), funcCode);
        }

        /// <summary>
        /// コンボボックスの中身がない場合にダミーの0を代入
        /// </summary>
        /// <param name="row"></param>
        private void DummyNoComboBoxContents(int row)
        {
            // With no list contents, the default, saved-value and change-flag columns all get "0"
            // so later comparisons find values.
            LET_dataGridView.Rows[row].Cells[7].Value = "0";
            LET_dataGridView.Rows[row].Cells[19].Value = "0";
            LET_dataGridView.Rows[row].Cells[20].Value = "0";
        }

        /// <summary>
        /// ファンクションコードデータグリッドビュー初期化処理
        /// </summary>
        private void Init_FuncCodeDataGridView()
        {
            // Appends rows without clearing; UpdateDataGridViewRowsCount clears the grid before
            // calling this.
            CustomColumn column = (CustomColumn)LET_dataGridView.Columns[3];

            int funcCodeCount = funcCodeCollection.getSizeAllFuncCode();
            for (int loopCnt = 0; loopCnt < funcCodeCount; loopCnt++)
            {
                string[] aryContentsList;
                string[] keyValue;
                WrapFuncCode funcCode = funcCodeCollection.getFuncCode(loopCnt);

                if (funcCode.getEditTypeFlg() == 1)
                {
                    column.SetCellTemplate(1);
                }
                else
                {
                    column.SetCellTemplate(0);
                }

                // When the grid starts empty, the index of the added row equals loopCnt, which is
                // why grid_no and loopCnt are used interchangeably below.
                grid_no = LET_dataGridView.Rows.Add();                  //Dummy Line Cell Init

                LET_dataGridView.Rows[grid_no].Cells[0].Value = "";
                LET_dataGridView.Rows[grid_no].Cells[1].Value = funcCode.getCode();
                LET_dataGridView.Rows[grid_no].Cells[2].Value = funcCode.getName();


                switch (funcCode.getEditTypeFlg())
                {
                    //プルダウン
                    case 1:
                        int max = 0;
                        DataGridViewComboBoxCell cell2 = LET_dataGridView.Rows[grid_no].Cells[3] as DataGridViewComboBoxCell;
                        cell2.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;

                        if (funcCode.getListContents() == "")
                        {
                            DummyNoComboBoxContents(loopCnt);
                        }
                        else
                        {
                            //プルダウンの中身の文字列を","で分解
                            string strContents = funcCode.getListContents();
                            // Only the text before the first '\0' is used, and it is then split on
                            // commas into the drop-down items.
                            aryContentsList = strContents.Split('\0')[0].Split(',');

                            for (int i = 0; i < aryContentsList.Length; i++)
                            {
                                Size size = TextRenderer.MeasureText(aryContentsList[i], LET_dataGridView.Font);
                                if (max < size.Width + COMBO_CHECK_SIZE)
                                {
                                    max = size.Width + 30;
                                }
                                cell2.Items.Add(aryContentsList[i]);
                            }

                            if (max != 0)
                            {
                                cell2.DropDownWidth = max;
                            }
                            else
                            {
                                cell2.DropDownWidth = COLUMNS_HEADER_WIDTH;
                            }

                            //現在値に一致する項目を選択
                            for (int i = 0; i < aryContentsList.Length; i++)
                            {
                                // The key is the text before the colon, trimmed, and then its
                                // first space-separated token; for example, "12 A: Name" gives 12.
                                // Every item must have an integer key for int.Parse to succeed.
                                keyValue = aryContentsList[i].Split(':');
                                keyValue[0] = keyValue[0].Trim();
                                keyValue = keyValue[0].Split(' ');

                                if (int.Parse(keyValue[0]) == int.Parse(funcCode.getValue().ToString()))
                                {
                                    LET_dataGridView.Rows[grid_no].Cells[3].Value = aryContentsList[i];
                                    break;
                                }
                            }

                            // In the drop-down case the saved-value copy, change flag and integer
                            // default are filled only when the list is not empty.
                            LET_dataGridView.Rows[grid_no].Cells[19].Value = LET_dataGridView.Rows[grid_no].Cells[3].Value;
                            LET_dataGridView.Rows[grid_no].Cells[20].Value = funcCode.getChangeFlg();
                            LET_dataGridView.Rows[grid_no].Cells[7].Value = int.Parse(funcCode.getDefaltValue().ToString()).ToString();
                        }

                        break;
                    //数値orテキスト
                    case 2:

                        DataGridViewTextBoxCell cell = LET_dataGridView.Rows[grid_no].Cells[3] as DataGridViewTextBoxCell;
                        // The current value goes through LET_DataGridView_SetValue with setFlg
                        // true, which also writes columns 19 and 20 for this row.
                        LET_DataGridView_SetValue(cell, loopCnt, true);

                        // The default is formatted in hex in the same way as the current value:
                        // "-" or non-numeric text shows "0x0".
                        if (IsHexDisp(funcCode))
                        {
                            double valueCheck = 0;
                            string strvalue;
                            int value;
                            if ((funcCode.getDefaltValue().ToString() != "-"))
                            {
                                if (double.TryParse(funcCode.getDefaltValue().ToString(), NumberStyles.Any, null, out valueCheck))
                                {
                                    value = int.Parse(funcCode.getDefaltValue().ToString());
                                    strvalue = "0x" + value.ToString("X");
                                }
                                else
                                {
                                    strvalue = "0x0";
                                }
                            }
                            else
                            {
                                strvalue = "0x0";
                            }
                            LET_dataGridView.Rows[loopCnt].Cells[7].Value = strvalue;
                        }
                        else
                        {
                            // A default equal to 0x7FFF follows the same communication-cancel
                            // display rules as the current value.
                            if (funcCode.getDefaltValue() == 0x7FFF)
                            {
                                //通信キャンセルコードを使用する場合
                                if ((funcCode.getCancelBitArray() & 0x1) == 0x1)
                                {
                                    //通信キャンセル値にFFFFが代入された場合は文字列として"999"を表示する
                                    if ((funcCode.getCancelBitArray() & MASK_CANCEL_COMMUNICATION_VALUE) == MASK_CANCEL_COMMUNICATION_VALUE)
                                    {
                                        LET_dataGridView.Rows[loopCnt].Cells[7].Value = "999";
                                    }
                                }
                                else if ((funcCode.getCancelBitArray() & 0x4) == 0x4)
                                {
                                    //通信キャンセル値にFFFFが代入された場合は文字列として"OFF"を表示する
                                    LET_dataGridView.Rows[loopCnt].Cells[7].Value = "OFF";
                                }
                                else
                                {
                                    LET_dataGridView.Rows[loopCnt].Cells[7].Value = ToDispString(funcCode.getDefaltValue(), funcCode.getDataFormat());
                                }
                            }
                            else
                            {
                                LET_dataGridView.Rows[grid_no].Cells[7].Value = ToDispString(funcCode.getDefaltValue(), funcCode.getDataFormat());
                            }
                        }

                        break;
                }

                //Info
                string[] tmpValue;
                tmpValue = funcCodeCollection.getFuncCode(loopCnt).getInfomation().Split('\n');
                LET_dataGridView.Rows[grid_no].Cells[6].Value = tmpValue[0];

                //運転中変更可不可
                setDataGrid_RunWrite(grid_no, (sbyte)funcCodeCollection.getFuncCode(loopCnt).getNoChangableWhileDrivingFlg());
                // The minimum step is stored as text.
                LET_dataGridView.Rows[grid_no].Cells[10].Value ="" + funcCode.getStep();

                //単位
                LET_dataGridView.Rows[grid_no].Cells[11].Value = funcCodeCollection.getFuncCode(loopCnt).getUnit();

                //表示行
                LET_dataGridView.Rows[grid_no].Cells[14].Value = funcCodeCollection.getFuncCode(loopCnt).getDataCopy().ToString();
                
                //詳細 16進表示フラグ 
                LET_dataGridView.Rows[loopCnt].Cells[16].Value = funcCode.getDataFormat().ToString();
                // The data format goes into column 16 before the hex flag and limits are written.
                AddHexFlgToken(loopCnt);

                if (funcCodeCollection.getFuncCode(loopCnt).getCancelBitArray() != 0)
                {
                    LET_dataGridView.Rows[grid_no].Cells[15].Value = "Yes";
                }

                setDataGrid_ReadOnly(loopCnt, (sbyte)funcCodeCollection.getFuncCode(loopCnt).getReadOnlyFlg());
                // Every new row starts with 0 in column 18.
                LET_dataGridView.Rows[grid_no].Cells[18].Value = "0"; //BackFlg=0
            }//for
        }

        #region サーチフォーム
        /// <summary>
        /// 検索条件の入力と検索の実行
        /// </summary>
        public void Retrieval_Preparation_FuncCodeForm()
        {
            var childFormRetrieval = new Dialog_Retrieval();

            childFormRetrieval.StartPosition = FormStartPosition.CenterParent;

            childFormRetrieval.TextBoxRetrieval = retrievalStr;

            // retrievalState bits: 0x01 selects AND rather than OR, 0x02 turns on case
            // distinction, and 0x04 turns on full-width/half-width distinction. They are copied
            // into the dialog before it opens.
            if ((retrievalState & 0x01) == 0x01)
            {
                childFormRetrieval.RadioButtonAND = true;
            }
            else
            {
                childFormRetrieval.RadioButtonOR = true;
            }
            if ((retrievalState & 0x02) == 0x02)
            {
                childFormRetrieval.CheckBoxCapital = true;
            }
            else
            {
                childFormRetrieval.CheckBoxCapital = false;
            }
            if ((retrievalState & 0x04) == 0x04)
            {
                childFormRetrieval.CheckBoxType = true;
            }
            else
            {
                childFormRetrieval.CheckBoxType = false;
            }

            //サーチング機能がプッシュされた場合
            if (childFormRetrieval.ShowDialog() == DialogResult.OK)
            {
                // On OK, each option sets its bit or clears it with the matching mask constant, so
                // the choices carry over to the next search.
                retrievalStr = childFormRetrieval.TextBoxRetrieval;
                if (childFormRetrieval.RadioButtonAND)
                {
                    retrievalState |= 0x01;
                }
                else
                {
                    retrievalState &= MASK_OR_SEARCH_RADIO_BUTTON;
                }
                if (childFormRetrieval.CheckBoxCapital)
                {
                    retrievalState |= 0x02;
                }
                else
                {
                    retrievalState &= MASK_BIG_SMALL_NOT_DISTINCTION;
                }
                if (childFormRetrieval.CheckBoxType)
                {
                    retrievalState |= 0x04;
                }
                else
                {
                    retrievalState &= MASK_FULL_HALF_NOT_DISTINCTION;
                }

                // The new search is applied and the view moves to the search results node.
                FilterRetrieval();
                LET_ChangeSelectTree("RetrievalNode");
            }
            // The dialog is disposed whether the search was run or cancelled.
            childFormRetrieval.Dispose();
        }

        #endregion




        #endregion

    }


}
