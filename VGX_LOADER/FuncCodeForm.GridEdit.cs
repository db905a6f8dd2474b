/*
 * Edits function-code set values in LET_dataGridView. Click, enter and key handlers decide through
 * isSetValueChangable whether column 3 of the current row may be edited. CellValidating parses and
 * range-checks the typed text into the shared field setValue. CellValidated then writes setValue
 * into the cell and its WrapFuncCode, and for some codes reloads definition data and refreshes the
 * grid. CellEndEdited finally rewrites validatedValue, so the steps must run in that order. stUndo
 * carries the before-edit snapshot that the click, dialog, factory-reset and undo paths share.
 * Column 0's asterisk and column 3's text colour are recomputed after each change.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Drawing2D;
using VGX_LOADER.Class;
using VGX_Dialog;
using VGX_LOADER.Properties;

namespace VGX_LOADER
{
	public partial class FuncCodeForm : Form
	{
		/// <summary>SECRET 機能の解読状態 (NO = 0: MainForm のフィールドの既定値)</summary>
		public enum SECRET_DECODE_STATE
		{
		    NO = 0,
		    DECODE_1,
		    DECODE_2,
		}

		/// <summary>
		/// Checked only in isSetValueChangable: codes whose communication flag is 3 can be edited
		/// only when stateSecretFuncSafe is FUNCSAFE.
		/// </summary>
		private enum SECRET_FUNCSAFE_STATE
		{
		    NO,
		    SECRET,
		    FUNCSAFE,
		}

		#region event
		/// <summary>
		/// Handles a click on a grid cell: it opens combo drop-downs, records the clicked cell and
		/// its value for undo, and refreshes the parameter selection and info text for the row.
		/// </summary>
		private void dataGridView_CellClick(object sender, EventArgs e)
		{
			if (!this.ExistCell())
			{
				return;
			}
			// A row whose set-value cell (column 3) is null has no value to edit or show, so
			// nothing below applies to it.
			if (this.LET_dataGridView.Rows[LET_dataGridView.CurrentCell.RowIndex].Cells[3].Value==null)
			{
				return;
			}

			int row_no = LET_dataGridView.CurrentCell.RowIndex;
			int col_no = LET_dataGridView.CurrentCell.ColumnIndex;

			// Clicks on the set-value column of a locked or read-only code stop here;
			// isSetValueChangable has already shown the warning.
			if (col_no == 3 && !isSetValueChangable())
			{
				return;
			}

			string code = LET_dataGridView.Rows[row_no].Cells[3].Value.ToString();

			//ファンクションコードが切り替わったのであればデータバインドしているコンボボックスの値をセットする
			if (LET_dataGridView.CurrentCell.GetType() == typeof(Class.DataGridViewCustomComboBoxCell) &&
				stUndo.CurrentUndo.ClickRow == LET_dataGridView.CurrentCell.RowIndex && stUndo.CurrentUndo.ClickColumn == LET_dataGridView.CurrentCell.ColumnIndex)
			{
				// ClickRow and ClickColumn still hold the previous click here, because they are
				// updated below, so the drop-down opens only on a second click on the same combo
				// cell.
				LET_dataGridView.BeginEdit(false);
				DataGridViewComboBoxEditingControl DGVCom = LET_dataGridView.EditingControl as DataGridViewComboBoxEditingControl;
				DGVCom.DroppedDown = true;
			}

			//アンドゥ用データ保持
			stUndo.CurrentUndo.ClickRow = LET_dataGridView.CurrentCell.RowIndex;
			stUndo.CurrentUndo.ClickColumn = LET_dataGridView.CurrentCell.ColumnIndex;
			// This string is the baseline that CellValidated compares setValue against to decide
			// the undo flag, and the fallback CellValidating restores on bad input.
			stUndo.CurrentUndo.stroldCodeValTmp = LET_dataGridView.Rows[LET_dataGridView.CurrentCell.RowIndex].Cells[3].Value.ToString();
			SelectPrm_SetValue(LET_dataGridView.Rows[row_no].Cells[1].Value.ToString(), LET_dataGridView.Rows[row_no].Cells[7].Value.ToString());
			PrmInfo_UpDate(row_no);
		}
		/// <summary>
		/// Writes the row's code (column 1), the column 2 text, a blank line, the range label and
		/// the code's information text into the shared info dialog, but only while that dialog has
		/// an owner.
		/// </summary>
		private void PrmInfo_UpDate(int row)
		{
			if(VGX_Dialog.Dialog_PrmInfo.Instance.Owner!=null)
			{
				string viewText = "";
				var c2 = LET_dataGridView.Rows[row].Cells[1].Value.ToString();
				var c8 = LET_dataGridView.Rows[row].Cells[2].Value.ToString();
				viewText = c2 + ":       " + c8 + Environment.NewLine+Environment.NewLine;
				viewText += Resources.Str_SettingRangeIs;
				viewText += funcCodeCollection.getFuncCode (row).getInfomation ();
				VGX_Dialog.Dialog_PrmInfo.Instance.SetText = viewText; ;		
			}
		}

		/// <summary>
		/// Grid rows at or past getSizeAllFuncCode have no WrapFuncCode behind them, so every
		/// handler that indexes funcCodeCollection by row returns early when this is false.
		/// </summary>
		private bool ExistCell()
		{
			return LET_dataGridView.CurrentCell != null && funcCodeCollection.getSizeAllFuncCode() > LET_dataGridView.CurrentCell.RowIndex;
		}

		// キーが入力されたときはこの関数だけ呼ばれる
		// 引数にセルをCurrentCellとして全てのイベントを行う
		private void LET_dataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
		{
			if (!ExistCell())
			{
                return;
			}
			int row_no = LET_dataGridView.CurrentCell.RowIndex;
			int col_no = LET_dataGridView.CurrentCell.ColumnIndex;
			if (LET_dataGridView.Rows[row_no].Cells[3].Value==null)
			{
				return;
			}
			string code = LET_dataGridView.Rows[row_no].Cells[3].Value.ToString();
			SelectPrm_SetValue(LET_dataGridView.Rows[row_no].Cells[1].Value.ToString(), LET_dataGridView.Rows[row_no].Cells[7].Value.ToString());
			PrmInfo_UpDate(row_no);

			// コンボでない機能コードの設定値の入力ができるようにセルを編集状態にする
			if (LET_dataGridView.CurrentCell.ColumnIndex == 3 && LET_dataGridView.CurrentCell.GetType() != typeof(Class.DataGridViewCustomComboBoxCell))
			{
				// Only non-combo set-value cells are put straight into edit mode on entry; combo
				// cells open from the click handler instead.
				if (!isSetValueChangable())
				{
					return;
				}

                // Clipboard copy is turned off while a value is being typed; CellValidated
                // switches it back to EnableWithAutoHeaderText.
                LET_dataGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
                LET_dataGridView.BeginEdit(true);
			}
		}

		// 機能コードをダブルクリックしたときの処理
		// <引数>
		// sender：	ダブルクリックされたセルが含まれるDataGridView
		private void LET_dataGridView_CellDoubleClick(object sender, EventArgs e)
		{
			// Double-click opens the value dialog for column 3 and, in every case, the comment
			// dialog for the current row.
			if (!ExistCell())
			{
				return;
			}

			// 設定値の列であるならば、ダイアログを表示する
			if (LET_dataGridView.CurrentCell.ColumnIndex == 3)
			{
				this.LET_DataGridView_ChangeSetValue(true);				
			}
			if (LET_dataGridView.CurrentCell.ColumnIndex == 3)
			{
			    // The save flag is raised for any double-click on column 3, even when the dialog
			    // was refused or cancelled.
			    IsSaveFile = true;
			}

			this.GetCommentDialog(true, false);			
		}

		/// <summary>
		/// In trace-back mode a double-click only shows the comment dialog; values cannot be edited
		/// from here.
		/// </summary>
		private void LET_dataGridView_TraceBackMode_CellDoubleClick(object sender, EventArgs e)
		{
		    if (LET_dataGridView.CurrentCell == null)
            {
                return;
			}
			this.GetCommentDialog(true, false);	
		}

		/// <summary>
		/// Moves the current cell to row codeNum in the clicked column, selects it and switches the
		/// grid to column-header selection.
		/// </summary>
		private void LET_dataGridView_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
		    if (!ExistCell())
            {
                return;
            }
            LET_dataGridView.CurrentCell = LET_dataGridView.Rows[codeNum].Cells[e.ColumnIndex];
            LET_dataGridView.Rows[codeNum].Cells[e.ColumnIndex].Selected = true;
            LET_dataGridView.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;
		}

		#endregion event

		#region cellPainting
		// <引数>
		// e：	再描画されるセルからのデータ
		private void LET_dataGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			// RowIndex -1 is the header row: its background is filled from CellStyle.BackColor,
			// and it is then painted with black selection text and marked handled so default
			// painting is skipped.
			if (e.RowIndex == -1)
			{
				Color color1, color2;
				if ((e.PaintParts & DataGridViewPaintParts.SelectionBackground) == DataGridViewPaintParts.SelectionBackground &&
					(e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected)
				{
					color1 = e.CellStyle.BackColor;
					color2 = e.CellStyle.BackColor;
				}
				else
				{
					color1 = e.CellStyle.BackColor;
					color2 = e.CellStyle.BackColor;
				}
				using (LinearGradientBrush brush = new LinearGradientBrush(e.CellBounds, color1, color2, LinearGradientMode.Horizontal))
				{
					e.Graphics.FillRectangle(brush, e.CellBounds);
				}
				DataGridViewPaintParts paintParts = e.PaintParts;
				e.CellStyle.SelectionForeColor = Color.Black;
				e.Paint(e.ClipBounds, paintParts);
				e.Handled = true;
			}
			else
			{
				// コントロールにフォーカスがなければ処理しない
				if (!LET_dataGridView.Focused)
				{
					return;
				}
				// ファンクションコードの参照変更直後に、選択文字色が青になる不具合を解決するための処理
				if (!LET_dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected && ExistCell() && LET_dataGridView.CurrentCell.RowIndex == e.RowIndex)
				{
                    LET_dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                    LET_dataGridView.Rows[e.RowIndex].Cells[0].Selected = true;
				}
			}
		}
		#endregion cellPainting
		#region tabkey_move
		/// <summary>
		/// Modifier and arrow keys pass through untouched; other keys on a column-3 combo cell are
		/// checked for editability and disable clipboard copy.
		/// </summary>
		private void LET_dataGridView_KeyDown(object sender, KeyEventArgs e)
		{
			if (!ExistCell())
			{
				return;
			}
			if (e.Control || e.Shift || e.Alt || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down || e.KeyCode == Keys.Right || e.KeyCode == Keys.Left)
			{
				return;
			}
			if (LET_dataGridView.CurrentCell.ColumnIndex == 3 && LET_dataGridView.CurrentCell.GetType() == typeof(Class.DataGridViewCustomComboBoxCell))
			{
				if (!isSetValueChangable())
				{
					return;
				}
				LET_dataGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
			}
		}
		#endregion
		#region CellEdit
		//コントロールの値が検証されたことを示す
		private void LET_dataGridView_CellValidated(object sender, DataGridViewCellEventArgs e)
		{
			// Consumes the setValue produced by CellValidating: it writes the value to the cell
			// and the code, records undo state, handles codes that change definitions, then hands
			// the final value to CellEndEdited.
			int row_no = LET_dataGridView.CurrentCell.RowIndex;
			LET_dataGridView.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithAutoHeaderText;
			// setValue is null when CellValidating returned before assigning it (another column,
			// an empty cell or a row with no code), and it is cleared again at the end of this
			// method, so each validation is applied once.
			if (this.setValue == null)
            {
                return;
			}
			if (LET_dataGridView.Rows[row_no].Cells[3].Value == null)
            {
                this.LET_dataGridView.CurrentCell.Value = setValue;
                return;
			}
			//アンドゥ用クラスにフラグを設定 (Mono はセルへの書込みが CellValidated の後なので、書き込む値と比べる)
			if (setValue != stUndo.CurrentUndo.stroldCodeValTmp)
			{
				// The undo flag is set only when the new text differs from the baseline captured
				// on click or after the dialog; re-entering the same value leaves undo untouched.
				stUndo.CurrentUndo.undoFlgTmp = true;
				LET_dataGridView_CellEndEdit();
			}
			this.LET_dataGridView.CurrentCell.Value = setValue;
			// An empty value ends processing before the WrapFuncCode is touched.
			if (LET_dataGridView.CurrentCell.Value.ToString() == "")
            {
                return;
			}

			WrapFuncCode code = funcCodeCollection.getFuncCode(row_no);

			// CellValidating leaves hex codes as decimal text, for example "255"; the cell then
			// shows "0xFF" while the code stores "255".
			if (IsHexDisp(code))
			{
				if (setValue.StartsWith("0x"))
				{
					LET_dataGridView.CurrentCell.Value = setValue;
				}
				else
				{
					LET_dataGridView.CurrentCell.Value = "0x" + int.Parse(setValue).ToString("X");
				}
				code.setValue(setValue);
			}
			else
			{
				// Non-hex values go through setCancelNum, which turns cancel entries (999 or OFF)
				// into 32767 before storing.
				setCancelNum(row_no);
			}

			DataGridView_ChangeAsterisk(LET_dataGridView.CurrentCell.RowIndex, code.getValue(), code.getDefaltValue());


			// Some codes change which definitions apply, so after they change the definition file
			// is reloaded and affected rows are refreshed.
			if (e.ColumnIndex == 3) 
			{
				string funcCode = LET_dataGridView.Rows[row_no].Cells[1].Value.ToString();

				if (funcCode == "u97")
				{
					// The new value becomes nInitSetVal and the definition file is reloaded; a
					// load failure only warns, and the region rows are refreshed anyway.
					nInitSetVal = Convert.ToInt32(code.getValue());
					try
					{
						funcCodeCollection.changeDefineFile(FileNamePath, nKisyu, nInitSetVal, nINVCapa, nVolt, nCapa);
					}
					catch
					{
						Common.dispWarning(Resources.WarnMsg_CapaFileSelectErr);
					}
					UpdateChangeRegionFuncCodeDataGridView(funcCode);
				}
				else if (funcCode == "u96")//電源電圧レンジ
				{
					int volIndex;
					ushort volIndexInt;
					volIndexInt = Convert.ToUInt16 (code.getValue());

					// The value is masked with COMBO_CHECK_SIZE before it is turned into a voltage
					// index.
					volIndexInt &= COMBO_CHECK_SIZE;	//型範囲チェックを掛けられたこちらを使用

					// The previous NVolt is kept so the second catch can restore it and reload the
					// definitions with the old voltage.
					int Volt_flg = NVolt;
					try
					{
						volIndex = API.ToVoltageIndex(volIndexInt, NInitSetVal, NKisyu);
						NVolt = volIndex;
					}
					catch
					{
						// If the index cannot be derived, the code and cell are reverted from the
						// undo snapshot while NVolt keeps its old value.
						Common.dispWarning(Resources.WarnMsg_OutOfRangeFuncCodeValue);
						code.setValue(stUndo.CurrentUndo.droldCodeVal.ToString());
						LET_dataGridView.Rows[row_no].Cells[3].Value = stUndo.CurrentUndo.stroldCodeVal;
					}
					try
					{
						this.funcCodeCollection.changeDefineFile(FileNamePath, nKisyu, nInitSetVal, nINVCapa, nVolt, nCapa);
					}
					catch
					{
						NVolt = Volt_flg;
						Common.dispWarning(Resources.WarnMsg_InvalidSystemCodes);
						code.setValue(stUndo.CurrentUndo.droldCodeVal.ToString());
						LET_dataGridView.Rows[row_no].Cells[3].Value = stUndo.CurrentUndo.stroldCodeVal;
						// This reload runs with the restored NVolt and is not wrapped, so an
						// exception here leaves the handler.
						funcCodeCollection.changeDefineFile(FileNamePath, nKisyu, nInitSetVal, nINVCapa, nVolt, nCapa);
					}
					UpdateAllFuncCodeDataGridView("u96");
				}
				else if (funcCode == "u98")
				{
					int capaIndex;
					ushort capaIndexInt = Convert.ToUInt16(code.getValue());
					try
					{
						// The capacity index depends on NVolt, so it is derived from the voltage
						// the grid currently holds.
						capaIndex = API.ToCapacityIndex(capaIndexInt, NInitSetVal, NKisyu, NVolt);
						NCapa = capaIndex;
					}
					catch
					{
						Common.dispWarning(Resources.WarnMsg_InvalidSystemCodes);
						code.setValue(stUndo.CurrentUndo.droldCodeVal.ToString());
						LET_dataGridView.Rows[row_no].Cells[3].Value = stUndo.CurrentUndo.stroldCodeVal;
					}

					funcCodeCollection.changeDefineFile(FileNamePath, nKisyu, nInitSetVal, nINVCapa, nVolt, nCapa);
					UpdateAllFuncCodeDataGridView("u98");
				}
				else if (funcCode == "n01" && IsVG7())
				{
                    try
                    {
                        // The double value is cast to ushort and then to int; NINVCapa is set only
                        // after the change and the grid refresh both succeed.
                        funcCodeCollection.changeVG7VoltCapa((int)(ushort)code.getValue());
                        UpdateAllFuncCodeDataGridView("n01");
                        NINVCapa = (int)code.getValue();
                    }
                    catch
                    {
                        Common.dispWarning(Resources.WarnMsg_OutOfRangeFuncCodeValue);
                        LET_dataGridView.Rows[row_no].Cells[3].Value = stUndo.CurrentUndo.stroldCodeVal;
                    }
                }
				else if (funcCode == "P02")
				{
                    try
                    {
                        // The value goes both into the capacity change and back into the row's
                        // code through changeValue; any failure only warns.
                        int volIndexInt = Convert.ToInt32(code.getValue());
                        funcCodeCollection.changeVG7VoltCapa_P02(volIndexInt);
                        funcCodeCollection.changeValue(row_no, volIndexInt);
                        UpdateAllFuncCodeDataGridView("P02");
                    }
                    catch
                    {
                        Common.dispWarning("容量ファイルが存在しないか不正です。\r\nそのためローダーとインバーターの値が食い違う恐れが有ります。");
                    }
				}
                else if (funcCode == "F80")
                {
                    // The value is stored in the row and passed to ChangeCurrentRatingSwitch.
                    int intData = Convert.ToInt32(code.getValue());
                    funcCodeCollection.changeValue(row_no, intData);
                    ChangeCurrentRatingSwitch(intData);
                }
                else if (funcCode == "C21" && IsVG7())
                {
                    // On VG7 this code is stored and every row is refreshed with the code passed
                    // as the trigger.
                    int intData = Convert.ToInt32(code.getValue());
                    funcCodeCollection.changeValue(row_no, intData);
                    UpdateAllFuncCodeDataGridView("C21");
                }
                else if (funcCode == "F60" && IsVG7())
                {
                    int intData = Convert.ToInt32(code.getValue());
                    funcCodeCollection.changeValue(row_no, intData);
                    UpdateAllFuncCodeDataGridView("F60");
                }
            }
			// validatedValue is what CellEndEdited writes back after Mono overwrites the cell, and
			// setValue is cleared for the next edit.
			DataGridView_FontColorChange(LET_dataGridView.CurrentCell.RowIndex);
			validatedValue = LET_dataGridView.CurrentCell.Value;
			setValue = null;
		}

		// Mono は CellValidated の後で、検証前に読んだ入力文字列をセルに書くため、編集の終わりに残す値を書き直す
		private object validatedValue;
		/// <summary>
		/// Runs after the edit ends and writes the kept value once, then clears it so later edits
		/// are not overwritten.
		/// </summary>
		private void LET_dataGridView_CellEndEdited(object sender, DataGridViewCellEventArgs e)
		{
			if (validatedValue != null)
			{
				LET_dataGridView[e.ColumnIndex, e.RowIndex].Value = validatedValue;
				validatedValue = null;
			}
		}

		/// <summary>
		/// Turns setValue or the cell text into a number for the code, mapping cancel entries to
		/// 32767.
		/// </summary>
		private void setCancelNum(int row)
		{
			string ss = "";
			WrapFuncCode code = funcCodeCollection.getFuncCode(row);

			if (LET_dataGridView.CurrentCell.GetType() == typeof(Class.DataGridViewCustomComboBoxCell))
			{
				// Combo text keeps only its first token: "3 : label" splits on ':' to "3 ", is
				// trimmed to "3", then split on ' ' to "3".
				string[] parts = setValue.Split(':');
				parts[0] = parts[0].Trim();
				parts = parts[0].Split(' ');
				ss = parts[0];
			}
			else
			{
				ss = LET_dataGridView.CurrentCell.Value.ToString();
			}

            // With bit 1 and the communication cancel mask both set, 999 is stored as 32767; with
            // only bit 4 set, "OFF" is stored as 32767.
            if (CheckCancelNum(code.getCancelBitArray(), 1))
			{
                if (CheckCancelNum(code.getCancelBitArray(), MASK_CANCEL_COMMUNICATION_VALUE) && double.Parse(ss) == 999.0)
				{
					FuncCodeSetData_UpData(row, 32767.0);
					return;
				}
            }
            else if(CheckCancelNum(code.getCancelBitArray(), 4))
            {
				if (ss == "OFF")
				{
					FuncCodeSetData_UpData(row, 32767.0);
					return;
				}
            }
            else
            {
                FuncCodeSetData_UpData(row, double.Parse(ss));
            }

			FuncCodeSetData_UpData(row, double.Parse(ss));
		}

	    /// <summary>
	    /// True only when every bit of flgBig is set in cancelSts: 5 with 4 gives 4 == 4, true; 5
	    /// with 2 gives 0, false.
	    /// </summary>
	    private bool CheckCancelNum(byte cancelSts, int flgBig)
	    {
	        if ((cancelSts & flgBig) == flgBig)
	        {
	            return true;
	        }
	        return false;
	    }

		/// <summary>
		/// Strips "0x" only at the start: "0x1A" becomes "1A", while "10x" and "0X1A" are returned
		/// unchanged because the match is case-sensitive.
		/// </summary>
		private string removeHexPrefix(string s)
		{
			if (!s.Contains("0x"))
			{
				return s;
			}
			if (s.IndexOf("0x") != 0)
            {
                return s;
			}
			return s.Substring(2);
		}

		/// <summary>
		/// Bounds are inclusive; 0 passes even outside min..max when the zero-jump flag is set.
		/// </summary>
		private bool isInOfRange(double d, WrapFuncCode st)
		{
			if (isZeroJumpFlgUp(st.getCancelBitArray()) && d == 0)
			{
				//チェックがある上で0なら行けるように
				return true;
			}
			if (!(st.getMinValue() <= d) || !(d <= st.getMaxValue()))
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Integer form of the same check, used for hex and hex-parsed input.
		/// </summary>
		private bool isInOfRange(int n, WrapFuncCode funcCode)
		{
			if (isZeroJumpFlgUp(funcCode.getCancelBitArray()) && n == 0)
			{
				//チェックがある上で0なら行けるように
				return true;
			}

			if (funcCode.getMinValue () > n || n > funcCode.getMaxValue ())
			{
				return false;
			}
			return true;
		}

		// CellValidatingイベントは設定した値が有効かどうかを調べるもの
		private void LET_dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Never cancels the edit: the accepted or fallback text is placed in setValue for
			// CellValidated, and bad input shows a warning and reverts.
			DataGridView dataGridView = (DataGridView)sender;
			if (dataGridView.CurrentCell.ColumnIndex != 3 || dataGridView.CurrentCell.Value == null 
                || funcCodeCollection.getSizeAllFuncCode() <= dataGridView.CurrentCell.RowIndex)
            {
                return;
            }
            //セル参照変更処理
            if (dataGridView.CurrentCell.GetType() == typeof(Class.DataGridViewCustomComboBoxCell))
			{
				// Combo text is kept as displayed; setCancelNum extracts its number later.
				setValue = e.FormattedValue.ToString();
				return;
			}

			double num = 0;
			int intdata = 0;
			int tempcheck = 0;//hex checkのときに変換できない値が入力された際はdouble型で値をチェックする

			//受け取ったセルから値を出力してチェックを行う

			if ((!IsVG7() && funcCodeCollection.getFuncCode(dataGridView.CurrentCell.RowIndex).getDataFormat() == 9) ||
				(IsVG7() && funcCodeCollection.getFuncCode(dataGridView.CurrentCell.RowIndex).getDataFormat() == 1))
			{
				// These data formats take only even integers: "3" or "2.5" is rejected and
				// setValue falls back to the cell's current value, not the undo baseline.
				int tmpNum=0;
				if (!int.TryParse((string)e.FormattedValue, out tmpNum))
				{
					Common.dispWarning(Resources.WarnMsg_OutOfRangeFuncCodeValue_Pre_Value);
					setValue = LET_dataGridView.CurrentCell.Value.ToString();
					return;
				}
				if (tmpNum % 2!=0)
				{
					Common.dispWarning(Resources.WarnMsg_OutOfRangeFuncCodeValue_Pre_Value);
					setValue = LET_dataGridView.CurrentCell.Value.ToString();
					return;
				}
			}

            WrapFuncCode eFuncCode = funcCodeCollection.getFuncCode(dataGridView.CurrentCell.RowIndex);
            // For hex-flagged codes a decimal-looking entry is read as hex digits: "10" becomes 16
            // and is range-checked as 16.
            if (eFuncCode.getHexFlg() == 1 && int.TryParse(e.FormattedValue.ToString(), out tempcheck))
            {
                int intNum = 0;
                try
                {
                    intNum = Convert.ToInt32(e.FormattedValue.ToString(), 16);
                }
                catch (Exception)
                {
                    Common.dispWarning(Properties.Resources.WarnMsg_OutOfRangeFuncCodeValue_Pre_Value);
                    setValue = stUndo.CurrentUndo.stroldCodeValTmp.ToString();
                    return;
                }
                int.TryParse(intNum.ToString(), out tempcheck);

                //値範囲チェック
                if (isInOfRange(intNum, eFuncCode))
                {
                    // Stored as decimal text; CellValidated adds the 0x form for display.
                    setValue = intNum.ToString();
                    return;
                }
                //キャンセル処理を行うならば、範囲外でも値を入れる
                else if (is999CancelFlgUp(eFuncCode.getCancelBitArray()) && intNum == 999)
                {
                    // Out-of-range 999 is accepted when the code allows the 999 cancel.
                    setValue = "999";
                    return;
                }
            }
            //double型で値取得後intにキャストしてチェック
            else if (double.TryParse(e.FormattedValue.ToString(), out num))
            {
                //値範囲チェック
                if (isInOfRange(num, eFuncCode))
                {
                    // In-range numbers are formatted for the grid with the code's own rules.
                    setValue = ToDataGridString(num, eFuncCode);
                    return;
                }
                //キャンセル処理を行うならば、範囲外でも値を入れる
                else if (is999CancelFlgUp(eFuncCode.getCancelBitArray()) && num == 999)
                {
                    setValue = "999";
                    return;
                }
            }
            else
            {
                //テキストを直接入力する時のみ
                if (isOFFCancelFlgUp(eFuncCode.getCancelBitArray()) && e.FormattedValue.ToString() == "OFF")
                {
                    setValue = "OFF";
                    return;
                }
                // Text that is not a number is tried as hex: "0x1F" becomes 31 and "A" becomes 10,
                // even for codes without the hex flag.
                if (int.TryParse(removeHexPrefix(e.FormattedValue.ToString()), System.Globalization.NumberStyles.HexNumber, null, out intdata))
                {
                    //値範囲チェック
                    if (isInOfRange(intdata, eFuncCode))
                    {
                        setValue = intdata.ToString();
                        return;
                    }
                    //キャンセル処理を行うならば、範囲外でも値を入れる
                    else if (is999CancelFlgUp(eFuncCode.getCancelBitArray()) && intdata == 999)
                    {
                        setValue = "999";
                        return;
                    }
                }
            }

			//範囲外であるため、正常値が帰ることはなく、値を戻す
			Common.dispWarning(Resources.WarnMsg_OutOfRangeFuncCodeValue_Pre_Value);
			// Any value out of range and not covered by a cancel rule returns to the baseline
			// captured on click.
			setValue = stUndo.CurrentUndo.stroldCodeValTmp.ToString();
		}

		/// <summary>
		/// Right-click shows the row's context menu, with items 2 to 6 checked to match the
		/// user-define bits.
		/// </summary>
		private void LET_dataGridView_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right)
			{
				return;
			}
			if (e.ColumnIndex < 0 || e.RowIndex < 0)
			{
				return;
			}
			LET_dataGridView.EndEdit();

			int menu_index = 2;

			// When the current cell has no code, the clicked cell becomes current first, so the
			// row checks below work on it.
			if (!ExistCell() || funcCodeCollection.getSizeAllFuncCode() <= e.RowIndex)
			{
				var cell = LET_dataGridView[e.ColumnIndex, e.RowIndex];
				LET_dataGridView.CurrentCell = cell;
			}
			if (funcCodeCollection.getSizeAllFuncCode() <= LET_dataGridView.CurrentCell.RowIndex)
            {
                return;
            }
			WrapFuncCode CommFlag = funcCodeCollection.getFuncCode(e.RowIndex);

			// i doubles while menu_index rises: items 2 to 6 map to bits 1, 2, 4, 8 and 16, and
			// the loop stops after item 6.
			for (int i = 1; menu_index <= 6; i *= 2)
			{
				var tmp = (ToolStripMenuItem)LET_DataGridView_MenuStrip.Items[menu_index++];

				//nCommFlag0:すべて
				//nCommFlag1:パネル
				//nCommFlag2:パネル＋トレース
				//nCommFlag3:機種依存
				//nCommFlag4:RS-232Ｃ
				//nCommFlag5:アクセス禁止
                if ((CommFlag.getUserDefineBitArray() & i) == i)
				{
					tmp.Checked = true;
				}
				else
				{
					tmp.Checked = false;
				}
			}
			LET_DataGridView_MenuStrip.Show(System.Windows.Forms.Control.MousePosition);
		}

		/// <summary>
		/// Snapshots the row, its display text, numeric value, change flag and error flag into
		/// stUndo before a change.
		/// </summary>
		private void LET_DataGridView_UndoSave(int rowNo, String codeVal, double drcodeval, int chg_flg, byte Inv_flg)
		{
			stUndo.Save(rowNo, codeVal, drcodeval, chg_flg, Inv_flg);
		}
		// Undo取消し
		public void LET_DataGridView_Undo()
		{
		    // Undo applies only when a snapshot string exists and its undo flag is still set;
		    // afterwards the flag is cleared so the same entry is not applied twice.
		    if (stUndo.CurrentUndo.stroldCodeVal != null && stUndo.CurrentUndo.undoFlg)
            {
                //変更前時状態に巻き戻し
                this.LET_dataGridView.Rows[stUndo.CurrentUndo.Row].Cells[3].Value = stUndo.CurrentUndo.stroldCodeVal;
                this.FuncCodeSetData_UpData(stUndo.CurrentUndo.Row, stUndo.CurrentUndo.droldCodeVal);
                stUndo.CurrentUndo.undoFlg = false;
                if (stUndo.CurrentUndo.noldChg_Flg == 0)
                {
                    stUndo.CurrentUndo.undoinit = false;
                }
                WrapFuncCode temp = funcCodeCollection.getFuncCode(stUndo.CurrentUndo.Row);
                this.DataGridView_ChangeAsterisk(stUndo.CurrentUndo.Row, temp.getValue(), temp.getDefaltValue());
                this.DataGridView_FontColorChange(stUndo.CurrentUndo.Row);
                //非表示行であればカレントセルを移動しない
                if (LET_dataGridView.Rows[stUndo.CurrentUndo.Row].Visible)
                {
                    // The current cell moves only to visible rows, since WinForms will not make a
                    // cell in a hidden row current.
                    this.LET_dataGridView.CurrentCell =
                        this.LET_dataGridView.Rows[stUndo.CurrentUndo.Row].Cells[3];
                    // 既に編集中のセルであれば、編集中の文字列も戻した値にする
                    this.LET_dataGridView.RefreshEdit();
                }
                // The undo index steps back and is clamped at 0.
                stUndo.index--;
                if (stUndo.index < 0) stUndo.index = 0;
            }
		}

		#endregion undo

		#region GetCommentDialog
		//ファンクションコードの詳細表示を行う
		public bool NewFuncInfoDialog(bool CloseFlg)
		{
			return this.GetCommentDialog(false, CloseFlg);
		}
		#endregion GetCommentDialog

		#region DataGridBeforeAfter
		//変更前・変更後のデータを反映させる
		private void DataGridView_ChangeAsterisk(int row, double setVal, double shipmentVal)
		{
			// Values are compared as text, so 1.0 and 1 both give "1" and count as equal; "*"
			// marks a value that differs from the default.
			if (setVal.ToString() != shipmentVal.ToString())
            {
                LET_dataGridView.Rows[row].Cells[0].Value = "*";
            }
			else
			{
                LET_dataGridView.Rows[row].Cells[0].Value = "";
			}
		}
		#endregion DataGridBeforeAfter
		#region LET_dataGridView_DataCompChange
		/// <summary>
		/// Shows or hides all labels and name boxes of the compare view together.
		/// </summary>
		private void setVisibleCompareLabels(bool flg)
		{
			this.LET_label_CompParam_DifferentNum.Visible = flg;
			this.LET_label_CompParam_Different.Visible = flg;
			this.LET_label_CompParam_Editing.Visible = flg;
			this.LET_Text_CompParam_EditingName.Visible = flg;
			this.LET_label_CompParam_Point.Visible = flg;
			this.LET_label_CompParam_Target.Visible = flg;
			this.LET_Text_CompParam_TargetName.Visible = flg;
			this.LET_label_CompParam_Colon1.Visible = flg;
			this.LET_label_CompParam_Colon2.Visible = flg;
		}
		//補正値列を表示させるなど、比較フォームとして動作する
		private void LET_DataGridView_CompChangeColumns(bool switchFlg)
        {
			// Column 4 and the compare labels are visible only while the form works as a compare
			// view.
			if (switchFlg)
			{
				LET_dataGridView.Columns[4].Visible = true;
				this.setVisibleCompareLabels(true);
			}
			else
			{
				LET_dataGridView.Columns[4].Visible = false;
				this.setVisibleCompareLabels(false);
			}
			//表示数が変わるときには、参照したい部分の長さを変化させて、適切な表示機能を行えるようにする
			Size size = TextRenderer.MeasureText(LET_dataGridView.Columns[3].HeaderText, LET_dataGridView.Font);
			// Column 3 is resized to its header text width plus 20 pixels in both modes.
			LET_dataGridView.Columns[3].Width = size.Width + 20;
		}
		#endregion LET_dataGridView_DataCompChange
		#region キーボードイベント
		//初期化機能
		public void LET_SetFactoryValue()
		{
			// Resets the current row's code to its default value, after saving an undo snapshot.
			if (!ExistCell())
			{
				Common.dispWarning(Resources.WarnMsg_NoTargetChangeInitValue);
				return;
			}
			if (LET_dataGridView.CurrentCell.Value == null)
            {
                return;
			}
			if (!isSetValueChangable())
			{
				return;
			}

			WrapFuncCode code = funcCodeCollection.getFuncCode(LET_dataGridView.CurrentCell.RowIndex);

			//変更前データをアンドゥ構造体へ保存
			LET_dataGridView.EndEdit();
			// The snapshot is taken after the edit is ended and before setValue, so undo restores
			// the value that was shown before the reset.
			LET_DataGridView_UndoSave(LET_dataGridView.CurrentCell.RowIndex,
			    LET_dataGridView.Rows[LET_dataGridView.CurrentCell.RowIndex].Cells[3].Value.ToString(),
			    code.getValue(),
				code.getChangeFlg(),
				code.getErrorFlg());

			code.setValue(code.getDefaltValue());


			DataGridViewCell dgCell = LET_dataGridView.Rows[LET_dataGridView.CurrentCell.RowIndex].Cells[3];

			// For combo codes the item whose leading number equals the default is selected: a
			// default of 2.0 matches "2 : label"; if nothing matches, the cell text is left as it
			// was.
			if (code.getEditTypeFlg() == 1)
			{
				string t = int.Parse(code.getValue().ToString()).ToString();
			       var comboCell = (DataGridViewComboBoxCell)dgCell;

			       foreach (string i in comboCell.Items)
				{
					string temp = i.Split(':')[0];
					temp = temp.Trim();
					temp = temp.Split(' ')[0];
					if (temp == t)
					{
						dgCell.Value = i;
						break;
					}
				}
			}
			else
			{
				dgCell.Value = ToDataGridString(code.getValue(), code);
			}

			DataGridView_ChangeAsterisk(LET_dataGridView.CurrentCell.RowIndex, code.getValue(), code.getDefaltValue());
			DataGridView_FontColorChange(LET_dataGridView.CurrentCell.RowIndex);
			DataGridView_ChangeAsterisk(LET_dataGridView.CurrentCell.RowIndex, code.getValue(), code.getDefaltValue());
		}
		#endregion KeyDown
		#region 変更チェック
		/// <summary>
		/// Scans rows 0 through grid_no inclusive and reports whether any code has change flag 1.
		/// </summary>
		private bool LET_dataGridView_CheckChangeValue()
		{
			for (int i = 0; i < grid_no + 1; i++)
			{
				if (funcCodeCollection.getFuncCode(i).getChangeFlg() == 1) //変更ありの機能コードだったら
				{
					return true;
				}
			}
			return false;
		}
		#endregion
		#region DataGridView_FontColorChange_Write
		// GridView設定値表示文字色変更
		private void DataGridView_FontColorChange_Write(int row_no)
		{
			WrapFuncCode item = funcCodeCollection.getFuncCode(row_no);

            // Error takes precedence over change: error flag 1 gives magenta, change flag 1
            // without error gives blue, both 0 give black.
            if (item.getChangeFlg() == 0 && item.getErrorFlg()==0)
            {
                //黒標準設定
                LET_dataGridView.Rows[row_no].Cells[3].Style.ForeColor = Color.Black;
            }
            else if (item.getErrorFlg() == 1)//エラー時ピンク表示
            {
                LET_dataGridView.Rows[row_no].Cells[3].Style.ForeColor = Color.FromArgb(255, 255, 0, 255);
            }
            else if (item.getChangeFlg() == 1)//変更時青表示
            {
			    LET_dataGridView.Rows[row_no].Cells[3].Style.ForeColor = Color.Blue;
			}
		}
		#endregion DataGridView_FontColorChange_Write
		#region  DataGridView_FontColorChange
		// GridView設定値表示文字色変更
		private void DataGridView_FontColorChange(int row_no)
		{
			WrapFuncCode item = funcCodeCollection.getFuncCode(row_no);

			//・基準となる値は19列目と20列目に保持しておく
			//・セルの値が変更された際に文字色を見直す
			//19	読み込み値
			//20	書き込みエラー判別フラグ
			int change_flg = 0;

			// A null set value leaves the code's change flag untouched.
			if (LET_dataGridView.Rows[row_no].Cells[3].Value ==null)
			{
				return;
			}

			//読み込み値と異なる
			if (LET_dataGridView.Rows[row_no].Cells[3].Value.ToString() != LET_dataGridView.Rows[row_no].Cells[19].Value.ToString())
            {
                change_flg = 1;
			}
			//20列目が1 → 書き込みエラー判別フラグ
			else if (LET_dataGridView.Rows[row_no].Cells[20].Value.ToString() == "1")
            {
                change_flg = 1;
			}
			else 
            {
                change_flg = 0;
			}

			item.setChangeFlg(change_flg);

			this.DataGridView_FontColorChange_Write(row_no);
		}
		#endregion DataGridView_FontColorChange
		#region ファンクションコードの値の変更の操作
		/// <summary>
		/// Checks run in order (communication flag 3, read-only, tuning, operation code, lock) and
		/// the first failure warns and returns false.
		/// </summary>
		private bool isSetValueChangable()
		{
			int rowIndex = this.LET_dataGridView.CurrentRow.Index;
			WrapFuncCode funcCode = funcCodeCollection.getFuncCode(rowIndex);

			if (funcCode.getCommunicationFlg() == 3 && stateSecretFuncSafe != SECRET_FUNCSAFE_STATE.FUNCSAFE) 
			{
			    Common.dispWarning(Resources.WarnMsg_ReadOnly);
			    return false;
			}

			//機能コード書込禁止フィルタ (読込専用扱いの場合)
			if (funcCode.getReadOnlyFlg() == 1) {
				Common.dispWarning (Resources.WarnMsg_ReadOnly);
				return false;
			} else if (funcCode.getTuningFlg() == 1) {
				Common.dispWarning (Resources.WarnMsg_NoChangableFuncCodeLoader);
				return false;
			} else if (funcCode.getOperationCode() == 1) {
				Common.dispWarning (Resources.WarnMsg_NoChangableFuncCode);
				return false;
			} else if (funcCode.getLockedFlg () == 1) 
			{
				// A locked code is editable only when the code named by its lock code holds one of
				// its unlock values, compared as text; if no such code exists, editing is allowed.
				string lock_code = funcCode.getLockCode ();
				foreach (WrapFuncCode item in funcCodeCollection.getFuncCodes()) {
					if (item.getCode () == lock_code) {
						foreach (double unlockvalue in funcCode.getUnLockValue()) 
						{
							if (unlockvalue.ToString () == item.getValue ().ToString ()) {
								//ロック解除されているため、設定編集ができる
								return true;
							}
						}

						//ファンクションコードのひもづくロックコード値が未解除であったら、抜ける
						Common.dispWarning (Resources.WarnMsg_NoChangableFuncCode);
						return false;
					}
				}
			}
			return true;
		}

		//ファンクションコードの値を設定する際のタイミングクラス
		private void LET_DataGridView_ChangeSetValue(bool Click_flg)
		{
		    // Opens the value dialog for text-box set-value cells and applies the confirmed value
		    // with undo support.
		    if (!ExistCell())
		    {
		        return;
		    }
			if (!isSetValueChangable())
			{
				return;
			}
			int row_no = LET_dataGridView.CurrentCell.RowIndex;
			WrapFuncCode funcCode = funcCodeCollection.getFuncCode(row_no);

			// Codes with attribute 0 get no dialog.
			if (funcCode.getZokusei() == 0)
            {
                return;
            }
			// クリック　かつ　　3列目（設定値）でないならば、終了
			if (Click_flg)
			{
                if (LET_dataGridView.CurrentCell.ColumnIndex != 3)
                {
                    return;
                }
			}

			if (LET_dataGridView.Rows[row_no].Cells[3].ReadOnly)
            {
                return;
            }

			if (LET_dataGridView.CurrentCell.Value == null)
            {
                return;
			}

			// Only text-box cells use the dialog; combo cells are edited in place.
			if (LET_dataGridView.Rows[row_no].Cells[3].GetType() == typeof(DataGridViewTextBoxCell))
			{
					LET_dataGridView.EndEdit();

					// セルの取得と設定値の文字列の取得
					DataGridViewTextBoxCell tbCell = LET_dataGridView.Rows[row_no].Cells[3] as DataGridViewTextBoxCell;
					bool isHex = false;
					// A non-empty column 17 marks the code as shown in hex.
					if (LET_dataGridView.Rows[row_no].Cells[17].Value.ToString () != "")
					{
						isHex = true;
					}
					//Filter用変数
					int flgNum = funcCode.getCancelBitArray();
					// The dialog gets the cell, the hex mode, the cancel bits as a byte, the
					// decimals, the data format and limits from the collection.
					Dialog_FuncCodeSet funcCodeSetDialog = new Dialog_FuncCodeSet(tbCell, isHex, (byte)flgNum, (int)funcCode.getDecimal(),
																					funcCode.getDataFormat(), this.funcCodeCollection.getMaxFrequency(),
										this.funcCodeCollection.getRegion(), this.funcCodeCollection.getCapacityValue(),IsVG7());
					  funcCodeSetDialog.StartPosition = FormStartPosition.CenterParent;
					// ダイアログに渡す設定値の数値を加工する
					string dialogValue=this.ToDataGridString(funcCode.getValue(), funcCode);
					funcCodeSetDialog.SetVal(dialogValue);
					// ダイアログでOKボタンされて閉じられた場合は以下の処理を行う
					if (funcCodeSetDialog.ShowDialog() == DialogResult.OK)
					{
						// The undo snapshot is saved only on OK, before the cell text changes.
						LET_DataGridView_UndoSave(tbCell.RowIndex, tbCell.Value.ToString(), funcCode.getValue(), funcCode.getChangeFlg(), funcCode.getErrorFlg());

						// 設定値の文字列を加工する
						if (isHex)
						{
						    // The dialog returns decimal text, so for hex codes "31" is shown as
						    // "0x1F".
						    tbCell.Value = "0x" + int.Parse(funcCodeSetDialog.GetValue).ToString("X");
						}
						else
						{
						    tbCell.Value = funcCodeSetDialog.GetValue;
						}
					    //_アンドゥ用クラスに設定	
					    stUndo.CurrentUndo.stroldCodeValTmp = LET_dataGridView.CurrentCell.Value.ToString();
					    stUndo.CurrentUndo.droldCodeValTmp = funcCode.getValue();
					    stUndo.CurrentUndo.noldChg_Flg = funcCode.getChangeFlg();
					    stUndo.CurrentUndo.byoldInvWriteflg = funcCode.getErrorFlg();

                        // 設定値を機能コードに書き込む
                        this.FuncCodeSetData_UpData(row_no, funcCodeSetDialog.GetFuncCodeSetData);
					}
					// The marker and colour are refreshed even when the dialog is cancelled.
					DataGridView_ChangeAsterisk(row_no, funcCode.getValue(), funcCode.getDefaltValue());
					DataGridView_FontColorChange(row_no);
					//1列目に飛ばされて解説が変更されているため
					LET_dataGridView.Invalidate();
					// The dialog is disposed by hand because ShowDialog does not dispose it on
					// close.
					funcCodeSetDialog.Dispose();
				}
		}
		#endregion sub
	}
}
