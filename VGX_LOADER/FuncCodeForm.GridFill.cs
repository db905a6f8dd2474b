/*
 * Fills and refreshes the parameter grid from WrapFuncCode entries, and saves the collection to
 * disk. Change_FuncCodeDataGridView adds one fully populated row per parameter. It picks a
 * combo-box or text cell for column 3 by the entry's edit type, then fills the value, default,
 * limit, unit and flag columns. FIT_UpLoad_DataGridView later rewrites only the value, default,
 * unit and colour of rows that already exist, treating grid row wk as collection entry wk.
 * FIT_Change_VoltCapa_Set_DataGridView reloads the definition for a new voltage and capacity and
 * then calls that refresh, while both save paths copy the edited comment and user set names into
 * funcCodeCollection before calling writeToFile.
 */
namespace VGX_LOADER
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Runtime.Versioning;
    using System.Windows.Forms;
    using AxGRPVGLDRLib;
    using VGX_LOADER.Class;
    using VGX_LOADER.FormSource.MainForm;
    using VGX_LOADER.FormSource.MainForm.SettingFile;
    using VGX_LOADER.Properties;

    public partial class FuncCodeForm : Form
    {
        /// <summary>
        /// Appends one grid row for tmpstParaMem: i is the new row's index and loopCnt is the
        /// entry's position in funcCodeCollection. Column 3's cell template is switched before
        /// Rows.Add because a new row takes its cells from the column templates, so edit type 1
        /// yields a combo-box cell and any other type a text cell; the casts in the switch below
        /// rely on this order.
        /// </summary>
        private void Change_FuncCodeDataGridView(ref WrapFuncCode tmpstParaMem, int loopCnt)
        {
            // Comboカラムへ選択肢をセット
            CustomColumn comboCompCol = (CustomColumn)this.LET_dataGridView.Columns[3];

            // create Column check
            if (tmpstParaMem.getEditTypeFlg() == 1)
            {
                // When EDT is combobox
                comboCompCol.SetCellTemplate(1);
            }
            else
            {
                // When EDT is textbox
                comboCompCol.SetCellTemplate(0);
            }

            // Adding Datagrid Row
            int i = this.LET_dataGridView.Rows.Add();
            // Column 0 starts empty for every new row.
            this.LET_dataGridView.Rows[i].Cells[0].Value = string.Empty;

            // CSV:caption
            this.LET_dataGridView.Rows[i].Cells[1].Value = tmpstParaMem.getCode();

            // CSV:caption
            this.LET_dataGridView.Rows[i].Cells[2].Value = tmpstParaMem.getName();

            // Only edit types 1 (combo) and 2 (text) fill the value and default columns; any other
            // type leaves them unset but still gets every column filled after the switch.
            switch (tmpstParaMem.getEditTypeFlg())
            {
                case 1:

                    // コンボボックスで初期化されているか確認
                    int maxComboWidth = 0;
                    // The as-cast gives a combo cell only because the template was set to combo
                    // before the row was added.
                    DataGridViewComboBoxCell cellItem = this.LET_dataGridView.Rows[i].Cells[3] as DataGridViewComboBoxCell;
                    cellItem.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;

                    {
                        // With no list text the row gets placeholder content from
                        // DummyNoComboBoxContents, and the value, copy and default columns are not
                        // filled here.
                        if (tmpstParaMem.getListContents() == string.Empty)
                        {
                            // combobox contents Is not set
                            this.DummyNoComboBoxContents(i);
                        }
                        else
                        {
                            // The list text is cut at the first NUL character and then split on
                            // commas, so "0: Off,1: On" followed by a NUL and more text yields
                            // just the items "0: Off" and "1: On".
                            string buf = tmpstParaMem.getListContents();
                            string[] sepData = buf.Split(new char[] { '\0' });
                            sepData = sepData[0].Split(new char[] { ',' });

                            for (int j = 0; j < sepData.Length; j++)
                            {
                                // when empty
                                if (sepData[j] == string.Empty)
                                {
                                    // An empty entry ends the list, so with a trailing comma or
                                    // with "a,,b" only the items before the empty entry are added.
                                    break;
                                }

                                // get width of item
                                Size newSize = TextRenderer.MeasureText(sepData[j], this.LET_dataGridView.Font);
                                if (maxComboWidth < newSize.Width + COMBO_CHECK_SIZE)
                                {
                                    // COMBO_CHECK_SIZE = width of combobox button
                                    // ex. width of item "220V (200V type ,3.7kw)"
                                    //   175 -> Original
                                    //   205 -> set MaxWidth + Margin(30)
                                    maxComboWidth = newSize.Width + 30;
                                }

                                cellItem.Items.Add(sepData[j]);
                            }

                            // maxComboWidth stays 0 only when no item was measured, that is when
                            // the first entry was empty, and then the fixed fallback width is
                            // used.
                            if (maxComboWidth != 0)
                            {
                                cellItem.DropDownWidth = maxComboWidth;
                            }
                            else
                            {
                                cellItem.DropDownWidth = COLUMNS_HEADER_WIDTH;
                            }

                            // The second pass selects the item whose leading integer equals the
                            // current value. "1: On" and "1 On" both yield 1, because the text
                            // before any colon is trimmed and cut at the first space. Entries that
                            // do not start with an integer, empty ones included, are skipped. The
                            // first match wins, and if nothing matches, column 3 stays unset.
                            for (int j = 0; j < sepData.Length; j++)
                            {
                                int itemNumber = 0;
                                string[] data2 = sepData[j].Split(new char[] { ':' });

                                // 左右の空白を除去
                                data2[0] = data2[0].Trim();

                                // 最初の数値のみを取得
                                data2 = data2[0].Split(new char[] { ' ' });

                                // 数値チェック
                                if (int.TryParse(data2[0], out itemNumber))
                                {
                                    // 数値取得成功
                                    if (itemNumber == int.Parse(tmpstParaMem.getValue().ToString()))
                                    {
                                        this.LET_dataGridView.Rows[i].Cells[3].Value = sepData[j];
                                        break;
                                    }
                                }
                            }

                            // 未使用数値取得
                            this.LET_dataGridView.Rows[i].Cells[19].Value = this.LET_dataGridView.Rows[i].Cells[3].Value;

                            // DEFパラメータを表示
                            this.LET_dataGridView.Rows[i].Cells[7].Value = int.Parse(tmpstParaMem.getDefaltValue().ToString()).ToString();
                        }

                        break;
                    }

                // Text cells show the current value either as hex or through ToDispString, then
                // keep a copy in column 19 and fill the default in column 7.
                case 2:

                    // Textとして初期化されているか確認
                    DataGridViewTextBoxCell inputCell = this.LET_dataGridView.Rows[i].Cells[3] as DataGridViewTextBoxCell;

                    // SET現在値My
                    if (this.IsHexDisp(tmpstParaMem) == true)
                    {
                        // On the hex path a value of "-" or any non-numeric text is shown as
                        // "0x0", and a numeric value such as 255 becomes "0xFF".
                        if (tmpstParaMem.getValue().ToString() != "-")
                        {
                            double dummy;
                            if (double.TryParse(tmpstParaMem.getValue().ToString(), NumberStyles.Any, null, out dummy) == true)
                            {
                                int temp2 = int.Parse(tmpstParaMem.getValue().ToString().ToString());
                                inputCell.Value = "0x" + temp2.ToString("X");
                            }
                            else
                            {
                                inputCell.Value = "0x0";
                            }
                        }
                        else
                        {
                            inputCell.Value = "0x0";
                        }
                    }
                    else
                    {
                        // Bits 8 to 15 of getZokusei are stored through setDecimal before the
                        // value is formatted; for example, a getZokusei of 0x0203 passes 2.
                        tmpstParaMem.setDecimal((byte)(tmpstParaMem.getZokusei() >> 8));
                        // When the value is 32767, the cancel bits choose the text. With bits 0
                        // and 7 set (0x81) it is "999"; with bit 0 alone, column 3 is not written;
                        // with bit 2 and no bit 0 (0x04) it is "OFF". Any other pattern formats
                        // the number with ToDispString.
                        if (tmpstParaMem.getValue() == 32767)
                        {
                            if ((tmpstParaMem.getCancelBitArray() & 1) == 1)
                            {
                                if ((tmpstParaMem.getCancelBitArray() & 0x80) == 0x80)
                                {
                                    this.LET_dataGridView.Rows[i].Cells[3].Value = "999";
                                }
                            }
                            else if ((tmpstParaMem.getCancelBitArray() & 4) == 4)
                            {
                                this.LET_dataGridView.Rows[i].Cells[3].Value = "OFF";
                            }
                            else
                            {
                                this.LET_dataGridView.Rows[loopCnt].Cells[3].Value = this.ToDispString(tmpstParaMem.getValue(), tmpstParaMem.getDataFormat());
                            }
                        }
                        else
                        {
                            inputCell.Value = this.ToDispString(tmpstParaMem.getValue(), tmpstParaMem.getDataFormat());
                        }
                    }

                    /// 2007/02/20 アスタリスク付き表示 ここから
                    this.LET_dataGridView.Rows[i].Cells[19].Value = inputCell.Value;
                    /// 2007/02/20 アスタリスク付き表示 ここまで

                    // SET DEF Value
                    if (this.IsHexDisp(tmpstParaMem) == true)
                    {
                        // The default in column 7 follows the same rules as the current value. On
                        // the hex path, "-" or non-numeric text falls back to "0x0"; otherwise
                        // come the 32767 cancel-bit cases, and otherwise ToDispString.
                        string defaultValString = string.Empty;

                        if (tmpstParaMem.getDefaltValue().ToString() != "-")
                        {
                            double dummy;
                            if (double.TryParse(tmpstParaMem.getDefaltValue().ToString(), NumberStyles.Any, null, out dummy) == true)
                            {
                                int temp2 = int.Parse(tmpstParaMem.getDefaltValue().ToString().ToString());
                                defaultValString = "0x" + temp2.ToString("X");
                            }
                            else
                            {
                                defaultValString = "0x0";
                            }
                        }
                        else
                        {
                            defaultValString = "0x0";
                        }

                        this.LET_dataGridView.Rows[loopCnt].Cells[7].Value = defaultValString;
                    }
                    else if (tmpstParaMem.getDefaltValue() == 32767)
                    {
                        if ((tmpstParaMem.getCancelBitArray() & 1) == 1)
                        {
                            if ((tmpstParaMem.getCancelBitArray() & 0x80) == 0x80)
                            {
                                this.LET_dataGridView.Rows[loopCnt].Cells[7].Value = "999";
                            }
                        }
                        else if ((tmpstParaMem.getCancelBitArray() & 4) == 4)
                        {
                            this.LET_dataGridView.Rows[loopCnt].Cells[7].Value = "OFF";
                        }
                        else
                        {
                            this.LET_dataGridView.Rows[loopCnt].Cells[7].Value = this.ToDispString(tmpstParaMem.getDefaltValue(), tmpstParaMem.getDataFormat());
                        }
                    }
                    else
                    {
                        string defIvtVal = this.ToDispString(tmpstParaMem.getDefaltValue(), tmpstParaMem.getDataFormat());
                        this.LET_dataGridView.Rows[loopCnt].Cells[7].Value = defIvtVal;
                    }

                    break;
            }

            // CSV:remark
            {
                // Column 6 shows only the text before the first newline of the information string;
                // a string without a newline is shown whole.
                string[] res = tmpstParaMem.getInfomation().Split(new char[] { '\n' });
                this.LET_dataGridView.Rows[i].Cells[6].Value = res[0];
            }

            // 2007/06/06：動作中書込み可能属性編集
            this.setDataGrid_RunWrite(i, (sbyte)tmpstParaMem.getNoChangableWhileDrivingFlg());

            // The step 9
            this.LET_dataGridView.Rows[i].Cells[10].Value = tmpstParaMem.getStep().ToString();

            // The unit 10
            this.LET_dataGridView.Rows[i].Cells[11].Value = tmpstParaMem.getUnit();

            // EXP:DataCopy
            this.LET_dataGridView.Rows[i].Cells[14].Value = tmpstParaMem.getDataCopy().ToString();

            // キャンセルビット ("Yes"で表示)
            if (tmpstParaMem.getCancelBitArray().ToString() != "0")
            {
                // Any nonzero cancel-bit value marks the row "Yes", and zero leaves that cell
                // empty.
                this.LET_dataGridView.Rows[i].Cells[COMBO_CHECK_SIZE].Value = "Yes";
            }

            // Column 16 keeps the data format as text, next to the hex marker in column 17.
            this.LET_dataGridView.Rows[i].Cells[16].Value = tmpstParaMem.getDataFormat().ToString();

            // 2007-12-28 アスタリスク付きfor 16進機能コードの表示
            this.LET_dataGridView.Rows[i].Cells[17].Value = this.IsHexDisp(tmpstParaMem) ? "Yes" : string.Empty;

            // Get MIN Value
            this.LET_dataGridView.Rows[i].Cells[8].Value = this.ToDataGridString(tmpstParaMem.getMinValue(), tmpstParaMem);

            // Get MAX Value
            this.LET_dataGridView.Rows[i].Cells[9].Value = this.ToDataGridString(tmpstParaMem.getMaxValue(), tmpstParaMem);

            // ROの機能コードを参照不可に変更されているの有無
            var tmpWrap = this.funcCodeCollection.getFuncCode(loopCnt);
            // The read-only flag is read from funcCodeCollection at position loopCnt and cast to
            // sbyte.
            this.setDataGrid_ReadOnly(i, (sbyte)tmpWrap.getReadOnlyFlg());

            // CSV:VAWEbak
            this.LET_dataGridView.Rows[i].Cells[18].Value = "0";

            // CSV:WRITEbak
            this.LET_dataGridView.Rows[i].Cells[4].Value = 0;

            // CSV:PASWEbak
            this.LET_dataGridView.Rows[i].Cells[20].Value = 0;

            // DataGridviewの文字色変更
            this.DataGridView_ChangeAsterisk(i, tmpstParaMem.getValue(), tmpstParaMem.getDefaltValue());
            // The asterisk marking and the font colour update run last, once every value and flag
            // column of the row has been filled.
            this.DataGridView_FontColorChange(i);
        }

        /// <summary>
        /// Reloads the parameter definition using the model, initial setting, inverter capacity,
        /// voltage and capacity held in the N* properties, then refreshes the existing rows in
        /// place.
        /// </summary>
        private void FIT_Change_VoltCapa_Set_DataGridView()
        {
            this.szFileNameString = this.FileNamePath;

            // The collection's file path is saved here and restored after changeDefineFile, so any
            // path changeDefineFile leaves behind does not replace the one later saves use.
            string savePath = this.funcCodeCollection.getFilePath();

            int ret = this.funcCodeCollection.changeDefineFile(
                this.FileNamePath,
                this.nKisyu,
                this.nInitSetVal,
                this.nINVCapa,
                this.nVolt,
                this.nCapa);
            // A nonzero result only raises a warning; the grid is refreshed either way.
            if (ret != 0)
            {
                Common.dispWarning(VGX_LOADER.Properties.Resources.WarnMsg_FailureVoltageCapacityChanged);
            }

            this.funcCodeCollection.setFilePath(savePath);

            // ファンクションデータの即時展開
            this.FIT_UpLoad_DataGridView();

            // ファンクションデータ表示
            this.LET_dataGridView.ResumeLayout();
        }

        /// <summary>
        /// Rewrites the value-related columns of rows that Change_FuncCodeDataGridView already
        /// created, so grid row wk must hold collection entry wk. grid_no is an inclusive last
        /// index: a grid_no of 9 visits rows 0 to 9.
        /// </summary>
        private void FIT_UpLoad_DataGridView()
        {
            string dataStr = string.Empty;
            string[] parts;
            int loopCnt = 0;

            for (int wk = 0; wk < this.grid_no + 1; wk++)
            {
                WrapFuncCode tmpstParaMem = this.funcCodeCollection.getFuncCode(wk);

                // input data
                switch (tmpstParaMem.getEditTypeFlg())
                {
                    case 1:

                        // コンボボックスとして初期化されているか確認
                        DataGridViewComboBoxCell cellItem = this.LET_dataGridView.Rows[wk].Cells[3] as DataGridViewComboBoxCell;

                        // loopCnt is reused here as the index of the item being checked in the
                        // combo list.
                        loopCnt = 0;
                        // A combo without items is left untouched, and one whose first item is
                        // empty gets the value "0".
                        if (cellItem.Items.Count <= 0)
                        {
                            break;
                        }

                        if (cellItem.Items[0].ToString() == string.Empty)
                        {
                            this.LET_dataGridView.Rows[wk].Cells[3].Value = "0";
                            break;
                        }

                        // Items are scanned in order, and the first whose leading integer equals
                        // the current value is selected; for example, "3: Auto" is selected for a
                        // value of 3. If none matches, column 3 keeps its previous value.
                        while (loopCnt < cellItem.Items.Count)
                        {
                            dataStr = cellItem.Items[loopCnt].ToString();
                            parts = dataStr.Split(new char[] { ':' }); // データを区切り文字で分割
                            parts[0] = parts[0].Trim();

                            // 空白で区切ってあったら先頭の単語のみを認識する
                            parts = parts[0].Split(new char[] { ' ' }); // 区切り文字で分割

                            // 値が一致しているか比較して一致している項目をセット
                            if (int.TryParse(parts[0], out int itemNum) && itemNum == int.Parse(tmpstParaMem.getValue().ToString()))
                            {
                                this.LET_dataGridView.Rows[wk].Cells[3].Value = dataStr;
                                break;
                            }

                            loopCnt++;
                        }

                        /// 2007/02/20 アスタリスク付き表示 ここから
                        this.LET_dataGridView.Rows[wk].Cells[19].Value = this.LET_dataGridView.Rows[wk].Cells[3].Value;
                        // The copy in column 19 follows every combo update, but the asterisk is
                        // only redrawn when column 3 holds a value.
                        if (this.LET_dataGridView.Rows[wk].Cells[3].Value != null)
                        {
                            parts = this.LET_dataGridView.Rows[wk].Cells[19].Value.ToString().Split(new char[] { ':' }); // データを区切り文字で分割
                            parts[0] = parts[0].Trim();

                            // 空白で区切ってあったら先頭の単語のみを認識する
                            parts = parts[0].Split(new char[] { ' ' }); // 区切り文字で分割
                            this.DataGridView_ChangeAsterisk(wk, tmpstParaMem.getValue(), tmpstParaMem.getDefaltValue());
                        }

                        /// 2007/02/20 アスタリスク付き表示 ここまで
                        break;

                    case 2:

                        // SET現在値
                        if (this.IsHexDisp(tmpstParaMem) == true)
                        {
                            // The hex path writes the current value as uppercase hex with a 0x
                            // prefix, so 26 becomes "0x1A"; the value's text must be a plain
                            // integer here.
                            int imeData = int.Parse(tmpstParaMem.getValue().ToString().ToString());
                            this.LET_dataGridView.Rows[wk].Cells[3].Value = "0x" + imeData.ToString("X");
                        }
                        else
                        {
                            // Same rules as in Change_FuncCodeDataGridView: the decimal setting
                            // comes from the high byte of getZokusei, then the 32767 cancel-bit
                            // cases apply, and otherwise ToDispString.
                            tmpstParaMem.setDecimal((byte)(tmpstParaMem.getZokusei() >> 8));
                            if (tmpstParaMem.getValue() == 32767)
                            {
                                if ((tmpstParaMem.getCancelBitArray() & 1) == 1)
                                {
                                    if ((tmpstParaMem.getCancelBitArray() & 0x80) == 0x80)
                                    {
                                        this.LET_dataGridView.Rows[wk].Cells[3].Value = "999";
                                    }
                                }
                                else if ((tmpstParaMem.getCancelBitArray() & 4) == 4)
                                {
                                    this.LET_dataGridView.Rows[wk].Cells[3].Value = "OFF";
                                }
                                else
                                {
                                    this.LET_dataGridView.Rows[wk].Cells[3].Value = this.ToDispString(tmpstParaMem.getValue(), tmpstParaMem.getDataFormat());
                                }
                            }
                            else
                            {
                                this.LET_dataGridView.Rows[wk].Cells[3].Value = this.ToDispString(tmpstParaMem.getValue(), tmpstParaMem.getDataFormat());
                            }
                        }

                        // SET DEF Value
                        this.LET_DataGridView_SetDefaultValue(wk);

                        /// 2007/02/20 アスタリスク付き表示 ここから
                        this.LET_dataGridView.Rows[wk].Cells[19].Value = this.LET_dataGridView.Rows[wk].Cells[3].Value;
                        if (this.LET_dataGridView.Rows[wk].Cells[3].Value != null)
                        {
                            parts = this.LET_dataGridView.Rows[wk].Cells[19].Value.ToString().Split(new char[] { ':' }); // データを区切り文字で分割
                            parts[0] = parts[0].Trim();

                            // 空白で区切ってあったら先頭の単語のみを認識する
                            parts = parts[0].Split(new char[] { ' ' }); // 区切り文字で分割
                            this.DataGridView_ChangeAsterisk(wk, tmpstParaMem.getValue(), tmpstParaMem.getDefaltValue());
                        }

                        /// 2007/02/20 アスタリスク付き表示 ここまで
                        break;
                }

                // unit
                this.LET_dataGridView.Rows[wk].Cells[11].Value = tmpstParaMem.getUnit();

                // 16進機能コードのアスタリスク表示
                this.AddHexFlgToken(wk);

                // DataGridviewの文字色変更 / 未編集値のみ書込みの色変更を畳み込み
                if (this.LET_dataGridView.Rows[wk].Cells[3].Value != null)
                {
                    // Once the unit and hex token are set, the asterisk is refreshed again for any
                    // row holding a value, and the write colour is updated for every row.
                    this.DataGridView_ChangeAsterisk(wk, tmpstParaMem.getValue(), tmpstParaMem.getDefaltValue());
                }

                this.DataGridView_FontColorChange_Write(wk);
            }
        }

        /// <summary>
        /// Writes the collection to fileName without syncing the comment or user set names first,
        /// and without checking the status that writeToFile returns.
        /// </summary>
        public void saveFileFnc(string fileName)
        {
            this.funcCodeCollection.writeToFile(fileName);
        }

        /// <summary>
        /// Asks for a target path, syncs the edited comment and user set names into the collection,
        /// and writes it. Returns true only when the dialog was confirmed and the write succeeded; the save path, the
        /// recent-file list and the SaveDirectory setting change only then.
        /// </summary>
        public bool FileSaveToName()
        {
            int flg = 0;
            bool rtn = false;

            // The suggested name comes from the window title. When the title contains .FN1, .CSV,
            // .csv or .FNC, its last four characters are dropped, so "Drive.FN1" becomes "Drive";
            // otherwise the title is used whole.
            SaveFileDialog dialog = new SaveFileDialog();

            // Common dialog tit str
            if (!(!this.Text.Contains(".FN1") &&
                !this.Text.Contains(".CSV") &&
                !this.Text.Contains(".csv") &&
                !this.Text.Contains(".FNC")))
            {
                // when funcodefile exist of (*.FN1),(*.csv),(*.FNC)
                dialog.FileName = this.Text.Remove(this.Text.Length - 4, 4);
            }
            else
            {
                dialog.FileName = this.Text;
            }

            // An empty saved directory falls back to the process's current directory.
            if (MainSetting.Default.SaveDirectory != string.Empty)
            {
                dialog.InitialDirectory = MainSetting.Default.SaveDirectory;
            }
            else
            {
                dialog.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
            }

            // 拡張子でファイルフィルタ
            dialog.Filter = Resources.SaveDlg_Filter_FuncCodeFile + "|*.FN1|" + Resources.SaveDlg_Filter_CSVFile + "|*.CSV";
            // Filter index 1 is the function-code format and index 2 is CSV; the switch below uses
            // whichever index the user ended on.
            dialog.FilterIndex = 1;
            dialog.RestoreDirectory = true;
            dialog.OverwritePrompt = true;
            dialog.CheckPathExists = true;

            // 保存する時のダイアログOK一回
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // ユーザー定義ファンクション名称入力
                this.FIT_CommentSet();
                // The comment and the user set names must reach funcCodeCollection before
                // writeToFile, so that the file holds what the form shows.
                this.Set_UserDefineName();
                switch (dialog.FilterIndex)
                {
                    case 1:
                        {
                            // The extension is added only when the chosen name lacks it in any
                            // letter case, so "a.fn1" is kept and "a" becomes "a.FN1".
                            if (!dialog.FileName.ToUpperInvariant().Contains(".FN1"))
                            {
                                dialog.FileName = dialog.FileName + ".FN1";
                            }

                            // Both formats use the same writeToFile call; only the file name
                            // differs.
                            flg = this.funcCodeCollection.writeToFile(dialog.FileName);
                            break;
                        }

                    case 2:
                        {
                            if (!dialog.FileName.ToUpperInvariant().Contains(".CSV"))
                            {
                                dialog.FileName = dialog.FileName + ".csv";
                            }

                            flg = this.funcCodeCollection.writeToFile(dialog.FileName);
                            break;
                        }
                }

                if (flg != 0)
                {
                    Common.dispWarning(VGX_LOADER.Properties.Resources.WarnMsg_FileSaveErr);
                    return false;
                }

                // 最新のファイルリストに表示
                MainForm ParentForm = (MainForm)this.ParentForm;
                // The parent form is cast to MainForm so the saved file can be added to its
                // recent-file list.
                ParentForm.LatestFileSet(dialog.FileName);
                // saveFilePath now names the new file, which the SaveFilePath property exposes.
                this.saveFilePath = dialog.FileName;
                flg = 0;
                string parentFolder = string.Empty;
                // The folder is rebuilt from every path segment except the last, each followed by
                // the separator, so C:\Data\a.FN1 gives C:\Data\ as the next initial directory.
                string[] subFolder = dialog.FileName.ToString().Split(new char[] { '\\', '/' });
                while (flg < subFolder.Length - 1)
                {
                    parentFolder = parentFolder + subFolder[flg] + System.IO.Path.DirectorySeparatorChar;
                    flg++;
                }

                MainSetting.Default.SaveDirectory = parentFolder;
                rtn = true;
            }

            return rtn;
        }

        /// <summary>
        /// Writes to the known path without a dialog, after the same name sync as FileSaveToName,
        /// and shows a warning when writeToFile returns nonzero. Returns true when the write succeeded.
        /// </summary>
        public bool OverwriteSaveFuncCode(string filePath)
        {
            int statusFlg = 0;

            // ユーザー定義ファンクション名称入力
            this.FIT_CommentSet();
            this.Set_UserDefineName();
            statusFlg = this.funcCodeCollection.writeToFile(filePath);
            if (statusFlg != 0)
            {
                Common.dispWarning(VGX_LOADER.Properties.Resources.WarnMsg_WriteOverFailure);
            }
            return statusFlg == 0;
        }
    }
}
