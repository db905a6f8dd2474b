/*
 * Prints the function-code list page by page and controls which rows of the function-code grid are
 * visible. Printing is a state machine: its status, line, data-row and page fields persist between
 * PrintPage calls, so each page resumes where the last one stopped, and a simulated line count
 * gives the page total shown in the footer. The filters pair grid row i with getFuncCode(i). Most
 * of them hide every row first, then show the rows that pass the view mode, the access level set
 * by the decoded secret codes and their own test, and return the index of the first row they show.
 * Menu handlers restore default values and set user-definition bits on the selected rows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Drawing.Text;
using System.Resources;
using System.Windows.Forms;

namespace VGX_LOADER
{
    public partial class FuncCodeForm : Form
    {
        #region 印刷プレビュー関連
        /// <summary>
        /// 印刷プレビューのイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pd_PrintPage(Object sender, PrintPageEventArgs e)
        {
            // Each call prints one page. Every line slot on the page advances the _status state
            // machine by one step, and _status, _currentLine, _currentDataLine and _currentPage
            // keep their values into the next call, so the next page continues whichever section
            // was cut off.
            Common.AlignPrintUnits(sender, e);
            int left;
            int top;
            int bottom;
            int pagePerLine;
            String str = "";
            bool isEnd = false;

            System.Drawing.Rectangle margin = e.MarginBounds;
            left = margin.Left + COLUMNS_HEADER_WIDTH;
            System.Drawing.Rectangle topMargin = e.MarginBounds;
            top = topMargin.Top;
            System.Drawing.Rectangle rightMargin = e.MarginBounds;
            System.Drawing.Rectangle bottomMargin = e.MarginBounds;
            bottom = bottomMargin.Bottom;
            System.Drawing.Rectangle heightMargin = e.MarginBounds;
            // The page has this many fixed-height line slots, with one slot kept back for the
            // footer. For example, a margin height of 900 at _lineHeight 18 gives 50 slots, and 49
            // remain for content.
            pagePerLine = heightMargin.Height / _lineHeight;
            pagePerLine = pagePerLine-1;// フッター分の印刷マイナス

            int currentY;

            // Each iteration fills exactly one slot at currentY and then increments _currentLine.
            // A state that sets _currentLine to -1 therefore starts its own numbering at 0 on the
            // next slot.
            for (int lines = 0; lines < pagePerLine; lines++)//一ページに表示できる行数文繰り返す
            {
                currentY = top + (lines * _lineHeight);
                switch (_status)
                {
                    // ヘッダーの印刷
                    case PrintStatus.HeaderDrawing:
                        if (_currentLine == 0)//コメントの印刷
                        {
                            // The first header slot also prepares the print data. The wrapped
                            // comment lines are built here, and then the data is adjusted. Both
                            // happen before GetMaxPage, whose line count reads _commentItems and
                            // _dataItems.
                            MakeCommentString(e,FIT_richTextBox_Comment.Text, left);
                            MakePrintData(e);//印刷データを調整

                            // 最大ページを明示
                            _maxPage = GetMaxPage(e, top, pagePerLine);
                            // Rules are drawn through the middle of the slot. With top 100, slot 0
                            // and _lineHeight 20, the line is drawn at y 110.
                            e.Graphics.DrawLine(_thickPen, e.MarginBounds.Left, currentY+_lineHeight/2,
                                                      e.MarginBounds.Right, currentY + _lineHeight / 2);

                        }
                        else if (_currentLine == 1)//ファイル名の印刷 
                        {
                            str = _fileNameStr + FIT_Label_FileNameData;
                            e.Graphics.DrawString(str, _font, Brushes.Black,
                                              left, currentY);
                        }
                        else if (_currentLine == 2)// INVCモデル印刷
                        {
                            str = _invModelStr + _invModelItem;
                            e.Graphics.DrawString(str, _font, Brushes.Black,
                                                   left, currentY);
                        }
                        else if (_currentLine == 3)// 定義ファイル印刷
                        {
                            str = _definitionFileStr + FIT_Label_NowFileData;
                            e.Graphics.DrawString(str, _font, Brushes.Black,
                                                  left, currentY);
                        }
                        else if (_currentLine == 4)// 読込日付の印刷
                        {
                            str = _readDataStr + FIT_Label_ReadDateData;
                            e.Graphics.DrawString(str, _font, Brushes.Black,
                                                  left, currentY);
                        }
                        else if (_currentLine == 5)
                        {
                            e.Graphics.DrawLine(_thickPen, e.MarginBounds.Left, currentY + _lineHeight / 2,
                                      e.MarginBounds.Right, currentY + _lineHeight / 2); 
                        }
                        else if (_currentLine == 6)// すべての詳細をセットしたらstatusを書き換える
                        {
                            // This seventh header slot draws nothing and only switches to the
                            // column header. As a result, the header uses seven slots in total,
                            // which is the 7 counted in GetMaxPage.
                            _status = PrintStatus.DataHeaderDrawing;
                            _currentDataLine = 0;
                            _currentLine = -1;
                        }
                        break;
                    case PrintStatus.DataHeaderDrawing:// データ項目を印刷する
                        if(_currentLine==0)
                        {
                            // 太くする
                            if((pagePerLine-4)<=0)
                            {
                                // When a page holds four lines or fewer, the column header is not
                                // started. Because continue skips the increment, _currentLine
                                // stays 0 for every remaining slot, and the whole column header is
                                // tried again on the next page.
                                continue;
                            }
                            e.Graphics.DrawLine(_thickPen,e.MarginBounds.Left, 
                                                (currentY+_lineHeight/2),
                                                e.MarginBounds.Right, 
                                                (currentY+_lineHeight/2)); 
                        }
                        else if (_currentLine == 1)
                        {
                            // Column captions are drawn at the fixed x positions in _headerItemX,
                            // index for index with _headerItem._text.
                            for (int i = 0; i < _headerItem._text.Length; i++)
                            {
                                str = _headerItem._text[i];
                                e.Graphics.DrawString(str, _font, Brushes.Black,
                                                      _headerItemX[i], currentY);
                            }
                        }
                        else if (_currentLine == 2)
                        {
                            // 細くする
                            e.Graphics.DrawLine(_thinPen, e.MarginBounds.Left,
                                                currentY + _lineHeight/2, 
                                                e.MarginBounds.Right,
                                                currentY + _lineHeight/2); 
                            // With no data rows, printing goes straight to the comment block.
                            // _currentLine is set to -1 so that the block starts at its own slot
                            // 0.
                            if (_dataItems.Count <= 0)
                            {
                                _status = PrintStatus.CommentDrawing;
                                _currentLine = -1;
                            }
                            else
                            {
                                _status = PrintStatus.DataDrawing;
                            }
                        }
                        break;
                    case PrintStatus.DataDrawing:
                        // One data row fills one slot. _currentLine keeps counting here but is not
                        // read until a state change resets it.
                        for (int i = 0; i < _dataItems[_currentDataLine]._text.Length; i++)
                        {
                            // 値の印刷
                            str = _dataItems[_currentDataLine]._text[i];
                            // For Left alignment, _dataItemsX[i] is the start of the text. For
                            // Right alignment, it is the end. For example, x 500 with a measured
                            // width of 42.7 truncates to 42, and the text is drawn at 458. Any
                            // other alignment value leaves that cell blank.
                            switch (_dataItemAlignment[i])
                            {
                                case Alignment.Left:
                                    e.Graphics.DrawString(str, _font, Brushes.Black,
                                                        _dataItemsX[i], currentY);
                                    break;
                                case Alignment.Right:
                                    e.Graphics.DrawString(str, _font, Brushes.Black,
                                                          (_dataItemsX[i]
                                                         - (int)e.Graphics.MeasureString(str, _font).Width),
                                                        currentY);
                                    break;
                            }
                        }
                        _currentDataLine++;
                        // After the last row, the state moves to the comment block on the same
                        // page, because no page break is forced.
                        if (_dataItems.Count <= _currentDataLine)
                        {
                            // 改ページはしない
                            _status = PrintStatus.CommentDrawing;
                            _currentLine = -1;
                        }
                        break;
                    case PrintStatus.CommentDrawing:
                        // The comment block uses slot 0 as a blank spacer and slot 1 for the
                        // caption. Comment lines start at slot 2.
                        if (_currentLine == 0)// 何もしない
                        {
                        }
                        else if (_currentLine == 1)// 'コメント'文字列印刷
                        {
                            // The caption starts at the bare margin, while comment lines are
                            // indented to left. An empty comment ends the printout right after the
                            // caption.
                            e.Graphics.DrawString(_commentStr, _font, Brushes.Black,
                                                       e.MarginBounds.Left, currentY);
                            if (_commentItems.Count <= 0)
                            {
                                _status = PrintStatus.NoDrawing;
                                isEnd = true;// 印刷終わり
                            }
                        }
                        else// 少なくともコメントを一行は入力されている
                        {
                            // Slot n prints _commentItems[n - 2]. With 3 items, slots 2, 3 and 4
                            // print items 0, 1 and 2. At slot 4 the test 3 < 4 is true, so
                            // printing ends right after the last item.
                            e.Graphics.DrawString(_commentItems[_currentLine - 2], _font, Brushes.Black,
                                                  left, currentY);
                            if (_commentItems.Count < _currentLine)
                            {
                                _status = PrintStatus.NoDrawing;
                                isEnd = true;
                            }
                        }
                        break;
                    default:
                        break;
                }
                // Once _status is NoDrawing, the remaining slots fall through to default and only
                // advance the counter.
                _currentLine++;
            }
            // The footer is drawn on every page, including the last one.
            DrawFooter(e);
            // On the final page, _currentPage is not advanced, so the footer of that page showed
            // the last page number.
            if (isEnd)
            {
                e.HasMorePages = false;
                return;
            }
            _currentPage++;
            // A page that breaks inside the data rows restarts at the column header, so every
            // continuation page repeats the rule and captions. Header and comment sections simply
            // resume at their saved _currentLine.
            if (_status == PrintStatus.DataDrawing)
            {
                _status = PrintStatus.DataHeaderDrawing;
                _currentLine = 0;// 行番号をクリア
            }
            e.HasMorePages = true;
        }
        /// <summary>
        /// フッターを印刷する
        /// </summary>
        /// <param name="e"></param>
        private void DrawFooter(PrintPageEventArgs e)
        {
            // Prints "current/max" centred between the margins. With margin left 100, width 650
            // and a text width of 30, x = 100 + (650 - 30) / 2 = 410.
            String str = _currentPage + "/" + _maxPage;
            System.Drawing.Rectangle margin = e.MarginBounds;
            int left = margin.Left;
            left = left + (e.MarginBounds.Width - (int)e.Graphics.MeasureString(str, _font).Width) / 2;
            // The footer sits in the slot that pd_PrintPage kept back. With top 100, bottom 1000
            // and _lineHeight 18, the last content slot is at 964 and the footer is at 982.
            int bottom = e.MarginBounds.Bottom - _lineHeight;
            e.Graphics.DrawString(str, _font, Brushes.Black,
                                  left, bottom);
        }
        /// <summary>
        /// 最大ページを
        /// </summary>
        /// <param name="e"></param>
        /// <param name="top"></param>
        /// <returns></returns>
        private int GetMaxPage(PrintPageEventArgs e, int top, int pagePerLine)
        {
            // Estimates the page count by replaying the same slot use as pd_PrintPage. currentLine
            // counts down the free slots on the current page, and reaching 0 starts a new page
            // with a full quota.
            int currentLine = pagePerLine;
            int count;
            int page = 1;

            // The header section uses slots 0 to 6, seven in all, including the silent slot that
            // switches state.
            count = 7;
            for (int i = 0; i < count; i++)
            {
                currentLine--;
                if (currentLine <= 0)
                {
                    page = page + 1;
                    currentLine = pagePerLine;
                }
            }
            count = _dataItems.Count;
            // The data section needs its three column-header slots plus one slot per row.
            count = count + 3;// ヘッダー分として３
            for (int i = 0; i < count; i++)
            {
                currentLine--;
                if (currentLine <= 0)
                {
                    page = page + 1;
                    currentLine = pagePerLine;
                    // A page break inside the data repeats the three-slot column header, so the
                    // new page starts with three fewer free slots.
                    currentLine = currentLine - 3;
                    // ヘッダーの印刷もしなければならな
                }
            }
            // This is the blank spacer slot in front of the comment caption.
            count = 1;//\nコメント\nおぶん
            for (int i = 0; i < count; i++)
            {
                currentLine--;
                if (currentLine <= 0)
                {
                    page = page + 1;
                    currentLine = pagePerLine;
                }
            }
            count = _commentItems.Count;
            // The comment section needs the caption slot plus one slot per wrapped comment line.
            count = count + 1;// $comment$
            for (int i = 0; i < count; i++)
            {
                currentLine--;
                if (currentLine <= 0)
                {
                    page = page + 1;
                    currentLine = pagePerLine;
                }
            }
            // For example, with pagePerLine 10, 5 data rows and 2 comment lines: the header leaves
            // 3; the 8 data slots reach 0 (page 2, reset to 7) and leave 2; the spacer leaves 1;
            // the comments reach 0 (page 3) and leave 8. The result is 3.
            return page;
        }
        /// <summary>
        /// コメントを作成する
        /// </summary>
        /// <param name="e"></param>
        /// <param name="comment"></param>
        /// <param name="left"></param>
        private void MakeCommentString(PrintPageEventArgs e, String comment, int left)
        {
            // Splits the comment text into printable lines and stores them in _commentItems. Lines
            // end at each newline, or just before the character that would make the measured width
            // exceed the space right of left.
            int i = 0;
            System.Drawing.Rectangle widthRec = e.MarginBounds;
            // The usable width is the margin width minus the indent. For example, a margin width
            // 650 with a COLUMNS_HEADER_WIDTH of 50 gives 600.
            int width = widthRec.Width - (left - e.MarginBounds.Left);
            _commentItems = new List<String>();

            // After normalizing, CRLF, lone CR and lone LF each count as exactly one line break.
            comment = comment.Replace("\r\n", "\n");
            comment = comment.Replace("\r", "\n");
            while (i < comment.Length)
            {
                string buf = "";
                while (true)
                {
                    // 改行があるとき
                    if (i >= comment.Length || comment[i] == '\n')
                    {
                        // The newline itself is consumed and not printed. At the end of the text
                        // the same step just pushes i past the length, which ends the outer loop.
                        i++;
                        break;
                    }
                    buf = buf + comment[i];
                    //幅の長さと測定した長さを比べて
                    if (e.Graphics.MeasureString(buf, _font).Width > width)
                    {
                        // The character that overflowed is dropped from buf, and i is not
                        // advanced. That character therefore becomes the first one of the next
                        // line.
                        buf = buf.Substring(0, buf.Length - 1);
                        break;
                    }
                    i++;
                }
                // Consecutive newlines give empty entries, which are printed as blank lines. For
                // example, "ab\n\ncd" becomes "ab", "" and "cd". A trailing newline adds no extra
                // entry, and an empty comment leaves the list empty.
                _commentItems.Add(buf);
            }
        }
        private void PrintPreviewDialog_MouseWheel(Object sender, MouseEventArgs e)
        {
            PrintPreviewDialog sd = (PrintPreviewDialog)sender;
            // Each wheel notch is a Delta of 120. Rolling down gives a negative Delta and so moves
            // forward: Delta -240 gives cnt 2. Integer division drops partial notches, so Delta 60
            // gives 0.
            int cnt = e.Delta / -120;
            // The first visible preview page never goes below 0. A step that would go below 0 is
            // ignored.
            if ((sd.PrintPreviewControl.StartPage + cnt) < 0)
            {
                cnt = 0;
            }
            sd.PrintPreviewControl.StartPage += cnt;
        }
        #endregion
        #region コンテキストメニュー押下時のイベント
        /// <summary>
        /// Restores the default value in every selected row. It saves an undo entry first and then
        /// updates the grid text, the model value, the change marker and the colour.
        /// </summary>
        private void Init_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // セルが選択できてるか確認
            if (!ExistCell())
            {
                return;
            }
            if (LET_dataGridView.CurrentCell.Value == null)
            {
                return;
            }
            int rowIndex = 0;//Grid

            // 選択行の値を初期値に戻す
            rowIndex = 0;
            // Scans rows 0 to grid_no inclusive. Grid row i is paired with getFuncCode(i).
            for (; rowIndex < grid_no + 1; rowIndex++)
            {
                WrapFuncCode fc = funcCodeCollection.getFuncCode(rowIndex);
                if (LET_dataGridView.Rows[rowIndex].Selected)
                {
                    // The undo entry records the current cell text and the model's value, change
                    // flag and error flag before anything is overwritten.
                    LET_DataGridView_UndoSave(rowIndex,
                                              LET_dataGridView.Rows[rowIndex].Cells[3]
                                                  .Value.ToString(),
                                              fc.getValue(),
                                              fc.getChangeFlg(),
                                              fc.getErrorFlg());

                    if (fc.getEditTypeFlg() == 1)
                    {
                        // コンボボックスの処理
                        DataGridViewComboBoxCell cb
                           =(DataGridViewComboBoxCell)LET_dataGridView.Rows[rowIndex].Cells[3];
                        int cbItemIndex = 0;
                        // Column 7 is read as the default value text. A combo item matches when
                        // its text before the first ':' has that value as its first
                        // space-separated token. For example, the item "3 : Fast" yields "3". When
                        // no item matches, the cell keeps its current value.
                        string sbuf = LET_dataGridView.Rows[rowIndex].Cells[7].Value.ToString();
                        for (;cbItemIndex < cb.Items.Count;cbItemIndex++)
                        {
                            string[] strs = cb.Items[cbItemIndex].ToString().Split(':');
                            strs[0] = strs[0].Trim();
                            strs = strs[0].Split(' ');
                            if(strs[0] ==sbuf)
                            {
                                LET_dataGridView.Rows[rowIndex].Cells[3].Value
                                    =cb.Items[cbItemIndex].ToString();
                                break;
                            }
                        }
                    }
                    else
                    {
                        // For non-combo rows, the column 7 text is copied directly into the value
                        // column.
                        LET_dataGridView.Rows[rowIndex].Cells[3].Value = LET_dataGridView.Rows[rowIndex].Cells[7].Value;
                    }
                    string[] temp = LET_dataGridView.Rows[rowIndex].Cells[3].Value.ToString().Split(' ');

                    // The model value is reset after the grid cell. Then the asterisk marker and
                    // the font colour are recomputed from the new value.
                    fc.setValue(fc.getDefaltValue());
                    DataGridView_ChangeAsterisk(rowIndex, fc.getValue(), fc.getDefaltValue());

                    // 色の処理
                    DataGridView_FontColorChange(rowIndex);
                }
            }
        }
        /// <summary>
        /// ユーザー定義１のon/offインターフェース
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void User1ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each user-definition menu passes a mask that is ANDed in when its item is checked
            // and a bit that is ORed in otherwise. Definitions 1 to 4 use the bits 1, 2, 4 and 8.
            SetUserDefList(User1ToolStripMenuItem.Checked,
                            MASK_OR_SEARCH_RADIO_BUTTON,//定義1
                            1);//非定義1
        }
        /// <summary>
        /// ユーザー定義２のon/offインターフェース
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void User2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetUserDefList(User2ToolStripMenuItem.Checked,
                           MASK_BIG_SMALL_NOT_DISTINCTION,//定義2
                           2);//非定義2
        }
        /// <summary>
        /// ユーザー定義３のon/offインターフェース
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void User3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetUserDefList(User3ToolStripMenuItem.Checked,
                           MASK_FULL_HALF_NOT_DISTINCTION,
                           4);
        }
        /// <summary>
        /// ユーザー定義４のon/offインターフェース
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void User4ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The mask is written as a binary string and parsed at run time. The result is then
            // used like the named masks of the other handlers.
            SetUserDefList(User4ToolStripMenuItem.Checked,
                           Convert.ToByte("11110111", 2),
                           8);
        }
        /// <summary>
        /// ユーザー定義５のon/offインターフェース
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void User5ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both the mask and the bit for definition 5 are parsed from binary strings.
            SetUserDefList(User5ToolStripMenuItem.Checked,
                           Convert.ToByte("11101111", 2),
                           Convert.ToByte("00010000", 2));
        }
        /// <summary>
        /// ユーザー定義解除のinterface
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserReleaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!ExistCell())
            {
                return;
            }

            // 選んだ行のすべてのユーザー定義をセットしなおす
            int i = 0;
            // Clears every user-definition bit to 0. Here a row counts as selected when its first
            // cell is selected, whereas SetUserDefList tests the whole row's Selected.
            for (i = 0; i < grid_no + 1; i++)
            {
                if (LET_dataGridView.Rows[i].Cells[0].Selected)
                {
                    funcCodeCollection.getFuncCode(i).setUserDefineBitArray(
                                                Convert.ToByte("00000000", 2));
                }
            }

            // ユーザー定義表示中に解除を押したときリストを更新する
            if (LET_treeView_FuncCode.SelectedNode.Name.ToString().StartsWith("U"))
            {
                // When a user-definition node (name starting with "U") is shown, the tree's select
                // handler is called directly so that the list reflects the cleared bits.
                LET_treeView_AfterSelect(sender, null);
            }
        }

        /// <summary>
        /// ユーザー定義の処理
        /// </summary>
        /// <param name="itemChecked"></param>
        /// <param name="defBit"></param>
        /// <param name="undefBit"></param>
        private void SetUserDefList(bool itemChecked, Byte defBit, Byte undefBit)
        {
            // Applies one user-definition bit change to every selected row from 0 to grid_no, then
            // refreshes the list if a user-definition view is open.
            if (!ExistCell())
            {
                return;
            }
            // 選んだ行だけのユーザー定義をチェック状態を反転してセットする
            int i = 0;
            for (i = 0; i < grid_no + 1; i++)
            {
                WrapFuncCode fc = funcCodeCollection.getFuncCode(i);
                if (LET_dataGridView.Rows[i].Selected)
                {
                    // When itemChecked is true, the mask clears bits. Otherwise the bit is set.
                    // For example, bits 3 ORed with 4 give 7, and a mask lacking only 4 turns 7
                    // back into 3.
                    if (itemChecked)
                    {
                        fc.setUserDefineBitArray(
                                 (Byte)(fc.getUserDefineBitArray() & defBit));

                    }
                    else
                    {
                        fc.setUserDefineBitArray(
                                                (Byte)(fc.getUserDefineBitArray() | undefBit));
                    }
                }
            }

            //本来は、選択したユーザー定義のみを表示させたいので、ユーザー定義を更新させる
            if (LET_treeView_FuncCode.SelectedNode.Name.ToString().StartsWith("U"))
            {
                // Assigning the same node again would not change the selection. Clearing it first
                // makes the reassignment a real change, so the tree's selection handlers run again
                // for the same node.
                TreeNode temp = LET_treeView_FuncCode.SelectedNode;
                LET_treeView_FuncCode.SelectedNode = null;
                LET_treeView_FuncCode.SelectedNode = temp;
            }
        }
        // 出力許可フラグでフィルタリング
        private int FilterFunctionGroupCode(String codeStr)
        {
            // Shows the non-communication rows whose initial equals codeStr and that the current
            // access level permits. It returns the first such index, or -1 when none is shown.
            int i = 0;
            int ret = -1;
            bool flg = false;
            // 出力許可フラグ
            if (isDecodeSecretCode2())
            {
                // Access rules by decoded level. At level 2 a row is allowed unless both its
                // display flag and its secret level are 0. At level 1, secret 1 rows are allowed,
                // and so are secret 0 rows with display flag 1. At level 0, only display flag 1
                // with secret 0 is allowed. For example, display 1 with secret 2 is shown only at
                // level 2.
                for (i = 0; i <= grid_no; i++)
                {
                    WrapFuncCode fc = funcCodeCollection.getFuncCode(i);
                    if (fc.getDispFlg() != 0 || fc.getSecret() != 0)
                    {
                        ViewRowByNormalCode(i, codeStr, ref flg, ref ret);
                    }
                }
            }
            else if (isDecodeSecretCode1())
            {
                for (i = 0; i <= grid_no; i++)
                {
                    WrapFuncCode fc = funcCodeCollection.getFuncCode(i);
                    if (fc.getSecret() == 1
                        || (fc.getDispFlg() == 1 && fc.getSecret() == 0))
                    {
                        ViewRowByNormalCode(i, codeStr, ref flg, ref ret);
                    }
                    else
                    {
                        LET_dataGridView.Rows[i].Visible = false;
                    }
                }
            }
            else
            {
                for (i = 0; i <= grid_no; i++)
                {
                    WrapFuncCode fc = funcCodeCollection.getFuncCode(i);
                    if (fc.getDispFlg() == 1 && fc.getSecret() == 0)
                    {
                        ViewRowByNormalCode(i, codeStr, ref flg, ref ret);
                    }
                    else
                    {
                        LET_dataGridView.Rows[i].Visible = false;
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// フィルタリンク
        /// </summary>
        /// <param name="count"></param>
        /// <param name="codeStr"></param>
        /// <param name="flg"></param>
        /// <param name="ret"></param>
        private void ViewRowByNormalCode(int count, String codeStr, ref bool flg, ref int ret)
        {
            // A row that passes must also match codeStr exactly by initial and must not be a
            // communication code (flag 1). Otherwise it is hidden.
            string initial = funcCodeCollection.getFuncCode(count).getInitial();
            if (initial == codeStr
               && funcCodeCollection.getFuncCode(count).getCommunicationFlg() != 1)
            {
                ViewRow(count, ref flg, ref ret);
            }
            else
            {
                LET_dataGridView.Rows[count].Visible = false;
            }
        }

        // 列を参照できるように
        private void ViewRow(int count, ref bool flg, ref int ret)
        {
            // Shows the row. Only the first call in a scan stores its index in ret, because flg
            // stays true afterwards. ret therefore ends as the lowest shown index.
            LET_dataGridView.Rows[count].Visible = true;
            if (!flg)
            {
                flg = true;
                ret = count;
            }
        }

        /// <summary>
        /// 秘匿レベルと解除済みの秘匿コードから表示可能かを返す
        /// </summary>
        /// <param name="st"></param>
        /// <returns></returns>
        private bool IsDispSecret(WrapFuncCode st)
        {
            // Maps a row's secret level to visibility from the decoded codes alone, without
            // looking at its display flag. Level 0 is always visible, level 1 needs either code,
            // and level 2 needs code 2. Any other level throws ArgumentException.
            switch (st.getSecret())
            {
                case 0:
                    return true;
                case 1:
                    return isDecodeSecretCode1() || isDecodeSecretCode2();
                case 2:
                    return isDecodeSecretCode2();
                default:
                    throw new ArgumentException();
            }
        }

        private int FilterFunctionCommCode(String codeStr)
        {
            int i = 0;
            int ret = -1;
            bool flg = false;
            for (i = 0; i <= grid_no; i++)
            {
                WrapFuncCode fc = funcCodeCollection.getFuncCode(i);
                // The checks run in order: non-communication rows, then rows with display flag 0,
                // then rows whose secret level is not allowed. IsDispSecret is therefore only
                // reached for displayable communication rows. The survivors are shown when their
                // initial equals codeStr.
                if (fc.getCommunicationFlg() != 1)
                {
                    LET_dataGridView.Rows[i].Visible = false;
                }
                else if (fc.getDispFlg() == 0)
                {
                    LET_dataGridView.Rows[i].Visible = false;
                }
                else if (!IsDispSecret(funcCodeCollection.getFuncCode(i)))
                {
                    LET_dataGridView.Rows[i].Visible = false;
                }
                else
                {
                    String initial = funcCodeCollection.getFuncCode(i).getInitial();
                    if (initial == codeStr)
                    {
                        ViewRow(i, ref flg, ref ret);
                    }
                    else
                    {
                        LET_dataGridView.Rows[i].Visible = false;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// VG5 互換モード (n80 = 2) で表示する機能コード・頭文字か。
        /// Derived from the n80 view: with n80 = 2 the window shows
        /// only the codes and group nodes this accepts, with n80 = 0/1 only the others. The group tree and its
        /// rows ask by initial, the full list by code, so the answer must follow the initial alone (a code
        /// counts by its leading letters: "SF01" by "SF"). The definition file names the compatible-mode
        /// initials in a "#VG5" header line (e.g. "#VG5,F,E"); one without that line (the shipped ones) has no
        /// compatible-mode codes, so n80 = 0 shows every code.
        /// </summary>
        private bool isVG5Node(string code)
        {
            // Without a readable definition file, no code counts as a VG5 code.
            string path = funcCodeCollection.getOpenDspFile();
            if (string.IsNullOrEmpty(path) || !System.IO.File.Exists(path))
            {
                return false;
            }
            // 定義ファイルは行・ノードごとに読み直さず、ファイルが変わった時だけ読む
            if (path != vg5DefinePath)
            {
                // The initials are cached by path in vg5DefinePath and vg5Initials. Both start
                // null, so the first valid path always triggers a read, and later calls reuse the
                // array until getOpenDspFile returns a different path.
                vg5Initials = API.DefineFile.Read(path, true).Get("VG5");
                vg5DefinePath = path;
            }
            // Only trailing digits are trimmed before the lookup. "E12" is looked up as "E", and
            // "1A2" as "1A".
            return Array.IndexOf(vg5Initials, code.TrimEnd("0123456789".ToCharArray())) >= 0;
        }

        /// <summary>
        /// Cache key for vg5Initials: the definition file path the array was read from.
        /// </summary>
        private string vg5DefinePath;
        private string[] vg5Initials;

        /// <summary>
        /// Shows every function code the view mode and access level allow, communication codes
        /// included, and always returns 0. The VG5 test here is done by full code.
        /// </summary>
        private int FilterAllList()
        {
            int maxCount = funcCodeCollection.getSizeAllFuncCode();
            bool isSecret2 = isDecodeSecretCode2();
            bool isSecret1 = isDecodeSecretCode1();
            byte vgbit = funcCodeCollection.getVGModel(CODE_VG_MODE);
            // Mode 1 is handled like mode 0, so only mode 2 selects the VG5 rows.
            if (vgbit == 1)
            {
                vgbit = 0;
            }
            // foreachで回して完成させる
            FilterAllInvisible();
            foreach (DataGridViewRow d in LET_dataGridView.Rows)
            {
                // Rows past the collection size are kept hidden, so the loop does not reach
                // getFuncCode for them.
                if (d.Index > maxCount)
                {
                    d.Visible = false;
                    continue;
                }
                WrapFuncCode fc = funcCodeCollection.getFuncCode(d.Index);
                // && binds tighter than ||. Mode 2 hides codes outside VG5, mode 0 hides VG5
                // codes, and any other mode value hides none on this test.
                if (vgbit == 2
                    && !isVG5Node(fc.getCode()) ||
                    (vgbit == 0
                    && isVG5Node(fc.getCode())))
                {
                    d.Visible = false;
                }
                else
                {
                    // The same three access levels as in FilterFunctionGroupCode. Rows that fail
                    // stay hidden from FilterAllInvisible.
                    if (isDecodeSecretCode2())
                    {
                        if (fc.getDispFlg() != 0 || fc.getSecret() != 0)
                        {
                            d.Visible = true;
                        }
                    }
                    else if (isDecodeSecretCode1())
                    {
                        if (fc.getSecret() == 1
                            || (fc.getDispFlg() == 1 && fc.getSecret() == 0))
                        {
                            d.Visible = true;
                        }
                    }
                    else
                    {
                        if (fc.getDispFlg() == 1 && fc.getSecret() == 0)
                        {
                            d.Visible = true;
                        }
                    }
                }
            }
            return 0;
        }
        /// <summary>
        /// Shows every non-communication row allowed by the view mode and access level, without
        /// regard to its initial. It returns the first shown index, or -1.
        /// </summary>
        private int FilterGroupList()
        {
            int i = 0;
            int ret = -1;
            bool flg = false;
            FilterAllInvisible();
            i = 0;
            byte vgbit = funcCodeCollection.getVGModel(CODE_VG_MODE);
            if (vgbit == 1)
            {
                vgbit = 0;
            }
            if (isDecodeSecretCode2())
            {
                for (; i < grid_no + 1; i++)
                {
                    WrapFuncCode fc = funcCodeCollection.getFuncCode(i);
                    // This test keeps a row only when its initial matches the mode: VG5 initials
                    // in mode 2, others in mode 0. Any other mode value skips every row.
                    if (!(vgbit == 2
                        && isVG5Node(fc.getInitial()) ||
                        (vgbit == 0
                        && !isVG5Node(fc.getInitial()))))
                    {
                        continue;
                    }
                    if (fc.getDispFlg() != 0 || fc.getSecret() != 0)
                    {
                        // Communication codes (flag 1) are kept out of the group list.
                        if (fc.getCommunicationFlg() != 1)
                        {
                            ViewRow(i, ref flg, ref ret);
                        }
                    }
                }
            }
            else if (isDecodeSecretCode1())
            {
                for (; i < grid_no + 1; i++)
                {
                    WrapFuncCode fc = funcCodeCollection.getFuncCode(i);
                    if (!(vgbit == 2
                        && isVG5Node(fc.getInitial()) ||
                        (vgbit == 0
                        && !isVG5Node(fc.getInitial()))))
                    {
                        continue;
                    }
                    if (fc.getSecret() == 1
                        || (fc.getDispFlg() == 1 && fc.getSecret() == 0))
                    {
                        if (fc.getCommunicationFlg() != 1)
                        {
                            ViewRow(i, ref flg, ref ret);
                        }
                    }
                }
            }
            else
            {
                for (; i < grid_no + 1; i++)
                {
                    WrapFuncCode fc = funcCodeCollection.getFuncCode(i);
                    if (!(vgbit == 2
                        && isVG5Node(fc.getInitial()) ||
                        (vgbit == 0
                        && !isVG5Node(fc.getInitial()))))
                    {
                        continue;
                    }
                    if (fc.getDispFlg() == 1 && fc.getSecret() == 0)
                    {
                        if (fc.getCommunicationFlg() != 1)
                        {
                            ViewRow(i, ref flg, ref ret);
                        }
                    }
                }
            }
            return ret;
        }

        // フィルタリング
        private int FilterCommunicationList()
        {
            // Counterpart of FilterGroupList that shows only communication codes (flag 1), under
            // the same view-mode and access rules.
            int i = 0;
            // フィルタリングで現在選択できる値を探す
            int firstCount = 0;
            bool flg = false;
            byte vgbit = funcCodeCollection.getVGModel(CODE_VG_MODE);
            if (vgbit == 1)
            {
                vgbit = 0;
            }
            FilterAllInvisible();
            if (isDecodeSecretCode1())
            {
                // 通信パターン表示（出力許可フラグで読み取りだけ表示）
                for (; i < grid_no + 1; i++)
                {
                    WrapFuncCode fc = funcCodeCollection.getFuncCode(i);
                    if (!(vgbit == 2
                        && isVG5Node(fc.getInitial()) ||
                        (vgbit == 0
                        && !isVG5Node(fc.getInitial()))))
                    {
                        continue;
                    }
                    // ジェネラルビリュー
                    if (fc.getSecret() == 1
                        || (fc.getDispFlg() == 1 && fc.getSecret() == 0))
                    {
                        // Only communication codes pass here, which is the reverse of
                        // FilterGroupList.
                        if (fc.getCommunicationFlg() == 1)
                        {
                            ViewRow(i, ref flg, ref firstCount);
                        }
                    }
                }
            }
            else if (isDecodeSecretCode2())
            {
                for (; i < grid_no + 1; i++)
                {
                    WrapFuncCode fc = funcCodeCollection.getFuncCode(i);
                    if (!(vgbit == 2
                        && isVG5Node(fc.getInitial()) ||
                        (vgbit == 0
                        && !isVG5Node(fc.getInitial()))))
                    {
                        continue;
                    }
                    if (fc.getDispFlg() != 0 || fc.getSecret() != 0)
                    {
                        if (fc.getCommunicationFlg() == 1)
                        {
                            ViewRow(i, ref flg, ref firstCount);
                        }
                    }
                }
            }
            else
            {
                for (; i < grid_no + 1; i++)
                {
                    WrapFuncCode fc = funcCodeCollection.getFuncCode(i);
                    if (!(vgbit == 2
                        && isVG5Node(fc.getInitial()) ||
                        (vgbit == 0
                        && !isVG5Node(fc.getInitial()))))
                    {
                        continue;
                    }
                    if (fc.getDispFlg() == 1 && fc.getSecret() == 0)
                    {
                        if (fc.getCommunicationFlg() == 1)
                        {
                            ViewRow(i, ref flg, ref firstCount);
                        }
                    }
                }
            }
            return firstCount;
        }
        // フィルタリングを順にやって
        private int FilterChangeValue()
        {
            // Shows the editable rows whose first cell holds "*". It returns the first shown
            // index, or -1.
            int i = 0;
            int ret = -1;
            bool flg = false;
            byte vgbit = funcCodeCollection.getVGModel(CODE_VG_MODE);
            if (vgbit == 1)
            {
                vgbit = 0;
            }
            FilterAllInvisible();
            i = 0;
            for (; i < grid_no + 1; i++)
            {
                WrapFuncCode fc = funcCodeCollection.getFuncCode(i);
                // The VG5 test uses the full code, as in the full list, not the initial.
                if (vgbit == 2
                        && !isVG5Node(fc.getCode()) ||
                        (vgbit == 0
                        && isVG5Node(fc.getCode())))
                {
                    continue;
                }
                // Editable means a read-only flag of 0 or less and not a communication code. The
                // "*" in the first cell marks a changed value.
                if (fc.getReadOnlyFlg() <= 0
                    && fc.getCommunicationFlg() != 1
                    && LET_dataGridView.Rows[i].Cells[0].Value.ToString() == "*")
                {
                    if (isDecodeSecretCode2())
                    {
                        if (fc.getDispFlg() != 0 || fc.getSecret() != 0)
                        {
                            ViewRow(i, ref flg, ref ret);
                            LET_dataGridView.Rows[i].Visible = true;
                        }
                    }
                    else if (isDecodeSecretCode1())
                    {
                        if (fc.getSecret() == 1
                            || (fc.getDispFlg() == 1 && fc.getSecret() == 0))
                        {
                            ViewRow(i, ref flg, ref ret);
                        }
                    }
                    else
                    {
                        if (fc.getDispFlg() == 1 && fc.getSecret() == 0)
                        {
                            ViewRow(i, ref flg, ref ret);
                        }
                    }
                }
            }
            return ret;
        }

        // 編集した行を表示する
        private int FilterEditValue()
        {
            // Shows the rows whose value cell is painted Color.Blue, subject to the view mode and
            // access level. It returns the first shown index, or -1.
            int i = 0;
            int ret = -1;
            bool flg = false;
            byte vgbit = funcCodeCollection.getVGModel(CODE_VG_MODE);
            if (vgbit == 1)
            {
                vgbit = 0;
            }
            FilterAllInvisible();
            i = 0;
            for (; i < grid_no + 1; i++)
            {
                // Color equality also compares whether the color is named. A value cell must
                // therefore have been set to Color.Blue itself, because an equal ARGB created with
                // FromArgb does not match.
                if (LET_dataGridView.Rows[i].Cells[3].Style.ForeColor
                    == Color.Blue)
                {
                    WrapFuncCode fc = funcCodeCollection.getFuncCode(i);
                    if (vgbit == 2
                        && !isVG5Node(fc.getCode()) ||
                        (vgbit == 0
                        && isVG5Node(fc.getCode())))
                    {
                        continue;
                    }
                    if (isDecodeSecretCode2())
                    {
                        if (fc.getDispFlg() != 0 || fc.getSecret() != 0)
                        {
                            ViewRow(i, ref flg, ref ret);
                        }
                    }
                    else if (isDecodeSecretCode1())
                    {
                        if (fc.getSecret() == 1
                            || (fc.getDispFlg() == 1 && fc.getSecret() == 0))
                        {
                            ViewRow(i, ref flg, ref ret);
                        }
                    }
                    else
                    {
                        if (fc.getDispFlg() == 1 && fc.getSecret() == 0)
                        {
                            ViewRow(i, ref flg, ref ret);
                        }
                    }
                }
            }
            return ret;
        }

        // ユーザ定義を表示する
        private int FilterUserDefinition()
        {
            // Shows the rows with any user-definition bit set. It returns the first shown index,
            // or -1.
            int i = 0;
            int ret = -1;
            bool flg = false;
            byte vgbit = funcCodeCollection.getVGModel(CODE_VG_MODE);
            if (vgbit == 1)
            {
                vgbit = 0;
            }
            FilterAllInvisible();
            i = 0;
            for (; i < grid_no + 1; i++)
            {
                WrapFuncCode fc = funcCodeCollection.getFuncCode(i);
                // Any nonzero bit pattern counts, so a row that belongs to several definitions is
                // shown once.
                if (fc.getUserDefineBitArray() != 0)
                {
                    if (vgbit == 2
                        && !isVG5Node(fc.getCode()) ||
                        (vgbit == 0
                        && isVG5Node(fc.getCode())))
                    {
                        continue;
                    }
                    if (isDecodeSecretCode2())
                    {
                        if (fc.getDispFlg() != 0 || fc.getSecret() != 0)
                        {
                            ViewRow(i, ref flg, ref ret);
                        }
                    }
                    else if (isDecodeSecretCode1())
                    {
                        if (fc.getSecret() == 1
                            || (fc.getDispFlg() == 1 && fc.getSecret() == 0))
                        {
                            ViewRow(i, ref flg, ref ret);
                        }
                    }
                    else
                    {
                        if (fc.getDispFlg() == 1 && fc.getSecret() == 0)
                        {
                            ViewRow(i, ref flg, ref ret);
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 範囲外のエラー値がセットされている行を表示します。
        /// </summary>
        /// <returns>AfterScrollで使います</returns>
        private int FilterInvErrValue()
        {
            // Rows are matched by the value cell's foreground colour. The colour set on the cell
            // must be created with FromArgb, because a named colour with the same ARGB does not
            // compare equal.
            int i = 0;
            int ret = -1;
            bool flg = false;
            byte vgbit = funcCodeCollection.getVGModel(CODE_VG_MODE);
            if (vgbit == 1)
            {
                vgbit = 0;
            }
            FilterAllInvisible();
            i = 0;
            for (; i < grid_no + 1; i++)
            {
                WrapFuncCode fc = funcCodeCollection.getFuncCode(i);
                if (LET_dataGridView.Rows[i].Cells[3].Style.ForeColor
                    == Color.FromArgb(255, 255, 0, 255))
                {
                    if (vgbit == 2
                        && !isVG5Node(fc.getCode()) ||
                        (vgbit == 0
                        && isVG5Node(fc.getCode())))
                    {
                        continue;
                    }
                    if (isDecodeSecretCode2())
                    {
                        if (fc.getDispFlg() != 0 || fc.getSecret() != 0)
                        {
                            ViewRow(i, ref flg, ref ret);
                        }
                    }
                    else if (isDecodeSecretCode1())
                    {
                        if (fc.getSecret() == 1
                            || (fc.getDispFlg() == 1 && fc.getSecret() == 0))
                        {
                            ViewRow(i, ref flg, ref ret);
                        }
                    }
                    else
                    {
                        if (fc.getDispFlg() == 1 && fc.getSecret() == 0)
                        {
                            ViewRow(i, ref flg, ref ret);
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// ユーザー定義１〜８からフィルタリング
        /// </summary>
        /// <param name="user_no"></param>
        /// <returns></returns>
        private int FilterUserDefinitionNo(int user_no)
        {
            // Shows the rows that carry every bit of user_no. It returns the first shown index, or
            // -1.
            int i = 0;
            int ret = -1;
            bool flg = false;
            byte vgbit = funcCodeCollection.getVGModel(CODE_VG_MODE);
            if (vgbit == 1)
            {
                vgbit = 0;
            }
            FilterAllInvisible();
            i = 0;
            for (; i < grid_no + 1; i++)
            {
                WrapFuncCode fc = funcCodeCollection.getFuncCode(i);
                // For example, bits 5 with user_no 4 give 4, so the row is shown. With user_no 2
                // they give 0, so it is hidden. user_no 0 matches every row.
                if ((fc.getUserDefineBitArray() & user_no) == user_no)
                {
                    if (vgbit == 2
                        && !isVG5Node(fc.getCode()) ||
                        (vgbit == 0
                        && isVG5Node(fc.getCode())))
                    {
                        continue;
                    }
                    if (isDecodeSecretCode2())
                    {
                        if (fc.getDispFlg() != 0 || fc.getSecret() != 0)
                        {
                            ViewRow(i, ref flg, ref ret);
                        }
                    }
                    else if (isDecodeSecretCode1())
                    {
                        if (fc.getSecret() == 1
                            || (fc.getDispFlg() == 1 && fc.getSecret() == 0))
                        {
                            ViewRow(i, ref flg, ref ret);
                        }
                    }
                    else
                    {
                        if (fc.getDispFlg() == 1 && fc.getSecret() == 0)
                        {
                            ViewRow(i, ref flg, ref ret);
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// for比較対象差分表示のように増やしたファンクションコード比較時に
        /// 比較対象で足りない行はDataGridViewから削除します
        /// </summary>
        private void DeleteComparisonAddedRows()
        {
            // 比較対象ファンクションコードの数を取得
            int funcCodeCount = funcCodeCollection.getSizeAllFuncCode();
            
            // 全ファンクションコード数を超えている行は削除
            while (funcCodeCount < LET_dataGridView.Rows.Count)
            {
                // Always removes at the first surplus index until the count matches. For example,
                // 105 rows with 100 codes remove index 100 five times, which drops the rows
                // appended for comparison.
                LET_dataGridView.Rows.RemoveAt(funcCodeCount);
            }
        }

        /// <summary>
        /// フィルタのリセット
        /// </summary>
        private void FilterAllInvisible()
        {
            //最終の[値]のEditをケア
            LET_dataGridView.EndEdit();
            
            // Every filter starts from this state: all rows hidden and, after the next step,
            // exactly one row per function code.
            foreach (DataGridViewRow i in LET_dataGridView.Rows)
            {
                i.Visible = false;
            }

            // The rows are hidden before the appended comparison rows are removed, so no surplus
            // row survives a reset.
            DeleteComparisonAddedRows();
        }

        /// <summary>
        /// 比較結果表示連動の可視/不可視列対応ロジック
        /// </summary>
        /// <param name="fc">比較列</param>
        /// <returns>可視ならtrue、不可視状態ならfalse</returns>
        private bool IsDispComparisonResult(WrapFuncCode fc)
        {
            // The communication flag is 1 for a communication code and 2 for a hardware
            // adjustment, so fc_comm and fc_hw are never both true. A row can, however, be both
            // read-only and one of them.
            var fc_readonly = fc.getReadOnlyFlg() == 1;//rfの時に読み取り専用
            var fc_comm = fc.getCommunicationFlg() == 1;
            var fc_hw = fc.getCommunicationFlg() == 2;

            var vm_readonly = isDispReadOnly; 
            var vm_comm = isDispCommCode; 
            var vm_hw = isDispHWAdjustment; 

            // 列が一つの時は全部表示
            if ((!fc_readonly) && (!fc_comm) && (!fc_hw))
            {
                // Rows of none of the three kinds are always shown, whatever the toggles.
                return true;
            }

            if (vm_readonly && vm_comm && vm_hw)
            {
                // With all three toggles on, every row is shown.
                return true;
            }

            // 選択列の指定に従って列表示を返す
            if (vm_readonly && vm_comm && !vm_hw)
            {
                // With read-only and communication on and hardware off, hardware rows are hidden
                // and all other rows are shown.
                return fc_hw ? fc_comm : true;
            }
            else if (vm_readonly && !vm_comm && vm_hw)
            {
                // With hardware off, communication rows are the ones hidden, and all other rows
                // are shown.
                return fc_hw || (!fc_comm);
            }
            else if (vm_readonly && !vm_comm && !vm_hw)
            {
                // With only read-only on, a row is shown only when it is neither communication nor
                // hardware.
                return ((!fc_hw) && (!fc_comm)) ? true : false;
            }
            else if ((!vm_readonly) && vm_comm && vm_hw)
            {
                // With read-only off, a read-only row that is not communication is shown only if
                // it is a hardware row. For example, read-only plus flag 2 is shown.
                return (((fc_readonly) && (!fc_comm)) ? fc_hw : (true));
            }
            else if ((!vm_readonly) && vm_comm && !vm_hw)
            {
                // Only communication rows are shown.
                return fc_comm;
            }
            else if ((!vm_readonly) && (!vm_comm) && vm_hw)
            {
                    // Only hardware rows are shown.
                    return fc_hw;
            }

            // With all three toggles off, any row of these kinds is hidden.
            return false;
        }

        /// <summary>
        /// 比較対象に存在しないファンクションコードの行を表示する
        /// </summary>
        /// <returns>表示した行数</returns>
        private int DispFuncCodeRowTargetNoExist()
        {
            // For each function code missing from the comparison target, it finds the grid row
            // with that code, blanks its comparison column and shows it when the view mode and
            // access level allow. It returns the number of rows shown.
            int count = 0;
            byte vgbit = funcCodeCollection.getVGModel(CODE_VG_MODE);
            if (vgbit == 1)
            {
                vgbit = 0;
            }
            WrapFuncCode[] noExistCodes = funcCodeCollection.getTargetNoExistFuncCode();
            foreach (WrapFuncCode fc in noExistCodes)
            {
                foreach (DataGridViewRow row in LET_dataGridView.Rows)
                {
                    // Rows are matched by the code text in column 1, not by row index.
                    if (fc.getCode() != row.Cells[1].Value.ToString())
                    {
                        continue;
                    }
                    // 比較対象の値を空にする
                    row.Cells[4].Value = "";
                    // Column 4 has already been blanked at this point, so a row hidden by the view
                    // mode also loses its comparison value.
                    if (vgbit == 2
                        && !isVG5Node(fc.getCode()) ||
                        (vgbit == 0
                        && isVG5Node(fc.getCode())))
                    {
                        continue;
                    }
                    if (isDecodeSecretCode2())
                    {
                        if (fc.getDispFlg() != 0 || fc.getSecret() != 0)
                        {
                            row.Visible = true;
                            count++;
                        }
                    }
                    else if (isDecodeSecretCode1())
                    {
                        if (fc.getSecret() == 1
                            || (fc.getDispFlg() == 1 && fc.getSecret() == 0))
                        {
                            row.Visible = true;
                            count++;
                        }
                    }
                    else
                    {
                        if (fc.getDispFlg() == 1 && fc.getSecret() == 0)
                        {
                            row.Visible = true;
                            count++;
                        }
                    }
                    // Only the first row with the code is handled.
                    break;
                }
            }
            return count;
        }

        /// <summary>
        /// 比較元に存在しないファンクションコードの行を追加する
        /// </summary>
        /// <returns>表示した行数</returns>
        private int AddFuncCodeRowOriginNoExist()
        {
            // Appends a row for each code that exists only in the comparison target, showing it
            // when the view mode and access level allow. It returns the number of rows shown.
            int count = 0;
            byte vgbit = funcCodeCollection.getVGModel(CODE_VG_MODE);
            if (vgbit == 1)
            {
                vgbit = 0;
            }
            WrapFuncCode[] noExistCodes = funcCodeCollection.getOriginNoExistFuncCode();
            int totalCount = funcCodeCollection.getSizeAllFuncCode() + noExistCodes.Length;
            // The rows are added only when the grid is short of the total. For example, with 100
            // codes and 5 missing ones, a 100-row grid grows to 105, and a second call leaves it
            // unchanged until FilterAllInvisible removes them.
            if (totalCount > LET_dataGridView.Rows.Count)
            {
                foreach (WrapFuncCode fc in noExistCodes)
                {
                    // The new row has the code, the name, an empty original value in column 3 and
                    // the target's value in column 4.
                    int rowIndex = LET_dataGridView.Rows.Add();
                    LET_dataGridView.Rows[rowIndex].Cells[1].Value = fc.getCode();
                    LET_dataGridView.Rows[rowIndex].Cells[2].Value = fc.getName();
                    LET_dataGridView.Rows[rowIndex].Cells[3].Value = "";
                    LET_dataGridView.Rows[rowIndex].Cells[4].Value = fc.getValue();
                    // New rows start hidden, so a row that fails the checks never shows.
                    LET_dataGridView.Rows[rowIndex].Visible = false;
                    if (vgbit == 2
                        && !isVG5Node(fc.getCode()) ||
                        (vgbit == 0
                        && isVG5Node(fc.getCode())))
                    {
                        continue;
                    }
                    if (isDecodeSecretCode2())
                    {
                        if (fc.getDispFlg() != 0 || fc.getSecret() != 0)
                        {
                            LET_dataGridView.Rows[rowIndex].Visible = true;
                            count++;
                        }
                    }
                    else if (isDecodeSecretCode1())
                    {
                        if (fc.getSecret() == 1
                            || (fc.getDispFlg() == 1 && fc.getSecret() == 0))
                        {
                            LET_dataGridView.Rows[rowIndex].Visible = true;
                            count++;
                        }
                    }
                    else
                    {
                        if (fc.getDispFlg() == 1 && fc.getSecret() == 0)
                        {
                            LET_dataGridView.Rows[rowIndex].Visible = true;
                            count++;
                        }
                    }
                }
            }
            return count;
        }
        #endregion

    }
}
