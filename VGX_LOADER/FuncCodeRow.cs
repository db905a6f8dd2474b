/*
 * Binds one function code to one grid row. The constructor pairs an existing DataGridViewRow with
 * a WrapFuncCode, and Update copies every field of the code into the row's cells by fixed column
 * index. Nothing reaches the grid until Update runs, so callers that replace the code through Data
 * must call Update afterwards. Visible reads and writes the row itself, and GetSecret passes the
 * code's secret value through unchanged.
 */
using System.Windows.Forms;

namespace VGX_LOADER
{
    public class FuncCodeRow
    {
        /// <summary>
        /// Grid row supplied by the caller; every Update method writes into its cells, so it needs
        /// at least eighteen cells laid out as in Column.
        /// </summary>
        private DataGridViewRow view;
        private WrapFuncCode data;

        public DataGridViewRow View
        {
            get
            {
                return view;
            }
        }

        /// <summary>
        /// Write-only: swapping the code leaves the cells showing the old values until Update is
        /// called.
        /// </summary>
        public WrapFuncCode Data
        {
            set
            {
                data = value;
            }
        }

        public bool Visible
        {
            get
            {
                return view.Visible;
            }
            set
            {
                view.Visible = value;
            }
        }

        /// <summary>
        /// Private, so a row is never built without the grid row and code that every Update method
        /// dereferences.
        /// </summary>
        private FuncCodeRow()
        {
        }

        public FuncCodeRow(DataGridViewRow view, WrapFuncCode data)
        {
            this.view = view;
            this.data = data;
        }

        /// <summary>
        /// Rewrites all eighteen cells in column order; a null view or data throws
        /// NullReferenceException at the first step.
        /// </summary>
        public void Update()
        {
            UpdateChange();
            UpdateNo();
            UpdateName();
            UpdateValue();
            UpdateComparisonValue();
            UpdateErrorMessage();
            UpdateRange();
            UpdateInitValue();
            UpdateMinValue();
            UpdateMaxValue();
            UpdateStep();
            UpdateUnit();
            UpdateChangableWhileDriving();
            UpdateReadOnly();
            UpdateCapacityAndVoltage();
            UpdateCancel();
            UpdateDataFormat();
            UpdateHex();
        }

        private void UpdateChange()
        {
            // Only a flag of exactly 1 shows the asterisk; 0 or any other value leaves the cell
            // blank.
            view.Cells[(int)Column.Change].Value = data.getChangeFlg() == 1 ? "*" : "";
        }

        private void UpdateNo()
        {
            view.Cells[(int)Column.No].Value = data.getCode();
        }

        private void UpdateName()
        {
            view.Cells[(int)Column.Name].Value = data.getName();
        }

        private void UpdateValue()
        {
            view.Cells[(int)Column.Value].Value = data.getValue();
        }

        private void UpdateComparisonValue()
        {
            view.Cells[(int)Column.ComparisonValue].Value = data.getComparisonValue();
        }

        private void UpdateErrorMessage()
        {
            // Always cleared, so anything written to this cell is lost on the next refresh.
            view.Cells[(int)Column.ErrorMessage].Value = "";
        }

        private void UpdateRange()
        {
            view.Cells[(int)Column.Range].Value = data.getInfomation();
        }

        private void UpdateInitValue()
        {
            view.Cells[(int)Column.InitValue].Value = data.getDefaltValue();
        }

        private void UpdateMinValue()
        {
            view.Cells[(int)Column.MinValue].Value = data.getMinValue();
        }

        private void UpdateMaxValue()
        {
            view.Cells[(int)Column.MaxValue].Value = data.getMaxValue();
        }

        private void UpdateStep()
        {
            view.Cells[(int)Column.Step].Value = data.getStep();
        }

        private void UpdateUnit()
        {
            view.Cells[(int)Column.Unit].Value = data.getUnit();
        }

        private void UpdateChangableWhileDriving()
        {
            // Shows Yes only when the no-changing-while-driving flag equals 1; Read only, Cancel
            // and Hex below follow the same 1-to-Yes rule.
            view.Cells[(int)Column.ChangableWhileDriving].Value = data.getNoChangableWhileDrivingFlg() == 1 ? "Yes" : "";
        }

        private void UpdateReadOnly()
        {
            view.Cells[(int)Column.ReadOnly].Value = data.getReadOnlyFlg() == 1 ? "Yes" : "";
        }

        private void UpdateCapacityAndVoltage()
        {
            view.Cells[(int)Column.CapacityAndVoltage].Value = data.getDataCopy();
        }

        private void UpdateCancel()
        {
            view.Cells[(int)Column.Cancel].Value = data.getCancelBitArray() == 1 ? "Yes" : "";
        }

        private void UpdateDataFormat()
        {
            view.Cells[(int)Column.DataFormat].Value = data.getDataFormat();
        }

        private void UpdateHex()
        {
            view.Cells[(int)Column.Hex].Value = data.getHexFlg() == 1 ? "Yes" : "";
        }

        public short GetSecret()
        {
            return data.getSecret();
        }

        /// <summary>
        /// These indices must match the order of the grid's columns, or values land in the wrong
        /// cells.
        /// </summary>
        private enum Column
        {
            Change = 0,
            No = 1,
            Name = 2,
            Value = 3,
            ComparisonValue = 4,
            ErrorMessage = 5,
            Range = 6,
            InitValue = 7,
            MinValue = 8,
            MaxValue = 9,
            Step = 10,
            Unit = 11,
            ChangableWhileDriving = 12,
            ReadOnly = 13,
            CapacityAndVoltage = 14,
            Cancel = 15,
            DataFormat = 16,
            Hex = 17,
        }
    }
}
