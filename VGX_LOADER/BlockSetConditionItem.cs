/*
 * 条件（一覧に表示するデジタル監視項目）の設定。登録した時点で表示対象（配置済み）になる。
 */
using System.Drawing;
using System.Windows.Forms;
using BlockDiagramDef;

namespace VGX_LOADER
{
    /// <summary>
    /// 条件設定項目
    /// </summary>
    public class BlockSetConditionItem : BlockSetItem, IBlockDiagramMonitorControl
    {
        /// <summary>
        /// Element name for one condition in the settings XML.
        /// </summary>
        public const string XML_TAG_CONDITION = "Condition";

        /// <summary>条件モニタ一覧の行</summary>
        private DataGridViewRow m_oRow = null;

        public BlockSetConditionItem(BlockMonitorInfo oMonitorInfo) : base(oMonitorInfo)
        {}

        public override string XmlNodeTag { get { return XML_TAG_CONDITION; } }

        /// <summary>登録した条件は配置済みとする（条件は一覧に並べるだけで、配置の操作がない）</summary>
        public override void selectItem(BlockMonitorItem oMonitorItem)
        {
            base.selectItem(oMonitorItem);
            // Clearing the selection with null does not reset IsLayouted.
            if (oMonitorItem != null)
            {
                IsLayouted = true;
            }
        }

        /// <summary>条件モニタ一覧の行を作成</summary>
        public DataGridViewRow createControl()
        {
            // Each call makes a new row and keeps only that one, so later recolouring touches only
            // the latest row.
            m_oRow = new DataGridViewRow();
            DataGridViewTextBoxCell oCell = new DataGridViewTextBoxCell();
            oCell.Value = ItemName;
            // Trim drops the trailing space when BitDisplay is empty.
            oCell.ToolTipText = string.Format("{0} {1}", FuncNo, BitDisplay).Trim();
            m_oRow.Cells.Add(oCell);
            return m_oRow;
        }

        /// <summary>読み出した値で行の色を変える（アクティブ／非アクティブ／読出し失敗）</summary>
        public void setMonitorControlValue(BlockMonitorFunction oMonitorFunction)
        {
            // Nothing happens before createControl is called or while no item is selected.
            if (m_oRow == null || SelectedItem == null) return;

            BlockMonitorConditionMonitor oCondition = MonitorInfo.ConditionMonitor;
            Color crBack, crText;
            if (oMonitorFunction.IsReadFailed)
            {
                // A failed read overrides the on/off state with the error colours.
                crBack = oCondition.BackColor.ErrorColor;
                crText = oCondition.TextColor.ErrorColor;
            }
            else
            {
                // A negative Bit means the whole value counts, so Value 4 is on and 0 is off. A
                // bit position of 0 or more is tested through getOnOff.
                bool bOn = SelectedItem.Bit < 0 ? oMonitorFunction.Value != 0 : oMonitorFunction.getOnOff(SelectedItem.Bit);
                // Negative logic inverts the result, so a Negative item with no bit and Value 0 is
                // shown in the active colours.
                bool bActive = (DigitalLogic == DigitalLogic.Negative) ? !bOn : bOn;
                crBack = oCondition.BackColor[bActive];
                crText = oCondition.TextColor[bActive];
            }
            m_oRow.DefaultCellStyle.BackColor = crBack;
            m_oRow.DefaultCellStyle.ForeColor = crText;
        }
    }
}
