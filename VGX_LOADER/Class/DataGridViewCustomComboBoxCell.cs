/*
 * A combo-box cell that first lets the base class paint, then paints its own background and border
 * over that. It then draws only the leading code of the selected item, right-aligned: the text
 * before the first colon, cut at the first space. It compares that code with the value in column 7
 * of the same row. While the cell is not selected, it writes "*" to column 0 when the two differ
 * and clears column 0 when they match. So painting also changes grid data. A static brush is
 * shared by all instances and replaced on every paint.
 */
namespace VGX_LOADER.Class
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class DataGridViewCustomComboBoxCell : DataGridViewComboBoxCell
    {
        /// <summary>
        /// Set during Paint. It is true when the displayed code differs from column 7 of the row,
        /// and it decides the marker written to column 0.
        /// </summary>
        private bool val_change;
        /// <summary>
        /// Shared by all instances. Each paint disposes the previous brush unless it is the stock
        /// white brush, then creates a new one.
        /// </summary>
        static private Brush bgBrush = System.Drawing.Brushes.White;

        public bool Val_change
        {
            get { return val_change; }
            set { val_change = value; }
        }

        public DataGridViewCustomComboBoxCell()
        {
            Val_change = false;
            // Limits the open drop-down list to 12 visible items.
            this.MaxDropDownItems = 12;
        }

        public override object Clone()
        {
            // The base clone copies only the base cell's state, so the added flag is copied by
            // hand.
            DataGridViewCustomComboBoxCell cell = (DataGridViewCustomComboBoxCell)base.Clone();
            if (cell != null)
            {
                cell.val_change = this.val_change;
            }
            return cell;
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);

            if (this.DataGridView == null)
                return;

            // Handle the selection state
            if (bgBrush != System.Drawing.Brushes.White)
                bgBrush.Dispose();
            // A selected cell, or any cell in the current cell's row, gets the selection back
            // color. Otherwise the default back color is used, including when there is no current
            // cell.
            if (this.DataGridView.Rows[this.RowIndex].Cells[this.ColumnIndex].Selected)
            {
                bgBrush = new SolidBrush(this.DataGridView.DefaultCellStyle.SelectionBackColor);
            }
            else if (this.DataGridView.CurrentCell == null)
            {
                bgBrush = new SolidBrush(this.DataGridView.DefaultCellStyle.BackColor);
            }
            else if (this.RowIndex == this.DataGridView.CurrentCell.RowIndex)
            {
                bgBrush = new SolidBrush(this.DataGridView.DefaultCellStyle.SelectionBackColor);
            }
            else
            {
                bgBrush = new SolidBrush(this.DataGridView.DefaultCellStyle.BackColor);
            }


            if ((paintParts & DataGridViewPaintParts.Background) == DataGridViewPaintParts.Background)
            {
                if (this.DataGridView.CurrentCell == this.DataGridView.Rows[this.RowIndex].Cells[this.ColumnIndex])
                {
                    // On the current cell the fill stops 20 pixels short of the right edge. This
                    // leaves that strip as base.Paint drew it.
                    cellBounds.Size = new Size(cellBounds.Size.Width - 20, cellBounds.Size.Height);
                }
                graphics.FillRectangle(bgBrush, cellBounds);
            }

            // Paint the borders
            if ((paintParts & DataGridViewPaintParts.Border) == DataGridViewPaintParts.Border)
            {
                this.PaintBorder(graphics, clipBounds, cellBounds, cellStyle, advancedBorderStyle);
            }

            // The focus rectangle is drawn only when this cell is the grid's current cell.
            DrawFocus(graphics, cellBounds);

            if (this.Value == null)
                return;
            string val = this.Value.ToString();

            // Only the item whose text equals the cell value is rendered. For example, the item
            // "A12 run: start motor" splits at ':' into "A12 run", which splits at ' ' into the
            // FuncCode "A12".
            for (int i = 0; i < this.Items.Count; i++)
            {
                string v = Items[i].ToString();

                if (val == v)
                {
                    string FuncCode = "";
                    string[] code_val = v.Split(new char[] { ':' });
                    code_val[0] = code_val[0].Trim();
                    code_val = code_val[0].Split(new char[] { ' ' });

                    FuncCode = code_val[0];

                    // Column 7 of this row must hold a non-null value here, because its text is
                    // the reference the code is compared with.
                    if (FuncCode == this.DataGridView.Rows[RowIndex].Cells[7].Value.ToString())
                    {
                        this.val_change = false;
                    }
                    else
                    {
                        this.val_change = true;
                    }

                    SelectFontColor(cellStyle);

                    // Offset back from the right edge is 5 pixels per code character plus the grid
                    // font size truncated to whole points. For example, a 3-character code with a
                    // 9-point font gives 15 + 9 = 24 pixels. The current cell shifts the text 20
                    // pixels further left.
                    int cord_position = FuncCode.Length * 5 + int.Parse(((int)this.DataGridView.Font.Size).ToString());
                    cellBounds.X = (cellBounds.X + (this.DataGridView.Rows[RowIndex].Cells[ColumnIndex].Size.Width - (cord_position)));
                    cellBounds.Y = cellBounds.Y + 4;
                    if (this.DataGridView.CurrentCell == this.DataGridView.Rows[this.RowIndex].Cells[this.ColumnIndex])
                    {
                        cellBounds.X = cellBounds.X - 20;
                    }
                    TextRenderer.DrawText(graphics, FuncCode, cellStyle.Font, cellBounds, cellStyle.ForeColor, TextFormatFlags.Default);
                }
            }
        }
        /// <summary>
        /// Returns without drawing when the grid has no current cell.
        /// </summary>
        private void DrawFocus(Graphics graphics, Rectangle cellBounds)
        {
            if (this.DataGridView.CurrentCell == null)
            {
                return;
            }
            if (this.DataGridView.CurrentCell.RowIndex == this.RowIndex && this.DataGridView.CurrentCell.ColumnIndex == this.ColumnIndex)
            {
                Rectangle rec = cellBounds;
                ControlPaint.DrawFocusRectangle(graphics, rec, Color.White, SystemColors.Highlight);
            }
        }

        /// <summary>
        /// When neither the column nor this cell is selected, writes the change marker ("" or "*")
        /// to column 0 of the row. Otherwise it only sets the passed style's text color to white.
        /// </summary>
        private void SelectFontColor(DataGridViewCellStyle cellstyle)
        {
            if (!this.DataGridView.Columns[this.ColumnIndex].Selected && !this.DataGridView.Rows[this.RowIndex].Cells[this.ColumnIndex].Selected)
            {
                if (!val_change)
                {
                    this.DataGridView.Rows[RowIndex].Cells[0].Value = "";
                }
                else
                {
                    this.DataGridView.Rows[RowIndex].Cells[0].Value = "*";
                }
            }
            else
            {
                cellstyle.ForeColor = Color.White;
            }
        }
    }
}
