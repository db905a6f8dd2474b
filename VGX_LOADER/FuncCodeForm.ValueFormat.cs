/*
 * Keeps a function-code grid in step with a WrapFuncCodeCollection, where most methods look up a
 * row's code in funcCodeCollection by its grid row index. Values reach the cells through
 * ToDataGridString. It picks "999" or "OFF" cancel text, hex text, or a decimal layout chosen by
 * the model (the VG7 table or the MEGA table) and the code's data format. Cancel detection needs
 * both a value near CANCEL_VALUE and bits in each code's cancel byte. Other members build the
 * form, clone another window's state in CreateNewWindow, switch the grid into a read-only
 * trace-back mode, resize columns and rows after a font change, and gather per-code errors into
 * ErrorDialog_WriteReadErr dialogs filtered by model and secret level.
 */
namespace VGX_LOADER {
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.IO;
    using System.Runtime.InteropServices;
    using System.Resources;

    using Microsoft.VisualBasic;

    using VGX_LOADER.Class;
    using VGX_Dialog;

	/// <summary>
	/// Description of Form1.
	/// </summary>
	public partial class FuncCodeForm : Form {

        /// <summary>
        /// ファンクションコードの初期化
        /// </summary>
        /// <param name="row"></param>
        private void SetFuncCodeFactryValue_Set(int row)
        {
            // The row index is also the index into funcCodeCollection, so grid rows and function
            // codes must stay in the same order.
            WrapFuncCode data = funcCodeCollection.getFuncCode(row);

            ///////////////////////////////コンボボックス対応////////////////////////////////////
            if (data.getEditTypeFlg() == 1)
            {
                string [] combStr;		//プルダウンメニューのリストの数値を内容別にいれる一時変数
                int kk = 0;
                // An empty list string skips the whole combo branch and leaves cells 3 and 7 as
                // they were, but the colour, change flag and asterisk below are still updated.
                if (data.getListContents() != "")
                {
                    // Only the text before the first NUL character counts, and entries are comma
                    // separated; for example "0: Off,1: On" gives the entries "0: Off" and "1:
                    // On".
                    combStr = data.getListContents().Split(new Char[] { '\0' })[0].Split(new Char[] { ',' });     //順番にプルダウンメニューのリスト内容をcombSTrの中に入れていく
                    for (kk = 0; kk < combStr.Length; kk++)
                    {
                        string[] splitStr = combStr[kk].Split(new Char[] {':'});  //一時的に入るリスト内容の数値と数値の間(は左。はなかったら文字列;:はなかったら文字列)
                        splitStr[0] = splitStr[0].Trim();                                  //すきまを取り除く
                        // An entry's number is the part before any colon, trimmed and then cut at
                        // the first space, so both "1: On" and "1 On" give "1".
                        splitStr = splitStr[0].Split(new Char[] { ' ' });

                        // Both sides are parsed as integers, so every entry must start with a
                        // number and the default must print as a whole number, or int.Parse
                        // throws. With default 1 the loop stops at "1: On" and writes the whole
                        // entry text into the value cell. If no entry matches, cell 3 keeps its
                        // previous text.
                        if (int.Parse(splitStr[0]) == int.Parse(data.getDefaltValue().ToString()))      //combSTrの数値とファンクションコードの数値が一緒になるまでループさせる
                        {
                            LET_dataGridView.Rows[row].Cells[3].Value = combStr[kk];		//存在するみつまれば、LET_dataGridView.RowsのcontentのCellに入れる
                            break;																//ループから出る
                        }
                    }

                    // Column 7 gets the factory value as a plain integer string such as "1", not
                    // the list entry text, even when no entry matched.
                    LET_dataGridView.Rows[row].Cells[7].Value = int.Parse(data.getDefaltValue().ToString()).ToString();      //数値に整理して設定値をデフォルト値に
                }
            }
            ///////////////////////////////コンボボックス対応////////////////////////////////////
            else
            {
                // Non-combo rows go through ToDataGridString, so cancel values show as "999" or
                // "OFF" and hex codes as hex text, and column 7 then receives that same display
                // text.
                LET_dataGridView.Rows[row].Cells[3].Value = ToDataGridString(data.getDefaltValue(), data);
                LET_dataGridView.Rows[row].Cells[7].Value = LET_dataGridView.Rows[row].Cells[3].Value;
            }

            LET_dataGridView.Rows[row].Cells[3].Style.ForeColor = Color.Black;		//入れたセルの背景を変更
            data.setChangeFlg(0);				                                    //コードフラグを0に
            DataGridView_ChangeAsterisk(row, data.getValue(), data.getDefaltValue()); 	//設定値のSelecedとDefault値が違ったら*を表示。一緒なら表示しない。
        }


		/// <summary>
		/// ファンクションコードはデータをアップデート
		/// </summary>
		/// <param name="row"></param>
		/// <param name="setVal"></param>
		private void FuncCodeSetData_UpData(int row, double setVal)
		{
			// The code keeps the new value as the string form produced by double.ToString under
			// the current culture.
			funcCodeCollection.getFuncCode(row).setValue(setVal.ToString());
        }

		/// <summary>
		/// ファンクションコードのReadOnlyを変更
		/// </summary>
		/// <param name="row"></param>
		/// <param name="readOnly"></param>
		private void setDataGrid_ReadOnly (int row, sbyte readOnly)
		{
			// Only 1 makes the row read-only and writes "Yes" in column 13; any other value,
			// negatives included, clears the text and unlocks the row.
			if (readOnly == 1)
			{
				LET_dataGridView[13, row].Value = "Yes";
				LET_dataGridView.Rows[row].ReadOnly = true;
			}
			else
			{
				LET_dataGridView[13, row].Value = "";
				LET_dataGridView.Rows[row].ReadOnly = false;
			}
		}

        /// <summary>
        /// ファンクションコードのRun時書込み変更
        /// </summary>
        /// <param name="row"></param>
        /// <param name="runWrite"></param>
        private void setDataGrid_RunWrite (int row, sbyte runWrite)
        {
            // Column 12 shows the Enable text only for 0; any other flag shows the Disable text.
            LET_dataGridView[12, row].Value = runWrite == 0 ? Properties.Resources.Str_Enable : Properties.Resources.Str_Disable;
        }

        /// <summary>
        /// ファンクションコードは実数を整数に変換して比較
        /// </summary>
        /// <param name="d"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        private bool isEqualDoubleToInteger(double d, int n)
        {
            // Accepts d in the half-open range [n - 0.5, n + 0.5), so halves round up; for n = 5,
            // 4.5 and 5.49 match but 5.5 does not.
            double n_min = n - 0.5;
            double n_max = n + 0.5;

            if ((n_min <= d) && (d < n_max))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 対応する先頭ビットが立っているか、フラグチェック
        /// </summary>
        /// <param name="cancel"></param>
        /// <returns></returns>
        private bool is999CancelFlgUp(byte cancel) {
            // Bit 0 (value 1) of the cancel byte selects the "999" display.
            if ( ( cancel & 1) <= 0 ) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 対応する先頭ビットが立っているか、フラグチェック
        /// </summary>
        /// <param name="cancel"></param>
        /// <returns></returns>
        private bool isOFFCancelFlgUp (byte cancel)
        {
            // Bit 2 (value 4) selects the "OFF" display.
            if ((cancel & 4) <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 対応する先頭ビットが立っているか、フラグチェック
        /// </summary>
        /// <param name="cancel"></param>
        /// <returns></returns>
        private bool isZeroJumpFlgUp(byte cancel)
        {
            // Bit 1 (value 2) marks the zero-jump case.
            if ((cancel & 2) <= 0)
            {
                return false;
            }
            return true;
        }

        private bool is0x7FFFDataFlgUp ( byte cancel ) {
            // Both cancel displays also need the bits in MASK_CANCEL_COMMUNICATION_VALUE; any one
            // shared set bit is enough, since the masked result only has to be above zero.
            if ( ( cancel & MASK_CANCEL_COMMUNICATION_VALUE ) <= 0 ) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// OFFキャンセルチェック
        /// </summary>
        /// <param name="value"></param>
        /// <param name="cancel"></param>
        /// <returns></returns>
        private bool isOFFCancel (double value, byte cancel)
        {
            // All three conditions must hold: the value rounds to CANCEL_VALUE, a mask bit is set,
            // and bit 2 is set.
            if (isEqualDoubleToInteger(value, CANCEL_VALUE) && is0x7FFFDataFlgUp(cancel) && isOFFCancelFlgUp(cancel))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ZEROチェック
        /// </summary>
        /// <param name="value"></param>
        /// <param name="cancel"></param>
        /// <returns></returns>
        private bool isZeroJump(double value, byte cancel)
        {
            // The comparison with zero is exact, so a value such as 0.0001 does not count.
            if ((value == 0) && isZeroJumpFlgUp(cancel) )
            {
                return true;
            }
            return false;
        }

        private bool is999Cancel(double value, byte cancel ) {
            // Same test as isOFFCancel but on bit 0; a byte with bits 0 and 2 and the mask set
            // passes both tests.
            if (isEqualDoubleToInteger(value, CANCEL_VALUE) && is0x7FFFDataFlgUp(cancel) && is999CancelFlgUp(cancel)) {
                return true;
            }
            return false;
        }

        /// <summary>
        /// ファンクションコード属性を変更したときに、値を変更する
        /// 他、キャンセル時の表示文字列の変更を行う
        /// </summary>
        /// <param name="value"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private string ToDataGridString(double value, WrapFuncCode data)
        {
            // When several bits are set, the order decides the text: "999" is checked before
            // "OFF", so a code with both bits shows "999". Values that match neither fall through
            // to hex or decimal text.
            if ( is999Cancel(value, data.getCancelBitArray())) {
                return "999";
            }
            if (isOFFCancel(value, data.getCancelBitArray()))
            {
                return "OFF";
            }
            if (isZeroJump(value, data.getCancelBitArray()))
            {
                // 処理継続 
            }

            // Hex text is used when the code's hex flag is 1, or, on VG7, when its data format is
            // in the hex list; otherwise the format number picks the decimal layout.
            if (IsHexDisp (data)) {
                return Common.ToHex(value);
            }
            return ToDispString (value,  data.getDataFormat() );
        }

        private void flashZokuseiRead(int row)
        {
            // Fills one row's attribute columns from its function code, and changes nothing unless
            // the code's attribute-read flag is nonzero.
            WrapFuncCode readInfo = funcCodeCollection.getFuncCode(row);

            if (readInfo.getZokuseiReadFlg() == 0)
            {
                return;
            }

            // Column 11 gets the unit; read-only (column 13) and run-write (column 12) are then
            // set through the setters above.
            LET_dataGridView[11, row].Value = readInfo.getUnit();

            // リードオンリーの表示
            setDataGrid_ReadOnly (row, (sbyte)readInfo.getReadOnlyFlg());

            // Run時書き込み可否表示
            setDataGrid_RunWrite(row, (sbyte)readInfo.getNoChangableWhileDrivingFlg());

            // Limits go through the same ToDataGridString as values, so a minimum or maximum equal
            // to the cancel value can show as "999" or "OFF", and hex codes show hex limits.
            LET_dataGridView[8, row].Value = ToDataGridString(readInfo.getMinValue(), readInfo);
            LET_dataGridView[9, row].Value = ToDataGridString(readInfo.getMaxValue(), readInfo);
            // Column 16 shows the raw data-format number.
            LET_dataGridView[16, row].Value = readInfo.getDataFormat().ToString();
        }

        /// <summary>
        /// SettingFile情報から、その表示OnOFFの設定をする
        /// </summary>
        private void LET_DataGridView_Columns_DispInit()
        {
            // Bit k of DispListFlg controls column k + 6, for bits 0 to 11 and columns 6 to 17;
            // columns 0 to 5 are left as they are. For example, 5 (binary 101) shows columns 6 and
            // 8 and hides 7 and 9 to 17.
            var isDispFlg = VGX_LOADER.FormSource.FuncCodeForm.SettingFile.DataGridViewSetting.Default.DispListFlg;
            var columns = this.LET_dataGridView.Columns;

            columns[ 6].Visible = ( (isDispFlg & (1 << 0)) == 0 ) ? false : true;
            columns[ 7].Visible = ((isDispFlg & (1 << 1)) == 0) ? false : true;
            columns[ 8].Visible = ((isDispFlg & (1 << 2)) == 0) ? false : true;
            columns[ 9].Visible = ((isDispFlg & (1 << 3)) == 0) ? false : true;
            columns[10].Visible = ((isDispFlg & (1 << 4)) == 0) ? false : true;
            columns[11].Visible = ((isDispFlg & (1 << 5)) == 0) ? false : true;
            columns[12].Visible = ((isDispFlg & (1 << 6)) == 0) ? false : true;
            columns[13].Visible = ((isDispFlg & (1 << 7)) == 0) ? false : true;
            columns[14].Visible = ((isDispFlg & (1 << 8)) == 0) ? false : true;
            columns[15].Visible = ((isDispFlg & (1 << 9)) == 0) ? false : true;
            columns[16].Visible = ((isDispFlg & (1 << 10)) == 0) ? false : true;
            columns[17].Visible = ((isDispFlg & (1 << 11)) == 0) ? false : true;
        }

        private void LET_DataGridView_Print_Init()
        {
            // Stores the boolean print setting in byPrintFlg as 1 or 0.
            this.byPrintFlg = VGX_LOADER.FormSource.FuncCodeForm.SettingFile.DataGridViewSetting.Default.Flg_Print ?
                (byte)1 : (byte)0;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // フリッカー防止のため背景の再描画を行わない
        }

        /// <summary>
        /// ファンクションコード一覧 FontSizeを変更
        /// </summary>
        public void LET_DataGridView_SetFontSize()
        {
            // The dialog opens with the grid's current font; Cancel leaves every font, width and
            // height untouched.
            FontDialog settingFontSetDialog = new FontDialog();
            settingFontSetDialog.Font = this.LET_dataGridView.Font;

            //ダイアログを表示する
            if (settingFontSetDialog.ShowDialog() == DialogResult.Cancel)
            {
                //［キャンセル］ボタンがクリックされたとき、処理を中止する
                settingFontSetDialog.Dispose();
                return;
            }

            //選択されたフォントを表示する
            this.LET_dataGridView.Font = new Font(settingFontSetDialog.Font, settingFontSetDialog.Font.Style);
            // デザイナがセルと見出しに与えたフォントは Mono では置き換わらないため、それぞれに設定する
            this.LET_dataGridView.DefaultCellStyle.Font = this.LET_dataGridView.Font;
            // The grid, its default cell style and its header style all get the same Font object,
            // so the measurements below with LET_dataGridView.Font match what the cells draw.
            this.LET_dataGridView.ColumnHeadersDefaultCellStyle.Font = this.LET_dataGridView.Font;
            settingFontSetDialog.Dispose();//Fontで, 文字数･文字列サイズを求める為, FontDialogのResourceを開放

            //Font変更に合わせて各ColumnのHeaderTextの幅・Rowの高さを調整
            for (int x = 0; x < this.LET_dataGridView.ColumnCount; x++)
            {
                string HeaderText = this.LET_dataGridView.Columns[x].HeaderText;//HeaderTextを取得
                // Each column width becomes its header text width in the new font plus
                // COLUMNS_HEADER_WIDTH, replacing any earlier width even when the cell content is
                // wider than the header.
                Size sizeCheck = TextRenderer.MeasureText(HeaderText, this.LET_dataGridView.Font);//HeaderTextの文字列サイズを取得

                int columns_HeaderWidth = sizeCheck.Width + COLUMNS_HEADER_WIDTH;
                
                this.LET_dataGridView.Columns[x].Width = columns_HeaderWidth;//全カラムの幅を変更
            }

            //ColumnHeadersHeightはColumn[0].HeaderTextの高さから算出
            string HeaderText1 = this.LET_dataGridView.Columns[0].HeaderText;//HeaderTextを取得
            Size sizeCheck1 = TextRenderer.MeasureText(HeaderText1, this.LET_dataGridView.Font);//HeaderTextの文字列サイズを取得

            // The header height, and every row height below, is the measured height of column 0's
            // header text plus 7 pixels.
            this.LET_dataGridView.ColumnHeadersHeight = ( sizeCheck1.Height + 7 );


            //各Rowの設定コンボボックスの内容＆場合分け&高さ変更
            for (int x = 0; x < funcCodeCollection.getSizeAllFuncCode() ; x++)
            {
                //共通処理
                WrapFuncCode data_datagrid = funcCodeCollection.getFuncCode(x);

                // Rows are walked by function-code count, so the grid must have at least as many
                // rows as there are codes.
                this.LET_dataGridView.Rows[x].Height = ( sizeCheck1.Height + 7 );
                
                //コンボボックス対応
                if (data_datagrid.getEditTypeFlg() == 1)
                {
                    // The `as` cast yields null if cell 3 of this row is not a
                    // DataGridViewComboBoxCell.
                    DataGridViewComboBoxCell cb1 = this.LET_dataGridView.Rows[x].Cells[3] as DataGridViewComboBoxCell;

                    if (data_datagrid.getListContents() == "")
                    {
                        // A row with an empty list gets placeholder contents from
                        // DummyNoComboBoxContents instead of a measured drop-down width.
                        DummyNoComboBoxContents(x); //コンボボックスにセット
                    }
                    else
                    {
                        int listMaxDropWidth = 0; //プルダウンリスト内の最大幅を計算・記録
                        // Uses the same NUL and comma splitting as SetFuncCodeFactryValue_Set, so
                        // each measured string is one full list entry.
                        string[] listContents = data_datagrid.getListContents().Split(new Char[] { '\0' })[0].Split(new Char[] { ',' }); //リスト内の要素毎に分割

                        foreach (var i in listContents)
                        {
                            Size sizeCheck = TextRenderer.MeasureText(i, this.LET_dataGridView.Font);//リスト内の要素毎の文字列サイズを取得

                            if ( listMaxDropWidth < ( sizeCheck.Width + COMBO_CHECK_SIZE ))
                            {
                                listMaxDropWidth = sizeCheck.Width + 30;//プルダウンリストの最大幅を更新
                            }
                        }
                        // The drop-down width follows the widest measured entry plus padding; the
                        // column width set above is not changed here.
                        cb1.DropDownWidth = listMaxDropWidth; //プルダウンリストに併せて、コンボボックスの幅を変更
                    }
                }
            }
        }

        /// <summary>
        /// erroなしに戻す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ClearErrorCode(Object sender, EventArgs e)
		{
			//DataGridViewのエラー色ならず０
			funcCodeCollection.clearError();

			// Rows at or past the number of function codes end the loop below, so grid rows beyond
			// the code list are never recoloured.
			int no = funcCodeCollection.getSizeAllFuncCode() ;       //ADの場合、1個設定されるらしい

			foreach (DataGridViewRow row in LET_dataGridView.Rows) {
				if (no <= row.Index) {
					break;
				}
				// The collection's errors are cleared before this loop, so
				// DataGridView_FontColorChange sees the cleared state for each row.
				DataGridView_FontColorChange(row.Index);
			}
		}

        /// <summary>
        /// testrun.csからVG7のモードを入力
        /// </summary>
        public bool SetFuncCodeValue(string formatStr, string value)
        {
            Cursor.Current = Cursors.WaitCursor;//カーソルを砂時計に

            bool isSet = false;

            int i;
            // Searches rows 0 through grid_no inclusive for the one whose column 1 text equals
            // formatStr; a null cell value in that range would throw on ToString.
            for (i = 0; i < grid_no + 1; i++)
            {
                if (formatStr == LET_dataGridView.Rows[i].Cells[1].Value.ToString())
                {
                    string str = LET_dataGridView.Rows[i].Cells[3].GetType().ToString();

                    // The cell's runtime type name chooses the path: a plain text-box cell takes
                    // value as given, and any other cell is cast to
                    // DataGridViewCustomComboBoxCell, which throws for a different type.
                    if (str == "System.Windows.Forms.DataGridViewTextBoxCell")
                    {
                        LET_dataGridView.Rows[i].Cells[3].Value = value;
                        isSet = true;

                        break;

                    }

                    DataGridViewCustomComboBoxCell cb = (DataGridViewCustomComboBoxCell) LET_dataGridView.Rows[i].Cells[3];

                    for (int j = 0; j < cb.Items.Count; j++)
                    {
                        string chCombo = cb.Items[j].ToString();
                        string [] valueStr = chCombo.Split(new Char[] { ' ' });

                        // An item matches when its text before the first space equals value, for
                        // example value "2" against "2 Vector". The loop does not stop at a match,
                        // so the last matching item wins.
                        if (value == valueStr[0])
                        {
                            cb.Value = chCombo;
                            isSet = true;
                        }
                    }

                    // The search ends at the first row with a matching code even if no combo item
                    // matched, in which case isSet stays false.
                    break;
                }

            }
            // After a hit, i still holds the matched row, because both matching paths leave the
            // loop with break.
            if(isSet == true)
            {
                //setValueを記憶しておく
                WrapFuncCode funcCode = funcCodeCollection.getFuncCode(CODE_VG_MODE);
                // The value is written to the code at CODE_VG_MODE rather than the code of row i,
                // while the asterisk and colour calls below use row i.
                funcCode.setValue(value);

                DataGridView_ChangeAsterisk(i, funcCode.getValue(), funcCode.getDefaltValue());		//設定値のSelecedとDefault値が違ったら*を表示。一緒なら表示しない。
                DataGridView_FontColorChange(i);
                // Rebuilds both trees, moves the selection back to the first node, expands
                // everything and refilters, in the same order CreateNewWindow uses.
                LET_MakeTree_GroupNode();
                LET_MakeTree_CommNode();

                LET_treeView_FuncCode.SelectedNode = LET_treeView_FuncCode.Nodes[0]; //Nodeの位置をトップに
                LET_treeView_FuncCode.Focus();

                LET_treeView_FuncCode.ExpandAll();
                FilterAllList();
            }

            Cursor.Current = Cursors.Default;//カーソルを通常のモードに

            return isSet;
        }

        /// <summary>
        /// トレースバックモードの設定
        /// </summary>
        public bool IsTraceBackMode
        {
            set
            {
                // Write-only property; ChangeTraceBackMode sets the same field to true directly.
                this.isTraceBackMode = value;
            }
        }

        /// <summary>
        /// シークレット解除1の状態か確認
        /// </summary>
        /// <returns></returns>
        public bool isDecodeSecretCode1()
        {
            // True only in DECODE_1; DECODE_2 gives false here, even though IsDispSecret treats
            // DECODE_2 as showing more than DECODE_1.
            if (this.stateSecretDecode != SECRET_DECODE_STATE.DECODE_1)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// シークレット解除2の状態か確認
        /// </summary>
        /// <returns></returns>
        public bool isDecodeSecretCode2()
        {
            // Likewise true only in DECODE_2.
            if (this.stateSecretDecode != SECRET_DECODE_STATE.DECODE_2)
            {
                return false;
            }
            return true;
        }

        /////////////////////////////////////////////////////////////////////////////

        private string _fileNameStr     = "File Name : ";
        /// <summary>
        /// Fixed English label texts; of these fields, only the comment label comes from resources.
        /// </summary>
        private string _invModelStr     = "Inverter Model : ";
        private string _invModelCompStr = "  /At the comparison destination : ";
        private string _definitionFileStr= "Definition File : ";
        private string _readDataStr     = "Read Data : ";
        private string _fNoStr          = "FNo.";
        private string _functionCodeNameStr = "Function Code Name";
        private string _setValueStr     = "Set Value";
        private string _factorySettingStr = "Factory Setting";
        private string _sourceStr       = "Source";
        private string _destinationStr  = "Destination";
        private string _commentStr      = Properties.Resources.Str_Comment;
        /// <summary>
        /// Created along with the form and released in the finalizer below.
        /// </summary>
        private AutoTuningInfo autoInfo = new AutoTuningInfo();
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst = 500)]
        private string szFileNameString = "";

        /// <summary>
        /// The collection that row indices refer to; CreateNewWindow replaces it with one built
        /// from another form's collection.
        /// </summary>
        WrapFuncCodeCollection funcCodeCollection = new WrapFuncCodeCollection();

        //initial & constructor
        public FuncCodeForm( SECRET_DECODE_STATE Main_stateSecretDecode )
        {
            //
            // The InitializeComponent() call is required for Windows Forms designer support.
            //

            //////////////////////////////////////////////////////////////////
            //resource　から直接指定する方法
            this.Icon = Properties.Resources.idr_sdp;


            //////////////////////////////////////////////////////////////////
            InitializeComponent();

            // Mono では resx の TreeNode の子ノードが復元されないので、ここで作る
            if (this.RootNode.Nodes.Count == 0)
            {
                // Child nodes are added by key only when the designer left the root node empty:
                // group, factory-change, edited, errors, user sets, communication, comparison and
                // search, in that order.
                this.RootNode.Nodes.Add("GroupNode", "By group");
                this.RootNode.Nodes.Add("ShipmentNode", "Changed from factory value");
                this.RootNode.Nodes.Add("EditNode", "Edited");
                this.RootNode.Nodes.Add("InvErrNode", "Errors");
                TreeNode userNode = this.RootNode.Nodes.Add("UserNode", "User sets");
                for (int i = 1; i <= NORMAL_USER_DEFINITION_NODE; i++)
                {
                    // User-set nodes are keyed "User1" up to "User" plus
                    // NORMAL_USER_DEFINITION_NODE, so with a value of 3 they would be User1 to
                    // User3.
                    userNode.Nodes.Add("User" + i, "User set " + i);
                }
                this.RootNode.Nodes.Add("CommunicationNode", "Communication codes");
                this.RootNode.Nodes.Add("ComparisonNode", "Comparison result");
                this.RootNode.Nodes.Add("RetrievalNode", "Search result");
            }

			this.grid_no = 0;
			this.nWrtFlg = 0;
			// retrievalState starts at 1, while the other counters and flags here start at 0,
			// empty, false or null.
			this.retrievalState = 1;
			this.retrievalStr = "";
			this.nAmpNo = 0;
			this.nKisyu = 0;
			this.nInitSetVal = 0;
			this.nVolt = 0;
			this.nCapa = 0;
			this.byPrintFlg = 0;
            this.bitArrayTargetUserDef = 0;
            this.isDispReadOnly = false;
            this.isDispCommCode = false;
            // The undo store is given COLUMNS_HEADER_WIDTH as its constructor argument.
            this.stUndo = new UndoFuncCodeRowCollection(COLUMNS_HEADER_WIDTH );
            this.latestSelectedCell = null;

			// The caller's secret-decode level decides which codes IsDispSecret lets through.
			this.stateSecretDecode = Main_stateSecretDecode;

            this.DoubleBuffered = true; //ダブルバッファリングによりちらつき軽減

            this.isTraceBackMode = false; //トレースバックモードでは無い

            int nState = 0;
            nState = TouchPanel_Connect_Check(); //簡単設定モードを確認
            // A check result of 0 selects the inverter-target label text; any other result selects
            // the touch-panel text.
            if (nState == 0)
            {
                this.label_INV.Text = Properties.Resources.Str_InvTarget; //インバータ対象
            }
            else
            { //簡単設定モードかタッチパネルを検出したら表示を「タッチパネル対象」に変更
                this.label_INV.Text = Properties.Resources.Str_TPTarget; //タッチパネル対象
            }
        }

        /// <summary>
        /// VG7機種か確認する
        /// </summary>
        /// <returns></returns>
        private bool IsVG7()
        {
            // VG7 means model code VG7_PJ or VG7_HH; every other model uses the MEGA format table.
            return (funcCodeCollection.getModelCode() == (uint)ModeInverter.VG7_PJ ||
                funcCodeCollection.getModelCode() == (uint)ModeInverter.VG7_HH );
        }

        private string ToDispString(double value, ushort format) {
            // The same format number can mean different layouts: format 2 gives one decimal on VG7
            // but goes to the plain ToString path on MEGA.
            if ( IsVG7() ) {
                return ToDispString_VG7( value, format);
            }
            return ToDispString_MEGA( value, format);            
        }

        /// <summary>
        /// トレースバックモードスイッチ
        /// </summary>
        public void ChangeTraceBackMode()
        {
            this.isTraceBackMode = true;

            /* set tabs */
            this.FuncCode_tabControl.TabPages.Clear();
            // After clearing, LET_tabPage is the only tab left.
            this.FuncCode_tabControl.TabPages.Add(this.LET_tabPage);

            foreach (DataGridViewRow row in LET_dataGridView.Rows)
            {
                DataGridViewCell cell = row.Cells[3];

                // Each combo value cell is swapped for a text box holding the stored value. The
                // code's edit type becomes 3, so SetFuncCodeFactryValue_Set and
                // LET_DataGridView_SetFontSize, which look for edit type 1, no longer treat the
                // row as a combo.
                if (cell is DataGridViewCustomComboBoxCell)
                {
                    string value = this.funcCodeCollection.getFuncCode(row.Index).getValue().ToString();

                    // Mono のセル一覧の上書きは挿入になるため、外してから入れる
                    row.Cells.RemoveAt(3);
                    row.Cells.Insert(3, new DataGridViewTextBoxCell());
                    row.Cells[3].Value = value;
                    this.funcCodeCollection.getFuncCode(row.Index).setEditTypeFlg(3); // テキストボックスに
                }
            }


            // The whole grid becomes read-only, so the swapped-in text boxes cannot be edited.
            LET_dataGridView.ReadOnly = true;

            // The existing grid handlers are removed before the trace-back double-click handler is
            // attached.
            RemoveDataGridViewEvent();
            LET_dataGridView.DoubleClick += new EventHandler(LET_dataGridView_TraceBackMode_CellDoubleClick);

            /* button */
            LET_button_Read.Enabled = false;
            // The read, write, factory, setting and init buttons and the inverter combo are all
            // disabled.
            LET_button_Writ.Enabled = false;

            LET_button_Shipment.Enabled = false;
            LET_button_Setting.Enabled = false;
            LET_button_Init.Enabled = false;
            comboBox_INV.Enabled = false;
        }

        private string ToDispString_VG7( double value, ushort format ) {
            string valueStr = "";
            int intValue;

            switch (format)
            {
	            case 2:
	            case 6:
                case 25:
                    // Formats 2, 6 and 25 keep one decimal, for example 12.345 becomes "12.3".
                    valueStr = value.ToString("0.0");
                    break;    //小数点第1位

	            case 3:
	            case 7:
                    valueStr = value.ToString("0.00");
                    break; //小数点第2位

	            case 4:
	            case 8:
                    valueStr = value.ToString("0.000");
                    break; //小数点第3位

	            case 1:
                    // Format 1 uses the default ToString, so any fraction is kept as it is.
                    valueStr = value.ToString();
                    break; //整数値

	            case 12:
                    //4-7
                    if ( System.Math.Abs(value) < 10 ) {
                        valueStr = value.ToString("0.00");
                        break; //10以下は小数点第2位まで表示
                    }
                    else if ( System.Math.Abs(value) < 100 ) {
                        valueStr = value.ToString("0.0");
                        break; //100未満なら小数点第1位まで表示
                    }
                    valueStr = value.ToString("0");
                    break; //整数

	            case 13:
		
                    // The comparison is signed, so every negative value keeps two decimals; 150.26
                    // gives "150.3" and 1234.4 gives "1234".
                    if ( value < 100 ) {
                        valueStr = value.ToString("0.00");
                        break; //100以下は小数点第2位まで表示
                    }
                    else if (value < 1000) {
                        valueStr = value.ToString("0.0");
                        break; //100~1000未満なら小数点第1位まで表示
                    }
                    valueStr = value.ToString("0");
                    break; //整数

	            case 101:
		
                    // Four bands: 3.14159 gives "3.142", 31.4159 gives "31.42", 314.159 gives
                    // "314.2", 3141.59 gives "3142".
                    if ( value < 10 ) {
                        valueStr = value.ToString("0.000");
                        break; //10未満なら小数点第3位まで表示
                    } 
                    else if ( value < 100 ) {
                        valueStr = value.ToString("0.00");
                        break; //10~100未満なら小数点第2位まで表示
                    }
					else if (value < 1000) {
                        valueStr = value.ToString("0.0");
                        break;
                    }

                    valueStr = value.ToString("0");
                    break; //整数

	            case 9:
	            case 14:
	            case 15:
	            case 21:
	            case 26:
	            case 27:
	            case 29:
	            case 32:
	            case 33:
	            case 34:
	            case 125:
	            case 126:
	            case 127:	
                    // Parses the double's default text, so the value must be a whole number within
                    // Int32 range; 255 gives "0xFF", and -1 gives "0xFFFFFFFF".
                    intValue = Int32.Parse(value.ToString());
                
                    valueStr = String.Format("0x{0:X}", intValue);
                    break;

	            case 0: //Others
				default:
                    // Format 0 and every unlisted format round to a whole number, for example 2.6
                    // gives "3".
                    valueStr = value.ToString("0");
                    break;
            }

            return valueStr;
        }

        private bool IsVG7HexDataFormat ( ushort format ) {
            // Lists the same thirteen formats as the hex branch of ToDispString_VG7; IsHexDisp
            // uses this list to send VG7 codes to Common.ToHex.
            switch (format)
            {
                case 9:
                case 14:
                case 15:
                case 21:
                case 26:
                case 27:
                case 29:
                case 32:
                case 33:
                case 34:
                case 125:
                case 126:
                case 127:
                    return true;
            }
            return false;
        }

        private string ToDispString_MEGA(double value, ushort format )
        {
            string valueStr = "";

            // The first group, formats 9 and 25, and any unlisted format all use the default
            // ToString, which keeps whatever fraction the value has.
            switch (format)
            {
                case 1:
                case 2:
                case 10:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 18:
                case 20:
                case 21:
                case 26:
                case 27:
                case 28:
                case 29:
                case 30:
                case 31:
                case 32:
                case 33:
                case 34:
                case 35:
                case 36:
                case 38:
                case 39:
                case 40:
                case 41:
                case 42:
                case 43:
                case 44:
                case 61:
                case 67:
                case 68:
                case 73:
                case 74:
                    //整数値
                    valueStr = value.ToString();
                    break;

                case 3: //小数1桁
                case 4:
                    // Formats 3 and 4 keep one decimal, for example 12.34 gives "12.3".
                    valueStr = value.ToString("0.0");
                    break;

                case 5: //小数2桁
                case 6:
                case 11:
                case 22:
                    valueStr = value.ToString("0.00");
                    break;

                case 7: //小数3桁
                case 8:
                    valueStr = value.ToString("0.000");
                    break;

                case 9: //20150807 エレベータ用データ形式
                case 25:
                    valueStr = value.ToString();
                    break;

                case 12://'小数4-7桁
                    // Same three bands as VG7 format 12, based on the absolute value.
                    if (Math.Abs(value) < 10)
                    {
                        valueStr = value.ToString("0.00");
                        break; //10以下は小数点第2位まで表示
                    }
                    else if (Math.Abs(value) < 100)
                    {
                        valueStr = value.ToString("0.0");
                        break; //100未満なら小数点第1位まで表示
                    }
                    else
                    {
                        valueStr = value.ToString("0");
                        break; //整数
                    }


                case 19: //容量形式
                    // A capacity of 13 or more gives one decimal, and below that two, so the value
                    // 1.5 shows as "1.5" or "1.50".
                    if (funcCodeCollection.getCapacity() >= 13)
                    {
                        valueStr = value.ToString("0.0");
                    }
                    else
                    {
                        valueStr = value.ToString("0.00");
                    }
                    break;

                case 23: //周波数形式(Hz)
                    // A maximum frequency up to 7200 (400 * 18) gives two decimals, and above it
                    // one. The test reads the collection's current setting, so the same value can
                    // display differently after that setting changes.
                    if (funcCodeCollection.getMaxFrequency() <= 400 * 18)
                    {
                        valueStr = value.ToString("0.00");
                    }
                    else
                    {
                        valueStr = value.ToString("0.0");
                    }
                    break;

                case 24: //小数4-7桁2
                    // Signed bands as in VG7 format 13: 56.789 gives "56.79" and 567.89 gives
                    // "567.9".
                    if (value < 100)
                    {
                        valueStr = value.ToString("0.00");
                        break; //100以下は小数点第2位まで表示
                    }
                    else if (value < 1000)
                    {
                        valueStr = value.ToString("0.0");
                        break; //100~1000未満なら小数点第1位まで表示
                    }
                    else {
                        valueStr = value.ToString("0");
                        break; //整数
                    }


                case 37: //時間
                    // With a maximum frequency up to 7200, the three bands split at 100 and 1000.
                    // Above 7200, values under 1000 get one decimal, for example 12.34 gives
                    // "12.3".
                    if (funcCodeCollection.getMaxFrequency() <= 400 * 18)
                    { 
                        if (value < 100)
                        {
                            valueStr = value.ToString("0.00");
                            break; //100未満なら小数点第2位まで表示
                        }
                        else if (value < 1000)
                        {
                            valueStr = value.ToString("0.0");
                            break; //1000未満なら小数点第1位まで表示
                        }
                        else
                        {
                            valueStr = value.ToString("0");
                            break; //1000以上なら整数表示
                        }
                    }
                    else
                    {
                        if (value >= 1000)
                        {
                            valueStr = value.ToString("0");
                            break; //1000以上なら整数表示
                        }
                        else
                        {
                            valueStr = value.ToString("0.0");
                            break; //1000未満なら小数点第1位まで表示
                        }
                    }
                case 45: //0.1%分解能表示
                    // Same four bands as VG7 format 101.
                    if (value < 10)
                    {
                        valueStr = value.ToString("0.000");
                    }
                    else if (value < 100)
                    {
                        valueStr = value.ToString("0.00");
                    }
                    else if (value < 1000)
                    {
                        valueStr = value.ToString("0.0");
                    }
                    else
                    {
                        valueStr = value.ToString("0");
                    }
                    break;

                default:
                    valueStr = value.ToString();
                    break;
            }
            return valueStr;

        }

        /// <summary>
        /// HEX表示か、確認する
        /// フォーム上で表示される際の情報から、判定する
        /// </summary>
        /// <param name="funcCode"></param>
        /// <returns></returns>
        private bool IsHexDisp ( WrapFuncCode funcCode ) {
            // The code's hex flag applies on every model; the format list applies only on VG7.
            return (funcCode.getHexFlg() == 1) || (IsVG7() && IsVG7HexDataFormat(funcCode.getDataFormat()));
        }



		/// <summary>
		/// オートチューニング情報を開放
		/// </summary>
		~FuncCodeForm() {
            // Releases autoInfo when the garbage collector finalizes the form.
            autoInfo.Dispose();
        }

        /// <summary>
        /// ファンクションコードの集合クラスを取得
        /// </summary>
        /// <returns></returns>
        public WrapFuncCodeCollection getFuncCodeCollection() {
            // Returns the field itself; CreateNewWindow reads another form's collection through
            // this method.
            return this.funcCodeCollection;
        }

        public DataGridViewCell GetDataGridCurrentCell()
        {
            // Null when the grid has no current cell; CreateNewWindow checks for that.
            return this.LET_dataGridView.CurrentCell;
        }
        
		/// <summary>
		/// 新規作成
		/// </summary>
		/// <returns>正常数</returns>
		public int CreateNewWindow(FuncCodeForm copy) {

            // The secret level and the collection are taken from the source form before any of the
            // setup calls below run.
            this.stateSecretDecode = copy.stateSecretDecode;
            this.funcCodeCollection = new WrapFuncCodeCollection( copy.getFuncCodeCollection() );

            /* UIの表示設定 */

            //-----"ユーザー定義を書き込み制限"の文字色とチェック欄---//
            Init_LET_TreeView_UserNode();

            /* event handler */
            SetDataGridViewEvent();
            SetTubEvent();

            // Sets the title from FormTitle. In the steps that follow, grid columns are built
            // before user names, file labels and trees, and trees before FilterAllInvisible and
            // FilterAllList.
            this.Text = FormTitle; //自分同様にタイトル名をセット

            /* comboBox */
            UpdateTargetInverterList();

			/* predefinse */
			CreateFuncCodeDataGridView(); //ファンクションコードの表示列を構成する。

			Set_UserDefineName();         //ユーザー定義の名前をセット。

			this.FIT_Label_NowFileData = funcCodeCollection.getFilePath(); //FuncCodeForm.FIT_label_NowFileDataにファイル名が入る

			/* かつ保存用にもとっておく*/
			FIT_Label_SaveFileData = funcCodeCollection.getFilePath();//FuncCodeForm.FIT_label_NowFileDataにそのままフルパスを入れる

			/* 保存用は場所を空けるために折り返しを入れる。*/
			if (this.FIT_label_NowFileData.Width > this.FIT_groupBox_Property.Width && FIT_Label_SaveFileData.Length >= 50) {
		    	//25文字ごとに折り返す。前半を切り取り、(折り返し＋)後半、と代入するのを2回繰り返す
    			//切り取る両端の文字の連続性は考えていない
                FIT_Label_SaveFileData = FIT_Label_SaveFileData.Substring(0, 25) + Environment.NewLine +
                FIT_Label_SaveFileData.Substring(25, 25) + Environment.NewLine +
                FIT_Label_SaveFileData.Substring(50);
        	}

	        //ファイルのコメントをUIに反映
    	    this.FIT_richTextBox_Comment.Text = funcCodeCollection.getComment();

        	/* for the MainTanceUI */
			LET_DataGridView_Columns_DispInit(); //表示する列を初期化　VG7用

			LET_DataGridView_Print_Init(); //印刷するかを初期化（印刷中央寄せする、設定項目の拡大印刷する）

			LET_MakeTree_GroupNode();

			LET_MakeTree_CommNode();

			LET_treeView_FuncCode.SelectedNode = this.LET_treeView_FuncCode.Nodes[0]; //Nodeの位置をトップに
			LET_treeView_FuncCode.Focus();    // No1:ワード設定にフォーカスをあわせる

			FilterAllInvisible();		 //ファンクションコードの表示/非表示を更新

			LET_treeView_FuncCode.ExpandAll();		 //全Nodeを展開

			FilterAllList();


            Init_LET_TreeView();

			/* グリッドをつついた時の諸々のイベントをつけた後、コンボリストを選択した時の反応をつける*/
				this.comboBox_INV.SelectedValueChanged += new System.EventHandler(comboBox_INV_SelectedValueChanged);

			// The inverter combo's change handler is attached only after all the setup above, just
			// before the header text is refreshed.
			LET_Init_DataGridView_Header();				//***ファンクションコードの表示 ＊TreeViewのsender内メインブロックから→Defaultの値にヘッダテキスト更新

			///option
			/*タッチプレート内蔵がONの時はINV設定コンボボックスを選択できないようにする。*/
			int nState = TouchPanel_Connect_Check(); //簡単設定モードを確認
			// Only a result of exactly 1 disables the init button here, whereas the constructor
			// treats any nonzero result as touch panel.
			if (nState == 1)
			{
				this.LET_button_Init.Enabled = false;
			}

            // Selects column 0 of the row that was current in the source form, so this grid needs
            // at least that many rows.
            DataGridViewCell cell = copy.GetDataGridCurrentCell();

            if ( cell != null ) {
                this.LET_dataGridView.CurrentCell = this.LET_dataGridView[0, cell.RowIndex];
            }
            
			// Returns 0 on every path through this method.
			return 0;//正常数を返す
        }
        
        /// <summary>
        /// This Function is about Secret Encode Decode.
        /// In Normal Mode, only secret 0 can be displayed.
        /// In Decode mode 1, secret 0 and secret 1 can be displayed,
        /// In Decode mode 2, all of secret 0, 1, 2 can be displayed.
        /// </summary>
        /// <param name="Secret">read Secret code (0, 1, 2)</param>
        /// <returns>display Enable : true / display Disable : false </returns>
        private bool IsDispSecret(short secret)
        {
            // A secret of -1 passes in DECODE_1 but not in NO. A state outside the three cases
            // throws ArgumentException rather than hiding the code.
            switch (this.stateSecretDecode) {
                case SECRET_DECODE_STATE.NO:
                    return (secret == 0);
                case SECRET_DECODE_STATE.DECODE_1:
                    return (secret <= 1);
                case SECRET_DECODE_STATE.DECODE_2:
                    return true;
                default:
                    throw new ArgumentException();
            }
        }

		/// <summary>
		/// ファイルの読込失敗を知らせる。エラーの状況に応じてＶＧのファンクションコードリスト、アナログのリスト、修正の有無、
		/// </summary>
		/// <param name="mode"></param>
		private void dispFileReadError(bool mode)
		{

            // Model number 2 keeps only VG5 codes, 0 drops them, and any other number keeps every
            // code; both lists below use the same filter.
            int modelNo = (int)funcCodeCollection.getVGModel(CODE_VG_MODE);

            //エラー内容を表示する際の
            var form_ErrorDialog_WriteReadErr = new ErrorDialog_WriteReadErr(Properties.Resources.Str_ErrorFileRead);

            foreach (WrapFuncCode data in funcCodeCollection.getFuncCodes()) {
                if ( modelNo == 2 && !isVG5Node(data.getCode()) ) continue;
                if ( modelNo == 0 && isVG5Node(data.getCode()) ) continue;
                // A code is listed only when its error flag is nonzero and its secret level is
                // visible in the current decode state.
                if (data.getErrorFlg()!= 0){
                    if (IsDispSecret(data.getSecret()))  {
                        form_ErrorDialog_WriteReadErr.setFileReadErr(data.getCode(), data.getName(), data.getErrorCode());
                    }
                }
                
            }

            // With mode true, codes from getOriginNoExistFuncCode are checked by the same rules
            // and added to the same dialog.
            if (mode) {
                foreach (WrapFuncCode data in funcCodeCollection.getOriginNoExistFuncCode()) {
                    if (modelNo == 2 && !isVG5Node(data.getCode())) continue;
                    if (modelNo == 0 && isVG5Node(data.getCode())) continue;

                    if (data.getErrorFlg()!=0)
                    {
                        if (IsDispSecret(data.getSecret()))  {
                            form_ErrorDialog_WriteReadErr.setFileReadErr(data.getCode(), data.getName(), data.getErrorCode());
                        }
                    }
                }

            }
            // The dialog is shown only when at least one error was added, and it is disposed in
            // both cases.
            if (form_ErrorDialog_WriteReadErr.WriteReadErr_count() > 0)
            {
                form_ErrorDialog_WriteReadErr.ShowDialog();
                form_ErrorDialog_WriteReadErr.Dispose();
            }
            else
            {
                //表示させないので終了
                form_ErrorDialog_WriteReadErr.Dispose();
            }
        }

        /// <summary>
        /// エラー内容をformを表示させて読み込ませることでリクエスト
        /// </summary>
        private void dispErrorCreateList()
        {
            //エラー内容を表示する際の
            var form_ErrorDialog_WriteReadErr = new ErrorDialog_WriteReadErr(Properties.Resources.DialogTitle_DefineFileError);


            foreach (WrapFuncCode data in funcCodeCollection.getFuncCodes()) {
				// Only a flag of exactly 1 counts here, unlike dispFileReadError, which takes any
				// nonzero flag. Each reported flag is reset to 0, so a second call does not report
				// it again.
				if (data.getErrorFlg() == 1) {
                    form_ErrorDialog_WriteReadErr.PushReadDefineFileError(data.getCode(), data.getName(), string.Format(Properties.Resources.WarnMsg_ListCreateError, data.getCode()));
					data.setErrorFlg(0);
				}
			}

            // With no errors the dialog is disposed without being shown; otherwise the warning box
            // comes first, then the error list.
            if (!form_ErrorDialog_WriteReadErr.IsErrorExist())
            {
                form_ErrorDialog_WriteReadErr.Dispose();
                return;
            }
            Common.dispWarning(Properties.Resources.WarnMsg_InvalidDefineFile_InvalidFuncCode);
            form_ErrorDialog_WriteReadErr.ShowDialog();
            form_ErrorDialog_WriteReadErr.Dispose();
        }

    } //Form1クラスの終わり

} //VGxに所属してるルートの終わり
