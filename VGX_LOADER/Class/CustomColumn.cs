/*
 * A grid column whose cell template starts as the custom combo-box cell and can be swapped by a
 * numeric state: 0 gives a text cell, 1 the custom combo-box cell, 2 a check box, and any other
 * value a text cell.
 */
using System;
using System.Windows.Forms;

namespace VGX_LOADER.Class
{
    class CustomColumn : DataGridViewColumn
    {
        public CustomColumn()
        {
            this.CellTemplate = new DataGridViewCustomComboBoxCell();
        }
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                base.CellTemplate = value;
            }
        }

        public void SetCellTemplate(Byte state)
        {
            // The current template is disposed before it is replaced. Only cells the grid creates
            // after the swap are cloned from the new template; existing cells keep their type.
            CellTemplate.Dispose();
            switch (state)
            {
                case 0:
                    CellTemplate = new DataGridViewTextBoxCell();
                    break;
                case 1:
                    CellTemplate = new DataGridViewCustomComboBoxCell();
                    break;
                case 2:
                    CellTemplate = new DataGridViewCheckBoxCell();
                    break;
                default:
                    CellTemplate = new DataGridViewTextBoxCell();
                    break;
            }
        }
    }
}
