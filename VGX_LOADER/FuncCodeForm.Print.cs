/*
 * Turns the visible rows of the parameter grid into print rows and column positions, then prints
 * or previews them through a PrintDocument. Print and PrintPreview both attach the same three
 * handlers. pd_BeginPrint resets the paging counters and creates the font and pens, and
 * pd_EndPrint disposes them, so each print run owns its own drawing objects. MakePrintData reads
 * _font and _lineHeight, so it relies on pd_BeginPrint having run first in the same run. It fills
 * the shared fields _headerItem, _headerItemX, _dataItems, _dataItemsX, _dataItemAlignment,
 * _invModelItem and _colPerLine, and picks one of four layouts from whether the selected tree node
 * is a comparison node and whether byPrintFlg is nonzero.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VGX_LOADER.Class;
using System.Drawing.Printing;

namespace VGX_LOADER
{
    public partial class FuncCodeForm : Form
    {
        /// <summary>
        /// Rebuilds every layout field from scratch on each call and measures text with the page's
        /// own graphics. A nonzero byPrintFlg selects the compact layout, which packs several short
        /// column groups side by side. Zero selects the detailed layout, which prints one grid row
        /// per print row.
        /// </summary>
        private void MakePrintData(PrintPageEventArgs e)
        {
            int columnsNum = 0;
            // Grid cell indices copied into each temporary PrintItem, in this order: slots 0 to 4
            // hold cells 1, 2, 3, 7 and 4. Code below that reads slot 4 is therefore reading cell
            // 4, not cell 7.
            List<byte> dataGridNo = new List<byte>();
            dataGridNo.Add(1);  //e[1]
            dataGridNo.Add(2);  //e[2]
            dataGridNo.Add(3);  //e[3]
            dataGridNo.Add(7);  //e[7]
            dataGridNo.Add(4);  //e[4]

            // Five is only the width of the temporary items; every branch below overwrites
            // columnsNum with its own header count.
            columnsNum = dataGridNo.Count;

            bool comparisonFlag = false;

            /*比較元と比較先があるノードであるとき*/
            if (LET_treeView_FuncCode.SelectedNode.Level == 1 && LET_treeView_FuncCode.SelectedNode.Name == "ComparisonNode")
            {
                comparisonFlag = true;
            }

            // One percent of the printable width, so the multipliers below are percentages of the
            // margin box. For a 700-unit-wide margin, width is 7.0 and width * 18.5f truncates to
            // 129.
            float width = e.MarginBounds.Width / 100.0f;

            _headerItemX = new List<int>();

            /*比較元と比較先があるノードであるとき*/
            if (comparisonFlag == true)
            {
                // Compact comparison layout: three groups of number, source and destination across
                // the page. Each group starts 34 percent to the right of the previous one.
                if (byPrintFlg != 0)
                {
                    _headerItem = new PrintItem(9);
                    _headerItem._text[0]  = _fNoStr;
                    _headerItem._text[1]  = _sourceStr;
                    _headerItem._text[2]  = _destinationStr;
                    _headerItem._text[3]  = _fNoStr;
                    _headerItem._text[4]  = _sourceStr;
                    _headerItem._text[5]  = _destinationStr;
                    _headerItem._text[6]  = _fNoStr;
                    _headerItem._text[7]  = _sourceStr;
                    _headerItem._text[8]  = _destinationStr;
                    columnsNum = 9;
                    _colPerLine = 1;

                    _headerItemX.Add(e.MarginBounds.Left + COLUMNS_HEADER_WIDTH);
                    _headerItemX.Add(e.MarginBounds.Left + (int)(width *  8.0f) + COLUMNS_HEADER_WIDTH);
                    _headerItemX.Add(e.MarginBounds.Left + (int)(width * 18.5f) + COLUMNS_HEADER_WIDTH);
                    _headerItemX.Add(e.MarginBounds.Left + (int)(width * 34.0f) + COLUMNS_HEADER_WIDTH);
                    _headerItemX.Add(e.MarginBounds.Left + (int)(width * 42.0f) + COLUMNS_HEADER_WIDTH);
                    _headerItemX.Add(e.MarginBounds.Left + (int)(width * 52.5f) + COLUMNS_HEADER_WIDTH);
                    _headerItemX.Add(e.MarginBounds.Left + (int)(width * 68.0f) + COLUMNS_HEADER_WIDTH);
                    _headerItemX.Add(e.MarginBounds.Left + (int)(width * 76.0f) + COLUMNS_HEADER_WIDTH);
                    _headerItemX.Add(e.MarginBounds.Left + (int)(width * 86.5f) + COLUMNS_HEADER_WIDTH);
                }
                else
                {
                    // Detailed comparison layout: number and name sit near the left margin. The
                    // two value columns are measured back from the right margin, so they stay near
                    // the right edge whatever the page width.
                    _headerItem = new PrintItem(4);
                    _headerItem._text[0]  = _fNoStr;
                    _headerItem._text[1]  = _functionCodeNameStr;
                    _headerItem._text[2]  = _sourceStr;
                    _headerItem._text[3]  = _destinationStr;
                    columnsNum = 4;
                    _colPerLine = 1;

                    _headerItemX.Add(e.MarginBounds.Left + COLUMNS_HEADER_WIDTH);
                    _headerItemX.Add(e.MarginBounds.Left + (int)(width * 10.0f));
                    _headerItemX.Add(e.MarginBounds.Right - (int)(width * 20.0f) - COLUMNS_HEADER_WIDTH);
                    _headerItemX.Add(e.MarginBounds.Right - (int)(width * 10.0f) - COLUMNS_HEADER_WIDTH);
                }
            }
            else
            {
                if (byPrintFlg != 0)
                {
                    // Compact single-drive layout: five pairs of number and set value, each pair
                    // starting 21 percent after the previous one.
                    _headerItem = new PrintItem(10);
                    _headerItem._text[0] = _fNoStr;
                    _headerItem._text[1] = _setValueStr;
                    _headerItem._text[2] = _fNoStr;
                    _headerItem._text[3] = _setValueStr;
                    _headerItem._text[4] = _fNoStr;
                    _headerItem._text[5] = _setValueStr;
                    _headerItem._text[6] = _fNoStr;
                    _headerItem._text[7] = _setValueStr;
                    _headerItem._text[8] = _fNoStr;
                    _headerItem._text[9] = _setValueStr;
                    columnsNum = 10;
                    _colPerLine = 1;

                    _headerItemX.Add(e.MarginBounds.Left  +  COLUMNS_HEADER_WIDTH);
                    _headerItemX.Add(e.MarginBounds.Left  + (int)(width *  5.0f) + COLUMNS_HEADER_WIDTH);
                    _headerItemX.Add(e.MarginBounds.Left  + (int)(width * 22.0f));
                    _headerItemX.Add(e.MarginBounds.Left  + (int)(width * 27.0f));
                    _headerItemX.Add(e.MarginBounds.Left  + (int)(width * 43.0f));
                    _headerItemX.Add(e.MarginBounds.Left  + (int)(width * 48.0f));
                    _headerItemX.Add(e.MarginBounds.Left  + (int)(width * 64.0f));
                    _headerItemX.Add(e.MarginBounds.Left  + (int)(width * 69.0f));
                    _headerItemX.Add(e.MarginBounds.Left  + (int)(width * 85.0f));
                    _headerItemX.Add(e.MarginBounds.Left  + (int)(width * 90.0f));
                }
                else
                {
                    // Detailed single-drive layout: the last two headings are placed 27 and 14
                    // percent in from the right margin, which leaves the middle of the page for
                    // the name column.
                    _headerItem = new PrintItem(4);
                    _headerItem._text[0]  = _fNoStr;
                    _headerItem._text[1]  = _functionCodeNameStr;
                    _headerItem._text[2]  = _setValueStr;
                    _headerItem._text[3]  = _factorySettingStr;
                    columnsNum = 4;
                    _colPerLine = 1;

                    _headerItemX.Add(e.MarginBounds.Left + COLUMNS_HEADER_WIDTH);
                    _headerItemX.Add(e.MarginBounds.Left + (int)(width *  10.0f));
                    _headerItemX.Add(e.MarginBounds.Right - (int)(width * 27.0f) - COLUMNS_HEADER_WIDTH);
                    _headerItemX.Add(e.MarginBounds.Right - (int)(width * 14.0f) - COLUMNS_HEADER_WIDTH);
                }
            }

            //「インバータ機種　現在設定値」
            string invModel = "";
            // A nonzero return means no current model was obtained, and the output value is then
            // replaced with an empty string instead of being used.
            int    ret = funcCodeCollection.getCurrentInverterModel(out invModel);
            if (ret != 0)
            {
                invModel = "";
            }

            //「インバータ機種(比較元)　現在設定値　／　インバータ機種(比較先)　現在設定値」
            if( comparisonFlag == true)
            {
                String sourceStr = funcCodeCollection.getCmpInverterName();  //データベース指定のインバータ名または機種名
                String targetStr = funcCodeCollection.getCmpFileName();      //データベース指定のインバータ名が無い場合の機種名

                // The second drive's label uses the inverter name when it is non-empty and
                // otherwise falls back to the getCmpFileName value. For example, an empty name and
                // a target of X gives invModel, then _invModelCompStr, then X.
                _invModelItem = invModel + _invModelCompStr  + (sourceStr != "" ? sourceStr : targetStr);
            }
            else
            {
                _invModelItem = invModel;
            }

            List<PrintItem> tempDataItems = new List<PrintItem>();


            // Hidden rows are skipped, so a filtered grid prints only what is shown. Each kept row
            // becomes one five-slot PrintItem, and a cell whose Value is null prints as an empty
            // string.
            foreach (DataGridViewRow row in LET_dataGridView.Rows)
            {
                if (row.Visible == true)
                {
                    PrintItem printItem = new PrintItem(dataGridNo.Count);
                    for (int i = 0; i < dataGridNo.Count; i++)
                    {
                        string str = "";
                        if (row.Cells[dataGridNo[i]].Value != null)
                        {
                            #region **********【暫定】ＦＸパーソのデータベースの仕様が決まるまでの暫定処理********** 
                            // FormattedValue is the text the grid displays, not the raw Value. For
                            // the custom combo box cell only the leading token is kept: the text
                            // before the first colon is trimmed and cut at its first space, so "A
                            // B: C" becomes "A".
                            str = row.Cells[dataGridNo[i]].FormattedValue.ToString();
                            if (row.Cells[dataGridNo[i]].GetType() == typeof(DataGridViewCustomComboBoxCell)) 
                            {
                                string[]     inFrcSttStrs = str.Split(':');
                                inFrcSttStrs[0] = inFrcSttStrs[0].Trim();
                                string[]     wkInFrcSttStrs = inFrcSttStrs[0].Split(' ');
                                str = wkInFrcSttStrs[0];
                            }
                            #endregion **********【暫定】ＦＸパーソのデータベースの仕様が決まるまでの暫定処理**********
                        }
                        printItem._text[i] = str;
                    }
                    tempDataItems.Add(printItem);
                }
            }


            // Each X position pairs with the alignment at the same index, so the two lists must
            // always grow together, one entry per heading.
            _dataItemsX = new List<int>();
            _dataItemAlignment = new List<Alignment>();

            /*比較元と比較先があるノードであるとき*/
            if (comparisonFlag == true)
            {
                if (byPrintFlg != 0)
                {
                    // Rows per column group in the first page block: the margin height in whole
                    // lines, minus 12. With a 1000-unit margin and a line height of 17, this is 58
                    // - 12 = 46.
                    int _dispLineNo = e.MarginBounds.Height / _lineHeight;
                    _dispLineNo -= 12;

                    _dataItemsX.Add(_headerItemX[0]);
                    _dataItemAlignment.Add(Alignment.Left);
                    // A right-aligned value is anchored at the right end of its heading (heading X
                    // plus the heading's measured width), so the value's right edge lines up with
                    // the end of its heading. Left-aligned values start at the heading's own X.
                    _dataItemsX.Add(_headerItemX[1] + (int)e.Graphics.MeasureString(_headerItem._text[1], _font).Width);
                    _dataItemAlignment.Add(Alignment.Right);
                    _dataItemsX.Add(_headerItemX[2] + (int)e.Graphics.MeasureString(_headerItem._text[2], _font).Width);
                    _dataItemAlignment.Add(Alignment.Right);
                    _dataItemsX.Add(_headerItemX[3]);
                    _dataItemAlignment.Add(Alignment.Left);
                    _dataItemsX.Add(_headerItemX[4] + (int)e.Graphics.MeasureString(_headerItem._text[4], _font).Width);
                    _dataItemAlignment.Add(Alignment.Right);
                    _dataItemsX.Add(_headerItemX[5] + (int)e.Graphics.MeasureString(_headerItem._text[5], _font).Width);
                    _dataItemAlignment.Add(Alignment.Right);
                    _dataItemsX.Add(_headerItemX[6]);
                    _dataItemAlignment.Add(Alignment.Left);
                    _dataItemsX.Add(_headerItemX[7] + (int)e.Graphics.MeasureString(_headerItem._text[7], _font).Width);
                    _dataItemAlignment.Add(Alignment.Right);
                    _dataItemsX.Add(_headerItemX[8] + (int)e.Graphics.MeasureString(_headerItem._text[8], _font).Width);
                    _dataItemAlignment.Add(Alignment.Right);


                    _dataItems = new List<PrintItem>();

                    // One table per printed field, indexed by output row and column group. The
                    // tables are sized by the full grid row count and pre-filled with empty
                    // strings, so slots that are never filled print blank instead of null.
                    string[,] tempDataItem1 = new string[LET_dataGridView.Rows.Count, 3]; //_TGTSET
                    string[,] tempDataItem2 = new string[LET_dataGridView.Rows.Count, 3]; //_NAME
                    string[,] tempDataItem3 = new string[LET_dataGridView.Rows.Count, 3]; //_CMPSET
                    for (int i = 0; i < LET_dataGridView.Rows.Count; i++)
                    {
                        for (int i1 = 0; i1 < 3; i1++)
                        {
                            tempDataItem1[i, i1] = "";
                            tempDataItem2[i, i1] = "";
                            tempDataItem3[i, i1] = "";
                        }
                    }

                    // i2 counts the items placed in the current block, and i3 is the row within
                    // the current column group. i4 is the output row where the current block
                    // begins, and columnNo counts finished blocks.
                    int i2 = 0;
                    int i3 = 0;
                    int i4 = 0;
                    int columnNo = 0;
                    foreach (PrintItem printItem in tempDataItems)
                    {
                        // Items fill column group 0 from top to bottom, then group 1, then group
                        // 2. Each group is _dispLineNo rows tall, and all three start at the
                        // block's first row, i4.
                        if (i2 < _dispLineNo)
                        {
                            // The compact comparison keeps only item slots 0, 2 and 4, that is
                            // grid cells 1, 3 and 4; the name in slot 1 has no place in this
                            // layout.
                            tempDataItem1[i3 + i4, 0] = printItem._text[0];
                            tempDataItem2[i3 + i4, 0] = printItem._text[2];
                            tempDataItem3[i3 + i4, 0] = printItem._text[4];
                        }
                        else if (i2 < _dispLineNo * 2)
                        {
                            tempDataItem1[i3 + i4, 1] = printItem._text[0];
                            tempDataItem2[i3 + i4, 1] = printItem._text[2];
                            tempDataItem3[i3 + i4, 1] = printItem._text[4];
                        }
                        else if (i2 < _dispLineNo * 3)
                        {
                            tempDataItem1[i3 + i4, 2] = printItem._text[0];
                            tempDataItem2[i3 + i4, 2] = printItem._text[2];
                            tempDataItem3[i3 + i4, 2] = printItem._text[4];
                        }
                        i2++;
                        i3++;
                        // When the first block's three groups are full, later blocks start below
                        // it and each is 8 rows taller. This branch must be tested first because
                        // it changes _dispLineNo. Trace with 46 rows: items 0 to 137 fill rows 0
                        // to 45 of groups 0 to 2. Then i4 becomes 46 and _dispLineNo becomes 54,
                        // so the next block spans rows 46 to 99.
                        if (i2 == _dispLineNo * 3 && columnNo == 0)
                        {
                            i2 = 0;
                            columnNo++;
                            i4 = _dispLineNo;
                            _dispLineNo += 8;
                            i3 = 0;
                        }
                        else if(i2 == _dispLineNo * 3)
                        {
                            i2 = 0;
                            columnNo++;
                            i4 += _dispLineNo;
                            i3 = 0;
                        }
                        else if (i3 == _dispLineNo)
                        {
                            i3 = 0;
                        }
                    }

                    // Emits every row of the completed blocks plus the last block's rows, up to the
                    // tables' size (the grid's row count), so a short list does not overrun them.
                    // With one full block, 12 more items and the numbers above, the 12 items land
                    // in rows 46 to 57, and the rows after them up to 99 carry empty strings.
                    for (int j = 0; j < _dispLineNo + i4 && j < LET_dataGridView.Rows.Count; j++)
                    {
                        // Each output row places the three fields of group 0, then group 1, then
                        // group 2, matching the nine headings: number, source and destination,
                        // three times.
                        PrintItem printItem = new PrintItem(columnsNum * _colPerLine);
                        printItem._text[0] = tempDataItem1[j, 0];
                        printItem._text[1] = tempDataItem2[j, 0];
                        printItem._text[2] = tempDataItem3[j, 0];
                        printItem._text[3] = tempDataItem1[j, 1];
                        printItem._text[4] = tempDataItem2[j, 1];
                        printItem._text[5] = tempDataItem3[j, 1];
                        printItem._text[6] = tempDataItem1[j, 2];
                        printItem._text[7] = tempDataItem2[j, 2];
                        printItem._text[8] = tempDataItem3[j, 2];
                        _dataItems.Add(printItem);
                    }
                }
                else
                {
                    // The name column is left-aligned like the number, and the two value columns
                    // are right-aligned to their headings.
                    _dataItemsX.Add(_headerItemX[0]);
                    _dataItemAlignment.Add(Alignment.Left);
                    _dataItemsX.Add(_headerItemX[1]);
                    _dataItemAlignment.Add(Alignment.Left);
                    _dataItemsX.Add(_headerItemX[2] + (int)e.Graphics.MeasureString(_headerItem._text[2], _font).Width);
                    _dataItemAlignment.Add(Alignment.Right);
                    _dataItemsX.Add(_headerItemX[3] + (int)e.Graphics.MeasureString(_headerItem._text[3], _font).Width);
                    _dataItemAlignment.Add(Alignment.Right);

                    _dataItems = new List<PrintItem>();

                    foreach (PrintItem printItem in tempDataItems)
                    {
                        // Slot 3 (grid cell 7) is skipped here; the destination column takes slot
                        // 4, which is grid cell 4.
                        PrintItem printItem2 = new PrintItem(columnsNum * _colPerLine);
                        printItem2._text[0] = printItem._text[0];
                        printItem2._text[1] = printItem._text[1];
                        printItem2._text[2] = printItem._text[2]; //_tp.TGTSETでは無く_tp.GetSET(現設定値)を印字する
                        printItem2._text[3] = printItem._text[4];
                        _dataItems.Add(printItem2);
                    }
                }
            }
            else
            {
                if (byPrintFlg != 0)
                {
                    // Same row budget as the compact comparison layout. The difference below is
                    // five groups of two fields instead of three groups of three.
                    int _dispLineNo = e.MarginBounds.Height / _lineHeight;
                    _dispLineNo -= 12;

                    _dataItemsX.Add(_headerItemX[0]);
                    _dataItemAlignment.Add(Alignment.Left);
                    _dataItemsX.Add(_headerItemX[1] + (int)e.Graphics.MeasureString(_headerItem._text[1], _font).Width);
                    _dataItemAlignment.Add(Alignment.Right);
                    _dataItemsX.Add(_headerItemX[2]);
                    _dataItemAlignment.Add(Alignment.Left);
                    _dataItemsX.Add(_headerItemX[3] + (int)e.Graphics.MeasureString(_headerItem._text[3], _font).Width);
                    _dataItemAlignment.Add(Alignment.Right);
                    _dataItemsX.Add(_headerItemX[4]);
                    _dataItemAlignment.Add(Alignment.Left);
                    _dataItemsX.Add(_headerItemX[5] + (int)e.Graphics.MeasureString(_headerItem._text[5], _font).Width);
                    _dataItemAlignment.Add(Alignment.Right);
                    _dataItemsX.Add(_headerItemX[6]);
                    _dataItemAlignment.Add(Alignment.Left);
                    _dataItemsX.Add(_headerItemX[7] + (int)e.Graphics.MeasureString(_headerItem._text[7], _font).Width);
                    _dataItemAlignment.Add(Alignment.Right);
                    _dataItemsX.Add(_headerItemX[8]);
                    _dataItemAlignment.Add(Alignment.Left);
                    _dataItemsX.Add(_headerItemX[9] + (int)e.Graphics.MeasureString(_headerItem._text[9], _font).Width);
                    _dataItemAlignment.Add(Alignment.Right);

                    _dataItems = new List<PrintItem>();

                    // Only item slots 0 and 2 (grid cells 1 and 3) are kept in this layout.
                    string[,] tempDataItem1 = new string[LET_dataGridView.Rows.Count, 5]; //_NAME
                    string[,] tempDataItem2 = new string[LET_dataGridView.Rows.Count, 5]; //_SET
                    for (int i = 0; i < LET_dataGridView.Rows.Count; i++)
                    {
                        for (int i1 = 0; i1 < 5; i1++)
                        {
                            tempDataItem1[i, i1] = "";
                            tempDataItem2[i, i1] = "";
                        }
                    }

                    int i2 = 0;
                    int i3 = 0;
                    int i4 = 0;
                    int columnNo = 0;
                    foreach (PrintItem printItem in tempDataItems)
                    {
                        if (i2 < _dispLineNo)
                        {
                            tempDataItem1[i3 + i4, 0] = printItem._text[0];
                            tempDataItem2[i3 + i4, 0] = printItem._text[2];
                        }
                        else if (i2 < _dispLineNo * 2)
                        {
                            tempDataItem1[i3 + i4, 1] = printItem._text[0];
                            tempDataItem2[i3 + i4, 1] = printItem._text[2];
                        }
                        else if (i2 < _dispLineNo * 3)
                        {
                            tempDataItem1[i3 + i4, 2] = printItem._text[0];
                            tempDataItem2[i3 + i4, 2] = printItem._text[2];
                        }
                        else if (i2 < _dispLineNo * 4)
                        {
                            tempDataItem1[i3 + i4, 3] = printItem._text[0];
                            tempDataItem2[i3 + i4, 3] = printItem._text[2];
                        }
                        else if (i2 < _dispLineNo * 5)
                        {
                            tempDataItem1[i3 + i4, 4] = printItem._text[0];
                            tempDataItem2[i3 + i4, 4] = printItem._text[2];
                        }
                        i2++;
                        i3++;
                        // Same block logic as in the comparison layout, except that a block is now
                        // five groups wide. With 46 rows the first block takes 230 items, and each
                        // later block is 54 rows tall.
                        if (i2 == _dispLineNo * 5 && columnNo == 0)
                        {
                            i2 = 0;
                            columnNo++;
                            i4 = _dispLineNo;
                            _dispLineNo += 8;
                            i3 = 0;
                        }
                        else if (i2 == _dispLineNo * 5)
                        {
                            i2 = 0;
                            columnNo++;
                            i4 += _dispLineNo;
                            i3 = 0;
                        }
                        else if (i3 == _dispLineNo)
                        {
                            i3 = 0;
                        }
                    }

                    // Each output row has ten slots, alternating number and value for groups 0 to
                    // 4.
                    for (int j = 0; j < _dispLineNo + i4 && j < LET_dataGridView.Rows.Count; j++)
                    {
                        PrintItem printItem = new PrintItem(columnsNum * _colPerLine);
                        printItem._text[0] = tempDataItem1[j, 0];
                        printItem._text[1] = tempDataItem2[j, 0];
                        printItem._text[2] = tempDataItem1[j, 1];
                        printItem._text[3] = tempDataItem2[j, 1];
                        printItem._text[4] = tempDataItem1[j, 2];
                        printItem._text[5] = tempDataItem2[j, 2];
                        printItem._text[6] = tempDataItem1[j, 3];
                        printItem._text[7] = tempDataItem2[j, 3];
                        printItem._text[8] = tempDataItem1[j, 4];
                        printItem._text[9] = tempDataItem2[j, 4];
                        _dataItems.Add(printItem);
                    }
                }
                else
                {
                    _dataItemsX.Add(_headerItemX[0]);
                    _dataItemAlignment.Add(Alignment.Left);
                    _dataItemsX.Add(_headerItemX[1]);
                    _dataItemAlignment.Add(Alignment.Left);
                    _dataItemsX.Add(_headerItemX[2] + (int)e.Graphics.MeasureString(_headerItem._text[2], _font).Width);
                    _dataItemAlignment.Add(Alignment.Right);
                    _dataItemsX.Add(_headerItemX[3] + (int)e.Graphics.MeasureString(_headerItem._text[3], _font).Width);
                    _dataItemAlignment.Add(Alignment.Right);

                    _dataItems = new List<PrintItem>();

                    foreach (PrintItem printItem in tempDataItems)
                    {
                        // Detailed single-drive rows copy slots 0 to 3 unchanged, so the fourth
                        // column prints grid cell 7 under the factory-setting heading.
                        PrintItem printItem2 = new PrintItem(columnsNum * _colPerLine);
                        printItem2._text[0] = printItem._text[0];
                        printItem2._text[1] = printItem._text[1];
                        printItem2._text[2] = printItem._text[2];
                        printItem2._text[3] = printItem._text[3];
                        _dataItems.Add(printItem2);
                    }
                }
            }
        }

        /// <summary>
        /// Binds a new PrintDocument to the system print dialog and prints only when the user
        /// confirms. The supplied page and printer settings are assigned before the dialog is
        /// shown, so it opens with them.
        /// </summary>
        public void Print(PageSettings pageSettings, PrinterSettings printerSettings)
        {
            // PrintDocumentの作成と関連付け
            PrintDocument pd = new PrintDocument();
            pd.DefaultPageSettings = pageSettings;  // DefaultPageSettingsに対して設定を行う
            pd.PrinterSettings     = printerSettings;  // PrinterSettingsに対して設定を行う

            // PagePrintイベントハンドラの追加
            pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(pd_PrintPage);

            // BeginPrintイベントハンドラの追加
            pd.BeginPrint += new System.Drawing.Printing.PrintEventHandler(pd_BeginPrint);

            // EndPrintイベントハンドラの追加
            pd.EndPrint += new System.Drawing.Printing.PrintEventHandler(pd_EndPrint);

            // PrintDialogクラスの作成
            PrintDialog pdlg = new PrintDialog();
            // PrintDocumentをPrintDialogに関連づける
            pdlg.Document = pd;

            // Cancelling the dialog skips printing but still reaches the Dispose call below.
            if (pdlg.ShowDialog() == DialogResult.OK) {
                // PrintDocumentのPrintメソッドで印刷を開始
                pd.Print();
            }
            // リソースを解放する
            pdlg.Dispose();
        }

        /// <summary>
        /// Same document setup as Print, but shown in a maximized preview window instead of the
        /// print dialog. The preview draws its pages through the same three handlers, so BeginPrint
        /// and EndPrint also run for the preview pass.
        /// </summary>
        public void PrintPreview(PageSettings pageSettings, PrinterSettings printerSettings)
        {
            // PrintDocumentの作成と関連付け
            PrintDocument pd = new PrintDocument();
            pd.DefaultPageSettings = pageSettings;  // DefaultPageSettingsに対して設定を行う
            pd.PrinterSettings = printerSettings;  // PrinterSettingsに対して設定を行う

            // PagePrintイベントハンドラの追加
            pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(pd_PrintPage);  //データを印刷する

            // BeginPrintイベントハンドラの追加
            pd.BeginPrint += new System.Drawing.Printing.PrintEventHandler(pd_BeginPrint);  //印刷を開始する

            // EndPrintイベントハンドラの追加
            pd.EndPrint += new System.Drawing.Printing.PrintEventHandler(pd_EndPrint);  //印刷を終了する

            // PrintPreviewDialogクラスの作成
            PrintPreviewDialog ppd = new PrintPreviewDialog();

            // The mouse-wheel handler is attached to the preview window itself, before the window
            // is shown.
            ppd.MouseWheel += new MouseEventHandler(PrintPreviewDialog_MouseWheel);
            ppd.Document = pd;  // PrintDocumentをプレビュー用のダイアログに関連づける
            ppd.WindowState = FormWindowState.Maximized;  // プレビューを最大化状態で開く
            ppd.ShowIcon = false;

            // When the dialog returns OK, pd.Print starts a separate run. pd_BeginPrint then
            // creates a fresh font and pens, because the preview's run has already disposed its
            // own in pd_EndPrint.
            if (ppd.ShowDialog() == DialogResult.OK)  // プレビューを開く
            {
                // PrintDocumentのPrintメソッドで印刷を開始
                pd.Print();
            }
            // リソースを解放する
            ppd.Dispose();
        }

        /// <summary>
        /// Resets the paging state at the start of every run, so a preview followed by a print
        /// starts again from page 1. _lineHeight is the font height plus 5, and MakePrintData
        /// divides the margin height by it, so it must be set here before any page is laid out.
        /// _colPerLine is cleared to 0 here and set back to 1 by MakePrintData.
        /// </summary>
        private void pd_BeginPrint(object sender, PrintEventArgs e)
        {
            _currentLine = -1;
            _currentPage = 1;
            _maxPage = 1;
            _font = new Font("ＭＳ ゴシック", 9.0f, FontStyle.Regular);
            _thinPen = new Pen(Brushes.Black, 1.0f);
            _thickPen = new Pen(Brushes.Black, 2.0f);
            _lineHeight = _font.Height + 5;
            _status = PrintStatus.HeaderDrawing;
            _currentDataLine = 0;
            _colPerLine = 0;
            UpdateFileInfo();
        }

        /// <summary>
        /// Disposes exactly the objects created in pd_BeginPrint, so the two handlers must stay
        /// paired. The font and pens are unusable after this until the next run begins.
        /// </summary>
        private void pd_EndPrint(object sender, PrintEventArgs e)
        {
            // リソースを解放する
            _font.Dispose();
            _thinPen.Dispose();
            _thickPen.Dispose();
        }
    }
}
