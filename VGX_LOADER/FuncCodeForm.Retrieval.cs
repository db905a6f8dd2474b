/*
 * Filters the function-code grid by search terms, fills the comparison columns, refreshes the file
 * and inverter information tab, and reloads everything when a definition file is changed.
 * Retrieval_FuncCodeForm splits the search text with MakeWord_Retrieval, which uses strCspn, and
 * reads its options from retrievalState. It then passes each row from 0 to grid_no to the AND or
 * OR matcher, shows or hides the row, and returns the first matching index. The methods share
 * funcCodeCollection, LET_dataGridView, grid_no, isRunComp and nInitSetVal. Change_DefinitionFile
 * resets grid_no after rebuilding the grid, so the search loops cover the new row count.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using static VGX_LOADER.Class.CINIread;
using Microsoft.VisualBasic;
using VGX_LOADER.Properties;

namespace VGX_LOADER
{
    public partial class FuncCodeForm : Form
    {
        #region publicメソッド
        /// <summary>
        /// 機能コード検索
        /// </summary>
        /// <returns>最初に一致した行のインデックス</returns>
        public int Retrieval_FuncCodeForm()
        {
            bool capitalFlg = false;  				// 大文字小文字を区別するflg　true 大文字小文字を区別
            bool typeFlg = false;     				// 全角半角を区別するフラグ   true 区別する
            string[] retrievalArrey;    			// 文字列を分割して格納
            string[] copyRetrievalArrey;
            // Returned as 0 both when nothing matches and when row 0 is the first match.
            int retIndex = 0;                       // 最初の行を保持するため
            int i = 0;
            bool retStart = false;                  // 最初の行を保持するため
            
            // An empty search string returns before any row is touched, so every row keeps its
            // current visibility.
            if (retrievalStr == "")
            {
                return 0;
            }
            
            //1.検索文字列を空白で区切って配列に入れる
            retrievalArrey = MakeWord_Retrieval(retrievalStr);
            //2.コピー用の配列を作る
            copyRetrievalArrey = new string[retrievalArrey.Length];
            // Retrieval_AND_FuncCodeForm blanks each term it has matched in the array it is given.
            // This pristine copy is written back over retrievalArrey before every row so each row
            // starts with the full term list.
            retrievalArrey.CopyTo(copyRetrievalArrey, 0);

            //3.判定処理を行う
            capitalFlg = ((retrievalState & 0x02) == 0x02);
            // retrievalState is a bit set. Bit 0x01 selects AND (set) or OR (clear), 0x02 makes
            // the match case-sensitive, and 0x04 makes it width-sensitive. For example, 0x05 means
            // AND, case-insensitive and width-sensitive.
            typeFlg = ((retrievalState & 0x04) == 0x04);            

            // For model 2, only rows whose code passes isVG5Node are searched; for model 0, those
            // rows are skipped. Any other model value searches every row.
            int model = (int)this.funcCodeCollection.getVGModel(CODE_VG_MODE);

            // Each search mode has three tiers. With isDecodeSecretCode2 every row is searched
            // regardless of getSecret. With isDecodeSecretCode1 rows whose secret is 0 or 1 are
            // searched. Otherwise only secret 0 rows are. A row skipped by `continue` or by the
            // secret test never has Visible set, so it keeps whatever visibility it had.
            if ((retrievalState & 0x01) == 0x01)        // AND検索
            {
                if (isDecodeSecretCode2())
                {
                    // The bound is inclusive because grid_no holds the row count minus one, as set
                    // in Change_DefinitionFile.
                    for (i = 0; i < this.grid_no + 1; i++)
                    {
                        WrapFuncCode wfc = this.funcCodeCollection.getFuncCode(i);
                        if (model == 2 && !isVG5Node(wfc.getCode())) continue;
                        if (model == 0 && isVG5Node(wfc.getCode())) continue;
                        // Restores the terms blanked by the previous row's AND match.
                        copyRetrievalArrey.CopyTo(retrievalArrey, 0);
                        if (Retrieval_AND_FuncCodeForm(retrievalArrey, i, capitalFlg, typeFlg) == 1)
                        {
                            LET_dataGridView.Rows[i].Visible = true;
                            // retStart makes sure only the first visible match is recorded in
                            // retIndex. Later matches are shown but do not move the returned
                            // index.
                            if (retStart == false)
                            {
                                retStart = true;
                                retIndex = i;
                            }

                        }
                        else
                        {
                            LET_dataGridView.Rows[i].Visible = false;
                        }
                    }
                }
                else if (isDecodeSecretCode1())
                {
                    for (i = 0; i < this.grid_no + 1; i++)
                    {

                        WrapFuncCode wfc = this.funcCodeCollection.getFuncCode(i);
                        if (model == 2 && !isVG5Node(wfc.getCode())) continue;
                        if (model == 0 && isVG5Node(wfc.getCode())) continue;
                        copyRetrievalArrey.CopyTo(retrievalArrey, 0);
                        // Rows with a secret value other than 0 or 1 are neither shown nor hidden
                        // here.
                        if (wfc.getSecret() == 1 || wfc.getSecret() == 0)
                        {
                            if (Retrieval_AND_FuncCodeForm(retrievalArrey, i, capitalFlg, typeFlg) == 1)
                            {
                                LET_dataGridView.Rows[i].Visible = true;
                                if (retStart == false)
                                {
                                    retStart = true;
                                    retIndex = i;
                                }

                            }
                            else
                            {
                                LET_dataGridView.Rows[i].Visible = false;
                            }
                        }
                    }
                }
                else
                {
                    for (i = 0; i < this.grid_no + 1; i++)
                    {
                        WrapFuncCode wfc = this.funcCodeCollection.getFuncCode(i);
                        if (model == 2 && !isVG5Node(wfc.getCode())) continue;
                        if (model == 0 && isVG5Node(wfc.getCode())) continue;
                        copyRetrievalArrey.CopyTo(retrievalArrey, 0);
                        // In the lowest tier only secret 0 rows are evaluated. Rows with any other
                        // secret value keep their previous visibility.
                        if (wfc.getSecret() == 0)
                        {
                            int ret = Retrieval_AND_FuncCodeForm(retrievalArrey, i, capitalFlg, typeFlg);
                            if (ret == 1)
                            {
                                LET_dataGridView.Rows[i].Visible = true;
                                if (retStart == false)
                                {
                                    retStart = true;
                                    retIndex = i;
                                }

                            }
                            else
                            {
                                LET_dataGridView.Rows[i].Visible = false;
                            }                        
                        }
                    }
                }
            }
            else                                    //OR検索
            {
                if (isDecodeSecretCode2())
                {
                    for (i = 0; i < this.grid_no + 1; i++)
                    {
                        WrapFuncCode wfc = this.funcCodeCollection.getFuncCode(i);
                        if (model == 2 && !isVG5Node(wfc.getCode())) continue;
                        if (model == 0 && isVG5Node(wfc.getCode())) continue;
                        // No copy restore is needed in OR mode, because Retrieval_OR_FuncCodeForm
                        // only reads the term array.
                        if (Retrieval_OR_FuncCodeForm(retrievalArrey, i, capitalFlg, typeFlg) == 1)
                        {
                            LET_dataGridView.Rows[i].Visible = true;
                            if (retStart == false)
                            {
                                retStart = true;
                                retIndex = i;
                            }

                        }
                        else
                        {
                            LET_dataGridView.Rows[i].Visible = false;
                        }
                    }
                }
                else if (isDecodeSecretCode1())
                {
                    for (i = 0; i < this.grid_no + 1; i++)
                    {
                        WrapFuncCode wfc = this.funcCodeCollection.getFuncCode(i);
                        if (model == 2 && !isVG5Node(wfc.getCode())) continue;
                        if (model == 0 && isVG5Node(wfc.getCode())) continue;
                        // Same tier rule as the AND branch: secret 0 or 1 rows are tested, and the
                        // rest are left untouched.
                        if (wfc.getSecret() == 1 || wfc.getSecret() == 0)
                        {
                            if (Retrieval_OR_FuncCodeForm(retrievalArrey, i, capitalFlg, typeFlg) == 1)
                            {
                                LET_dataGridView.Rows[i].Visible = true;
                                if (retStart == false)
                                {
                                    retStart = true;
                                    retIndex = i;
                                }

                            }
                            else
                            {
                                LET_dataGridView.Rows[i].Visible = false;
                            }
                        }
                    }
                }
                else
                {
                    for (i = 0; i < this.grid_no + 1; i++)
                    {
                        WrapFuncCode wfc = this.funcCodeCollection.getFuncCode(i);
                        if (model == 2 && !isVG5Node(wfc.getCode())) continue;
                        if (model == 0 && isVG5Node(wfc.getCode())) continue;
                        if (wfc.getSecret() == 0)
                        {
                            if (Retrieval_OR_FuncCodeForm(retrievalArrey, i, capitalFlg, typeFlg) == 1)
                            {
                                LET_dataGridView.Rows[i].Visible = true;
                                if (retStart == false)
                                {
                                    retStart = true;
                                    retIndex = i;
                                }

                            }
                            else
                            {
                                LET_dataGridView.Rows[i].Visible = false;
                            }
                        }
                    }
                }
            }
            //最初に一致した行のインデックスを返す
            return retIndex;
        }

        /// <summary>
        /// Gridの特定行のCellに検索文字列が含まれていたらtrueを返却　AND抽出
        /// </summary>
        /// <param name="retrievalArrey">検索文字列</param>
        /// <param name="rowNo">tagridの特定行：機能コードのインデックス</param>
        /// <param name="capitalFlg">大文字小文字を区別するかどうかのフラグ</param>
        /// <param name="typeFlg">全角半角を区別するかどうかのフラグ</param>
        /// <returns>0：false 1：true</returns>
        public int Retrieval_AND_FuncCodeForm(string[] retrievalArrey, int rowNo, bool capitalFlg, bool typeFlg)
        {

            // Scans columns 0 to 15, skipping column 4, which LET_DataGridView_SetComparisonValue
            // fills with comparison text. Each term found in any column is counted and then
            // blanked so it is not counted again. The row matches once every term has been found,
            // even if the terms sit in different columns. Example: with terms f0 and ramp, f0
            // found in column 0 and ramp in column 2 bring matchedTermCount to 2 after column 2,
            // so the method returns 1.
            string target;          // 判定対象文字列　
            string[] copyTarget;    // 判定対象文字列　
            string target2 = "";    // 判定対象文字列
            int i = 0;
            int j = 0;
            int colCount = 0;
            // Not reset per column. The count runs across the whole row, which is what allows the
            // terms to be spread over several cells.
            int matchedTermCount = 0;
            int ret = 0;

            WrapFuncCode wfc = this.funcCodeCollection.getFuncCode(rowNo);

            for (; i < 16; i++)
            {
                //4. DataGridの列ごとに文字列を判定
                if (i != 4)
                {
                    // Null cells are skipped entirely, including the completion check below.
                    if (LET_dataGridView.Rows[rowNo].Cells[i].Value != null)
                    {
                        if (i == 3)
                        {
                            if (wfc.getEditTypeFlg() == 1)
                            {
                                // For list-type rows (getEditTypeFlg 1), only the leading token
                                // before the first ':' and the first space is searched. For
                                // example, a cell reading "12 : Auto" becomes "12", so the option
                                // text is not searchable.
                                copyTarget = LET_dataGridView.Rows[rowNo].Cells[i].Value.ToString().Split(':');
                                copyTarget[0] = copyTarget[0].Trim();
                                copyTarget = copyTarget[0].Split(' ');
                                target = copyTarget[0];
                            }
                            else
                            {
                                target = LET_dataGridView.Rows[rowNo].Cells[i].Value.ToString();
                            }
                        }
                        else
                        {
                            target = LET_dataGridView.Rows[rowNo].Cells[i].Value.ToString();
                        }
                        // 大文字小文字の判定　小文字に変換
                        if (capitalFlg == false)
                        {
                            // Lower-casing both the cell text and each term gives a
                            // case-insensitive comparison when case is not distinguished.
                            target = target.ToLower();
                        }
                        // 全角半角の判定　半角に変換 ja,enを判定
                        if (typeFlg == false)
                        {
                            if (FormSource.MainForm.SettingFile.MainSetting.Default.Language == "ja")
                            {
                                // Narrowing full-width characters to half-width is applied only
                                // when the UI language setting is "ja". In other languages typeFlg
                                // has no effect.
                                target = Strings.StrConv(target, VbStrConv.Narrow, 0);
                            }
                        }

                        for (j = 0; j < retrievalArrey.Length; j++)
                        {
                            // Terms already matched in an earlier column were set to "" and are
                            // skipped here.
                            if (retrievalArrey[j] != "")
                            {
                                target2 = retrievalArrey[j];
                                // 大文字小文字の判定　小文字に変換
                                if (capitalFlg == false)
                                {
                                    target2 = target2.ToLower();
                                }
                                // 全角半角の判定　半角に変換
                                if (typeFlg == false)
                                {
                                    if (FormSource.MainForm.SettingFile.MainSetting.Default.Language == "ja")
                                    {
                                        target2 = Strings.StrConv(target2, VbStrConv.Narrow, 0);
                                    }
                                }
                                ret = target.IndexOf(target2);
                                if (ret != -1)
                                {
                                    matchedTermCount++;
                                    retrievalArrey[j] = "";
                                }
                            }
                        }
                        // Compares against the full array length, so the row matches only after
                        // every term has been counted once.
                        if (matchedTermCount == retrievalArrey.Length)
                        {
                            colCount = 1;
                            break;

                        }
                    }
                }
            }
            return colCount;
        }

        /// <summary>
        /// Gridの特定行のCellに検索文字列が含まれていたらtrueを返却　OR抽出
        /// </summary>
        /// <param name="retrievalArrey">検索文字列</param>
        /// <param name="rowNo">tagridの特定行：機能コードのインデックス</param>
        /// <param name="capitalFlg">大文字小文字を区別するかどうかのフラグ</param>
        /// <param name="typeFlg">全角半角を区別するかどうかのフラグ</param>
        /// <returns>0：false 1：true</returns>
        public int Retrieval_OR_FuncCodeForm(string[] retrievalArrey, int rowNo, bool capitalFlg, bool typeFlg)
        {

            // Works like the AND matcher over columns 0 to 15, except column 4, but the row
            // matches as soon as any single term is found in any searched column. The term array
            // is never modified. Because String.IndexOf("") returns 0, an empty term matches every
            // non-null cell.
            string target;          // 判定対象文字列　
            string[] copyTarget;    // 判定対象文字列　
            string target2 = "";    // 判定対象文字列
            int i = 0;
            int j = 0;
            int matchedTermCount = 0;
            int colCount = 0;
            int ret = 0;

            WrapFuncCode wfc = this.funcCodeCollection.getFuncCode(rowNo);

            for (; i < 16; i++)
            {
                // Reset per column; a nonzero count here only means some term hit this column.
                matchedTermCount = 0;
                //4. DataGridの列ごとに文字列を判定
                if (i != 4)
                {
                    if (LET_dataGridView.Rows[rowNo].Cells[i].Value != null)
                    {
                        if (i == 3)
                        {
                            if (wfc.getEditTypeFlg() == 1)
                            {
                                // Same list-type reduction as the AND matcher: only the token
                                // before ':' and the first space is searched.
                                copyTarget = LET_dataGridView.Rows[rowNo].Cells[i].Value.ToString().Split(':');
                                copyTarget[0] = copyTarget[0].Trim();
                                copyTarget = copyTarget[0].Split(' ');
                                target = copyTarget[0];
                            }
                            else
                            {
                                target = LET_dataGridView.Rows[rowNo].Cells[i].Value.ToString();
                            }
                        }
                        else
                        {
                            target = LET_dataGridView.Rows[rowNo].Cells[i].Value.ToString();
                        }
                        // 大文字小文字の判定　小文字に変換
                        if (capitalFlg == false)
                        {
                            target = target.ToLower();
                        }
                        // 全角半角の判定　半角に変換 ja,enを判定
                        if (typeFlg == false)
                        {
                            if (FormSource.MainForm.SettingFile.MainSetting.Default.Language == "ja")
                            {
                                target = Strings.StrConv(target, VbStrConv.Narrow, 0);
                            }
                        }
                        for (j = 0; j < retrievalArrey.Length; j++)
                        {
                            target2 = retrievalArrey[j];
                            // 大文字小文字の判定　小文字に変換
                            if (capitalFlg == false)
                            {
                                target2 = target2.ToLower();
                            }
                            // 全角半角の判定　半角に変換
                            if (typeFlg == false)
                            {
                                if (FormSource.MainForm.SettingFile.MainSetting.Default.Language == "ja")
                                {
                                    target2 = Strings.StrConv(target2, VbStrConv.Narrow, 0);
                                }
                            }
                            ret = target.IndexOf(target2);
                            if (ret != -1)
                            {
                                matchedTermCount++;
                                // The first hit is enough for OR, so the remaining terms are not
                                // tested.
                                break;
                            }
                        }
                        if (matchedTermCount != 0)
                        {
                            colCount = 1;
                            // Stops scanning further columns once this row is known to match.
                            break;
                        }
                    }
                }
            }
            return colCount;
        }
        #endregion //publicメソッド

        #region privateメソッド
        /// <summary>
        /// 抽出パラメータを名称で分類
        /// </summary>
        /// <param name="tmpStr">抽出文字列</param>
        /// <returns>抽出文字列配列</returns>
        private string[] MakeWord_Retrieval(string tmpStr)
        {
            // Each pass uses strCspn to find the next space or quote. For a quote, the term runs
            // to the first space after the closing quote. The term is added to bf, S is cut after
            // it, and leading spaces are trimmed. Loop ends when no separator remains (m becomes
            // -1) after adding the rest of S. Trace for abc "x y" z: passes yield abc, then "x y",
            // then z. An unclosed quote takes the rest of the string as one term.
            string S = tmpStr;
            string[] outStr;
            ArrayList bf;
            bf = new ArrayList();

            int n;
            int m = 0;
            for (n = 0; n >= 0; n = m)
            {
                m = strCspn(S, " \"");
                string DisptempString;
                if (m >= 0)
                {
                    // Inside a quoted phrase, the spaces are not separators. The search jumps to
                    // the closing quote and then to the next space after it.
                    if (S[m] == '"')
                    {
                        m = S.IndexOf("\"", m + 1);
                        if (m != -1)
                        {
                            // If no space follows the closing quote, m becomes -1 and the whole
                            // remainder of S is taken as the last term below.
                            m = S.IndexOf(' ', m);
                        }
                    }
                    if (m >= 0)
                    {
                        DisptempString = S.Substring(0, m);
                        if (DisptempString != string.Empty)
                        {
                            bf.Add(DisptempString);
                        }
                        // S keeps the separator at position m; TrimStart then drops it and any run
                        // of spaces, so repeated spaces never produce empty terms.
                        S = S.Substring(m);
                        S = S.TrimStart(' ');
                    }
                    else if (S != string.Empty)
                    {
                        bf.Add(S);
                    }
                }
                else if (S != string.Empty)
                {
                    bf.Add(S);
                }
                string[] arg = new string[bf.Count];
                bf.CopyTo(arg);
                // Strips the quotes from the most recently added term. Text before the first quote
                // is dropped and text from the last quote on is cut. For example, "x y" becomes x
                // y, and ab"cd ef" becomes cd ef. bf is updated as well because bf is what the
                // method returns.
                if (arg.GetUpperBound(0) >= 0)
                {
                    string temp = arg[(arg.GetUpperBound(0))];
                    int stI = temp.IndexOf("\"");
                    if (stI >= 0)
                    {
                        temp = temp.Substring(stI + 1);
                        stI = temp.LastIndexOf("\"");
                        if (stI >= 0)
                        {
                            temp = temp.Substring(0, stI);
                        }

                        arg.SetValue(temp, (arg.GetUpperBound(0)));
                        bf[arg.GetUpperBound(0)] = temp;
                    }
                }
            }
            outStr = new string[bf.Count];
            bf.CopyTo(outStr);
            return outStr;
        }

        /// <summary>
        /// Returns the index of the first character in tmpStr1 that appears anywhere in tmpStr2, or
        /// -1 if none does or tmpStr1 is empty. For example, strCspn("ab c", " \"") returns 2.
        /// </summary>
        private int strCspn(string tmpStr1, string tmpStr2)
        {
            int check = -1;
            // 順次、検索位置を演算していく。
            for (int i = 0; i < tmpStr1.Length; i++)
            {
                for (int j = 0; j < tmpStr2.Length; j++)
                {
                    if (tmpStr1[i] == tmpStr2[j])
                    {
                        check = i;
                        return check;
                    }
                }
            }
            return check;
        }
        #endregion privateメソッド
        #region 独自メソッド
        /// <summary>
        /// 比較値を初期化する
        /// </summary>
        private void LET_DataGridView_InitComparisonValue()
        {
            // Clears the comparison flag in column 18 and the comparison text in column 4 on every
            // grid row before new values are written.
            foreach (DataGridViewRow myRow in LET_dataGridView.Rows)
            {
                myRow.Cells[18].Value = 0;
                myRow.Cells[4].Value = "";
            }
        }

        /// <summary>
        /// DataGridViewに比較値をセットする。
        /// </summary>
        private void LET_DataGridView_SetComparisonValue()
        {
            // Rows are matched to function codes by position. Row n receives the nth entry of
            // getFuncCodes, so the grid must list the codes in the same order and have at least as
            // many rows.
            int num = 0;
            ArrayList comp = this.funcCodeCollection.getFuncCodes();
            foreach (WrapFuncCode wfc in comp)
            {
                DataGridViewRow row = LET_dataGridView.Rows[num++];
                row.Cells[18].Value = wfc.getComparisonFlg();
                row.Cells[4].Value = ToDataGridString(wfc.getComparisonValue(), wfc);
            }
        }

        /// <summary>
        /// 比較を行い、プロパティにセットする
        /// 実行状態へ移行
        /// </summary>
        private void LET_DataGridView_Comp()
        {
            // Marks the form as comparing, then clears old comparison values before setting new
            // ones, so rows without a comparison entry end up blank. It switches the grid to the
            // comparison columns and selects the comparison tree node. Change_DefinitionFile turns
            // isRunComp back off.
            isRunComp = true;
            LET_DataGridView_InitComparisonValue();
            LET_DataGridView_SetComparisonValue();
            LET_DataGridView_CompChangeColumns(true);
            LET_ChangeSelectTree("ComparisonNode");
        }

        /// <summary>
        /// エラーダイアログを表示する
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        public void Disp_Error_Dialog(int errorCode)
        {
            //エラーダイアログを表示する
            switch (errorCode)
            {
                // Codes other than 1, 35, 36 and 99 show no dialog.
                case 1:			//入力された項目が不正だった
                    Common.dispWarning(Resources.InfoMsg_ParameterError);
                    break;
                case 35:
                    Common.dispWarning(Resources.InfoMsg_UserCancel);
                    break;
                case 36:				// エラーコード変換時にエラーが発生した
                    Common.dispWarning(Resources.WarnMsg_StatusErr_01H);
                    break;
                case 99:
                    Common.dispWarning(Resources.WarnMsg_ProtectF00);
                    break;
            }
            return;
        }

        /// <summary>
        /// 独自形式ファイルのExportを行う
        /// </summary>
        public void ExportDefineFile()
        {
            // The dialog starts in the folder and with the file name of the currently opened file.
            // The collection exports only when the user confirms with OK.
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
            dlg.InitialDirectory = System.IO.Path.GetDirectoryName(this.funcCodeCollection.getOpenDspFile());
            dlg.FileName = System.IO.Path.GetFileName(this.funcCodeCollection.getOpenDspFile());
            dlg.Filter = Properties.Resources.ExportDlg_FileName_DefineFile + "|" + Properties.Resources.ExportDlg_Filter_DefineFile;
            dlg.Title = Properties.Resources.ExportDlg_Title;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                this.funcCodeCollection.exportFile(dlg.FileName);
            }
            }
        }
        /// <summary>
        /// インバーター情報を表示する
        /// </summary>
        private void UpdateFileInfo()
        {
            // With no save path the form's FuncCodeName is shown; otherwise only the file-name
            // part of the path is shown.
            string filePath = this.funcCodeCollection.getSaveFilePath();
            if (filePath == "")
            {
                filePath = this.FuncCodeName;
            }
            else
            {
                filePath = System.IO.Path.GetFileName(filePath);
            }
            FIT_Label_FileNameData = filePath;

            // The F80 combo handler is detached while the list is rebuilt and its index set, so
            // these changes do not call SetCurrentRatingSwitch. If any step throws, such as a
            // missing F80 code, the handler is not reattached and both F80 controls are hidden.
            try
            {
                //機能コードF80との連動を行う
                FIT_comboBoxCurrentRaitingSwitch.SelectedIndexChanged -= new EventHandler(FIT_comboBoxCurrentRaitingSwitch_SelectedIndexChanged);

                WrapFuncCode wfc = this.funcCodeCollection.getFuncCode("F80");
                string contents = wfc.getListContents();
                // The F80 list contents are a comma-separated string, and each piece becomes one
                // combo item.
                string[] list = contents.Split(',');
                FIT_comboBoxCurrentRaitingSwitch.Items.Clear();
                FIT_comboBoxCurrentRaitingSwitch.Items.AddRange(list);

                string longest = "";
                foreach (string item in FIT_comboBoxCurrentRaitingSwitch.Items)
                {
                    // Longest is judged by character count, not by rendered width.
                    if (item.Length > longest.Length)
                    {
                        longest = item;
                    }
                }

                Size size = TextRenderer.MeasureText(longest, FIT_comboBoxCurrentRaitingSwitch.Font);
                // The drop-down is made 30 pixels wider than the measured longest item.
                FIT_comboBoxCurrentRaitingSwitch.DropDownWidth = size.Width + 30;

                int current = Convert.ToInt32(wfc.getValue());
                // The F80 value is used directly as the item index, so a value of 2 selects the
                // third item.
                FIT_comboBoxCurrentRaitingSwitch.SelectedIndex = current;
                FIT_comboBoxCurrentRaitingSwitch.SelectedIndexChanged += new EventHandler(FIT_comboBoxCurrentRaitingSwitch_SelectedIndexChanged);
            }
            catch
            {
                FIT_LabelCurrentRatingSwitch.Visible = false;
                FIT_comboBoxCurrentRaitingSwitch.Visible = false;
            }

            string[] list_kataban = API.GetModelList();
            try
            {
                // If the model code cannot be mapped, a warning is shown and the method returns.
                // Region, voltage, capacity, file and comment labels then keep their previous
                // contents.
                NKisyu = API.ToModelIndex(this.funcCodeCollection.getModelCode());
            }
            catch (Exception)
            {
                Common.dispWarning(Resources.WarnMsg_KisyuCode);
                return;
            }
            int kisyu = API.ToModelIndex(this.funcCodeCollection.getModelCode());
            FIT_Label_TypeData = list_kataban[kisyu];

            // ベースID
            if (this.funcCodeCollection.getFuncCode("r62").getValue() > 0)
            {
                // The three base IDs are shown as four-digit upper-case hex only when r62 is
                // positive. For example, r62 = 4660 shows H11234. r63 and r64 are formatted even
                // if they are zero.
                label_MainData.Text = "H1" + Convert.ToString((int.Parse(this.funcCodeCollection.getFuncCode("r62").getValue().ToString())), 16).PadLeft(4, '0').ToUpper();
                label_MoterData.Text = "H2" + Convert.ToString((int.Parse(this.funcCodeCollection.getFuncCode("r63").getValue().ToString())), 16).PadLeft(4, '0').ToUpper();
                label_PanelData.Text = "K " + Convert.ToString((int.Parse(this.funcCodeCollection.getFuncCode("r64").getValue().ToString())), 16).PadLeft(4, '0').ToUpper();                            
            }
            else
            {
                label_MainData.Text = "H1----";
                label_MoterData.Text = "H2----";
                label_PanelData.Text = "K ----";
            }

            //オプション情報
            label_OptionData.Text = string.Empty;
            // Option lines are built only for model index 0. For each of r131 to r136 that is
            // positive, the option name is read from Option.INI in the startup folder under the
            // port's section with key "OpNo" plus the value. For example, r131 = 3 reads key OpNo3
            // from section ABPort. Each line is then followed by one or two codes in hex.
            if (kisyu == 0)
            {
                label_Option.Text = "Option";
                if (this.funcCodeCollection.getFuncCode("r131").getValue() > 0)
                {
                    Class.CINIread.cIni ini = new Class.CINIread.cIni(Application.StartupPath + "\\Option.INI");
                    label_OptionData.Text += "OP_A:" + ini.GetIniString("ABPort", "OpNo" + this.funcCodeCollection.getFuncCode("r131").getValue().ToString());
                    label_OptionData.Text += " Q1" + Convert.ToString(int.Parse(this.funcCodeCollection.getFuncCode("r152").getValue().ToString()), 16).PadLeft(4, '0').ToUpper() + "\n";
                }
                if (this.funcCodeCollection.getFuncCode("r132").getValue() > 0)
                {
                    Class.CINIread.cIni ini = new Class.CINIread.cIni(Application.StartupPath + "\\Option.INI");
                    label_OptionData.Text += "OP_B:" + ini.GetIniString("ABPort", "OpNo" + this.funcCodeCollection.getFuncCode("r132").getValue().ToString());
                    label_OptionData.Text += " Q1" + Convert.ToString(int.Parse(this.funcCodeCollection.getFuncCode("r153").getValue().ToString()), 16).PadLeft(4, '0').ToUpper() + "\n";
                }
                if (this.funcCodeCollection.getFuncCode("r133").getValue() > 0)
                {
                    Class.CINIread.cIni ini = new Class.CINIread.cIni(Application.StartupPath + "\\Option.INI");
                    label_OptionData.Text += "OP_C:" + ini.GetIniString("CPort", "OpNo" + this.funcCodeCollection.getFuncCode("r133").getValue().ToString());
                    label_OptionData.Text += " Q2" + Convert.ToString(int.Parse(this.funcCodeCollection.getFuncCode("r150").getValue().ToString()), 16).PadLeft(4, '0').ToUpper() + "\n";
                }
                if (this.funcCodeCollection.getFuncCode("r134").getValue() > 0)
                {
                    Class.CINIread.cIni ini = new Class.CINIread.cIni(Application.StartupPath + "\\Option.INI");
                    label_OptionData.Text += "OP_D:" + ini.GetIniString("DPort", "OpNo" + this.funcCodeCollection.getFuncCode("r134").getValue().ToString());
                    label_OptionData.Text +=  " Q3" + Convert.ToString(int.Parse(this.funcCodeCollection.getFuncCode("r44").getValue().ToString()), 16).PadLeft(4, '0').ToUpper();
                    // r154 is appended as a second hex code only when positive; otherwise the D
                    // line ends straight away.
                    if (this.funcCodeCollection.getFuncCode("r154").getValue() > 0)
                    {
                        label_OptionData.Text +=  "  " + Convert.ToString(int.Parse(this.funcCodeCollection.getFuncCode("r154").getValue().ToString()), 16).PadLeft(4, '0').ToUpper() + "\n";
                    }
                    else
                    {
                        label_OptionData.Text += "\n";
                    }
                }
                if (this.funcCodeCollection.getFuncCode("r135").getValue() > 0)
                {
                    Class.CINIread.cIni ini = new Class.CINIread.cIni(Application.StartupPath + "\\Option.INI");
                    label_OptionData.Text += "OP_E:" + ini.GetIniString("EPort", "OpNo" + this.funcCodeCollection.getFuncCode("r135").getValue().ToString());
                    label_OptionData.Text +=  " Q4" + Convert.ToString(int.Parse(this.funcCodeCollection.getFuncCode("r155").getValue().ToString()), 16).PadLeft(4, '0').ToUpper() + " ";
                    label_OptionData.Text +=  " Q5" + Convert.ToString(int.Parse(this.funcCodeCollection.getFuncCode("r156").getValue().ToString()), 16).PadLeft(4, '0').ToUpper() + "\n";
                }
                if (this.funcCodeCollection.getFuncCode("r136").getValue() > 0)
                {
                    Class.CINIread.cIni ini = new Class.CINIread.cIni(Application.StartupPath + "\\Option.INI");
                    label_OptionData.Text += "OP_F:" + ini.GetIniString("FPort", "OpNo" + this.funcCodeCollection.getFuncCode("r136").getValue().ToString());
                }
                // Every "0000" anywhere in the text, such as a zero Q code, is shown as "----".
                // When no option is fitted, the whole label reads "----".
                if (label_OptionData.Text == string.Empty)
                {
                    label_OptionData.Text = "----";
                }
                else
                {
                    label_OptionData.Text = label_OptionData.Text.Replace("0000", "----");
                }
            }
            else
            {
                label_Option.Text = string.Empty;
                label_OptionData.Text = string.Empty;
            }
            string[] list_kataban2 = API.GetRegionList(kisyu);

            int region = this.funcCodeCollection.getRegion();
            // The region index selects the name from the region list for this model. It is also
            // kept in nInitSetVal, which Change_DefinitionFile passes to changeDefineFile.
            FIT_Label_RegionData = list_kataban2[region];
            nInitSetVal = region;

            string tmpVoltage = this.funcCodeCollection.getVoltage().ToString();
            FIT_Label_VoltageData = tmpVoltage + " V";

            //-- 適用容量(↓)
            string tmpCapacity = this.funcCodeCollection.getCapacityValue().ToString();
            FIT_Label_CapacityData = tmpCapacity + " kW";
            //-- 適用容量(↑)

            FIT_Label_NowFileData = System.IO.Path.GetFileName(this.funcCodeCollection.getOpenDspFile());
            // Read date, save path and comment come straight from the collection, with no
            // formatting.
            FIT_Label_ReadDateData = this.funcCodeCollection.getDate();
            FIT_Label_SaveFileData = this.funcCodeCollection.getFilePath();

            FIT_richTextBox_Comment.Text = this.funcCodeCollection.getComment();
        }


        /// <summary>
        /// 情報ページのEnter時の動作
        /// </summary>
        /// <param name="sender">イベント起動オブジェクト</param>
        /// <param name="e">イベント</param>
        private void FIT_TabPage_Enter(object sender, System.EventArgs e)
        {
            // The info tab is rebuilt from the collection each time it is entered, so it reflects
            // edits made on other tabs.
            this.UpdateFileInfo();
        }

        /// <summary>
        /// 機能コードF80のコンボボックスイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FIT_comboBoxCurrentRaitingSwitch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items are expected to begin with the numeric setting followed by ':'. For example,
            // "1 : ..." sets the rating switch to 1. An item without ':' makes Substring throw.
            int value = FIT_comboBoxCurrentRaitingSwitch.SelectedIndex;
            string str = (string)FIT_comboBoxCurrentRaitingSwitch.Items[value];
            str = str.Substring(0, str.IndexOf(':'));
            str = str.Trim();
            funcCodeCollection.SetCurrentRatingSwitch(int.Parse(str));

            //ツリーの変更処理
            UpdateAllFuncCodeDataGridView(String.Empty);
        }

        /// <summary>
        /// 定格可変値の変更
        /// </summary>
        /// <param name="value">変更値</param>
        private void ChangeCurrentRatingSwitch(int value)
        {
            // Sets the rating switch and refreshes the grid with "F80", whereas the combo handler
            // passes an empty code.
            funcCodeCollection.SetCurrentRatingSwitch(value);
            this.UpdateAllFuncCodeDataGridView("F80");
        }

        /// <summary>
        /// 地域切替後の表示更新
        /// </summary>
        /// <param name="code">機能コードの番号</param>
        private void UpdateChangeRegionFuncCodeDataGridView(string code)
        {
            //ツリーの変更処理
            this.UpdateAllFuncCodeDataGridView(code);

            //地域切替時の初期値をセットする
            foreach (DataGridViewRow myRow in LET_dataGridView.Rows)
            {
                // Runs after the refresh so that column 3 already holds the values for the new
                // region. Column 19 snapshots those values, and column 20 is cleared to 0.
                myRow.Cells[19].Value = myRow.Cells[3].Value;
                myRow.Cells[20].Value = 0;
            }
        }

        /// <summary>
        /// インバーター選択変更時のイベント処理
        /// </summary>
        /// <param name="sender">イベント起動オブジェクト</param>
        /// <param name="e">イベント</param>
        private void comboBox_INV_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Forwards the combo event unchanged to ChangeTargetInverter.
            this.ChangeTargetInverter(sender, e);
        }

        /// <summary>
        /// コメント欄に入力のイベント処理
        /// </summary>
        /// <param name="sender">イベント起動オブジェクト</param>
        /// <param name="e">イベント</param>
        private void FIT_richTextBox_Comment_Change(object sender, System.EventArgs e)
        {
            this.FIT_CommentSet();
        }

        /// <summary>
        /// LET_DataGridViewからフォーカスが外れた場合色変更
        /// </summary>
        /// <param name="sender">イベント起動オブジェクト</param>
        /// <param name="e">イベント</param>
        private void LET_dataGridView_Leave(object sender, System.EventArgs e)
        {
            // A silver selection while the grid lacks focus, and the system highlight colour on
            // Enter, show which control currently has focus.
            LET_dataGridView.DefaultCellStyle.SelectionBackColor = Color.Silver;
        }

        /// <summary>
        /// LET_DataGridViewにフォーカスがいった場合色変更
        /// </summary>
        /// <param name="sender">イベント起動オブジェクト</param>
        /// <param name="e">イベント</param>
        private void LET_dataGridView_Enter(object sender, System.EventArgs e)
        {
            LET_dataGridView.DefaultCellStyle.SelectionBackColor = SystemColors.Highlight;
        }

        /// <summary>
        /// LET_DataGridViewのセルをクリックした場合のイベント
        /// </summary>
        /// <param name="sender">イベント起動オブジェクト</param>
        /// <param name="e">イベント</param>
        private void LET_dataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// コメント欄への入力に関する操作
        /// </summary>
        private void FIT_CommentSet()
        {
            bool result = false;
            // setComment returns false when it rejects the text. The box is then restored to the
            // stored comment after the warning.
            result = this.funcCodeCollection.setComment(FIT_richTextBox_Comment.Text);
            if (result == false)
            {               
                Common.dispWarning(Resources.WarnMsg_CommentSize);
                FIT_richTextBox_Comment.Text = this.funcCodeCollection.getComment();
            }
        }

        /// <summary>
        /// 定義ファイルを変更する
        /// </summary>
        private void Change_DefinitionFile()
        {
            // changeDefineFile receives the model, region, capacity and voltage fields set
            // elsewhere. A nonzero result shows a warning and returns before anything on the form
            // is rebuilt.
            int result = 0;

            this.funcCodeCollection.getSizeAllFuncCode();
            result = this.funcCodeCollection.changeDefineFile(FileNamePath, nKisyu, nInitSetVal, nINVCapa, nVolt, nCapa);

            if (result != 0)
            {
                Common.dispWarning(Resources.WarnMsg_FileOpen);
                return;
            }

            this.dispErrorCreateList();

            // Mode 1 from the parent MainForm passes false to dispFileReadError, and every other
            // mode passes true.
            if (((MainForm)MdiParent).GetMode() == 1)
            {
                this.dispFileReadError(false);
            }
            else
            {
                this.dispFileReadError(true);
            }

            // The comparison state is cleared before the grid is rebuilt, matching the comparison
            // columns being hidden below.
            isRunComp = false;
            this.CreateFuncCodeDataGridView();				//機能を全てDataGridViewに表示

            // grid_no must be reset after the grid is recreated, because the search loops in
            // Retrieval_FuncCodeForm run from 0 to grid_no inclusive.
            this.grid_no = this.funcCodeCollection.getSizeAllFuncCode() - 1;
            this.LET_MakeTree_GroupNode();
            this.LET_MakeTree_CommNode();

            this.LET_DataGridView_CompChangeColumns(false);
            // Selects the first tree node, which assumes the rebuilt tree has at least one root
            // node.
            this.LET_treeView_FuncCode.SelectedNode = this.LET_treeView_FuncCode.Nodes[0];
            this.LET_treeView_FuncCode.Focus();

            //リストでフィルタの実行フラグをすべてON　 
            this.FilterAllList();
            // Resets the undo index so earlier edits cannot be undone against the new definition
            // file.
            this.stUndo.index = 0;

            // Model code 6 shows the ATT tab as the second tab, inserting it only if it is absent,
            // and initialises it. Other models remove the tab.
            if (funcCodeCollection.getModelCode() == 6)
            {
                if (!FuncCode_tabControl.TabPages.Contains(ATT_tabPage))
                {
                    FuncCode_tabControl.TabPages.Insert(1, ATT_tabPage);
                }
                this.InitAoutTuningTub();
            }
            else
            {
                FuncCode_tabControl.TabPages.Remove(ATT_tabPage);
            }


        }
        #endregion 独自メソッド
    }
}
