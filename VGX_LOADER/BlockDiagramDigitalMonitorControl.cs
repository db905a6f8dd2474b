/*
 * デジタル項目の表示コントロール（背景画像上に配置する）。上段に機能コード、下段に項目名を表示し、
 * 項目のビットのON/OFF（負論理は反転）で BlockMonitor.DigitalColor の色、読出し失敗は ErrorColor にする。
 */
using System.Drawing;
using System.Windows.Forms;
using BlockDiagramDef;

namespace VGX_LOADER
{
    /// <summary>
    /// デジタル監視コントロール
    /// </summary>
    public class BlockDiagramDigitalMonitorControl : BlockDiagramMonitorControl
    {
        private Label m_oLabelFuncNo = new Label();
        private Label m_oLabelValue = new Label();

        public BlockDiagramDigitalMonitorControl(BlockSetBlockItem oBlockItem, bool bLayoutMode)
            : base(oBlockItem, bLayoutMode)
        {
            Size = new Size(80, 36);
            m_oLabelFuncNo.SetBounds(0, 0, 80, 16);
            m_oLabelFuncNo.TextAlign = ContentAlignment.MiddleCenter;
            // Trim drops the trailing space when BitDisplay is empty; the value label below is
            // trimmed the same way.
            m_oLabelFuncNo.Text = (oBlockItem.FuncNo + " " + oBlockItem.BitDisplay).Trim();
            m_oLabelValue.SetBounds(0, 16, 80, 20);
            m_oLabelValue.TextAlign = ContentAlignment.MiddleCenter;
            m_oLabelValue.BorderStyle = BorderStyle.FixedSingle;
            m_oLabelValue.Text = (oBlockItem.ItemName + " " + oBlockItem.DigitalLogicDisplay).Trim();
            // The label starts in the error colour until the first read arrives.
            m_oLabelValue.BackColor = MonitorInfo.BlockMonitor.DigitalColor.ErrorColor;
            Controls.Add(m_oLabelFuncNo);
            Controls.Add(m_oLabelValue);
        }

        protected override Label Label_FuncNo
        {
            get { return m_oLabelFuncNo; }
        }

        protected override Label Label_Value
        {
            get { return m_oLabelValue; }
        }


        /// <summary>
        /// 読み出した値の項目のビットで色を変える
        /// </summary>
        public override void setValue(BlockMonitorFunction oMonitorFunction)
        {
            BlockDiagramDigitalColor oColor = MonitorInfo.BlockMonitor.DigitalColor;
            // A failed read or a missing monitor item shows ErrorColor and leaves the text
            // unchanged.
            if (oMonitorFunction.IsReadFailed || MonitorItem == null)
            {
                m_oLabelValue.BackColor = oColor.ErrorColor;
                return;
            }
            // A negative Bit means the whole value counts, ON when it is non-zero; otherwise only
            // that bit is tested.
            bool bOn = MonitorItem.Bit < 0 ? oMonitorFunction.Value != 0 : oMonitorFunction.getOnOff(MonitorItem.Bit);
            // Negative logic inverts the result, so Bit -1 with value 0 shows the ON colour.
            if (SetItem.DigitalLogic == DigitalLogic.Negative) bOn = !bOn;
            m_oLabelValue.BackColor = oColor[bOn];
        }
    }
}
