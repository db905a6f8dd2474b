/*
 * アナログ項目の表示コントロール（背景画像上に配置する）。上段に機能コード、下段に値を表示する。
 * 値は項目のデータフォーマットの小数点位置で表示し、読出し失敗は "***"、
 * しきい値を超えると BlockMonitor.Analog_OverflowColor で表示する。
 */
using System.Drawing;
using System.Windows.Forms;

namespace VGX_LOADER
{
    /// <summary>
    /// アナログ監視コントロール
    /// </summary>
    public class BlockDiagramAnalogMonitorControl : BlockDiagramMonitorControl
    {
        private Label m_oLabelFuncNo = new Label();
        private Label m_oLabelValue = new Label();
        private ToolTip m_oToolTip = new ToolTip();
        /// <summary>
        /// The normal value background (white) is kept here and restored whenever the value is not
        /// over the threshold.
        /// </summary>
        private Color m_crValueBackColor;
        /// <summary>表示中の値（設定ダイアログの初期値）</summary>
        private double m_dSetValue = 0d;

        public BlockDiagramAnalogMonitorControl(BlockSetBlockItem oBlockItem, bool bLayoutMode)
            : base(oBlockItem, bLayoutMode)
        {
            Size = new Size(80, 36);
            m_oLabelFuncNo.SetBounds(0, 0, 80, 16);
            m_oLabelFuncNo.TextAlign = ContentAlignment.MiddleCenter;
            m_oLabelFuncNo.Text = oBlockItem.FuncNo;
            m_oLabelValue.SetBounds(0, 16, 80, 20);
            m_oLabelValue.TextAlign = ContentAlignment.MiddleRight;
            m_oLabelValue.BorderStyle = BorderStyle.FixedSingle;
            m_oLabelValue.BackColor = Color.White;
            // Shows the read-failed text until the first successful setValue.
            m_oLabelValue.Text = BlockMonitorFunction.READ_FAILED_STRING;
            m_crValueBackColor = m_oLabelValue.BackColor;
            Controls.Add(m_oLabelFuncNo);
            Controls.Add(m_oLabelValue);
            m_oToolTip.SetToolTip(m_oLabelFuncNo, oBlockItem.ItemName);
            m_oToolTip.SetToolTip(m_oLabelValue, oBlockItem.ItemName);
        }

        protected override Label Label_FuncNo
        {
            get { return m_oLabelFuncNo; }
        }

        protected override Label Label_Value
        {
            get { return m_oLabelValue; }
        }

        /// <summary>表示中の値</summary>
        public double SetValue
        {
            get { return m_dSetValue; }
        }



        /// <summary>
        /// 読み出した値をデータフォーマットで表示し、しきい値を超えていればあふれ色にする
        /// </summary>
        public override void setValue(BlockMonitorFunction oMonitorFunction)
        {
            bool bOverflow = false;
            // On a failed read the text is reset but m_dSetValue keeps the last good value. The
            // background returns to normal because bOverflow stays false.
            if (oMonitorFunction.IsReadFailed || MonitorItem == null)
            {
                m_oLabelValue.Text = BlockMonitorFunction.READ_FAILED_STRING;
            }
            else
            {
                int nModel = PrdAdaptor.ConvertInverterKisyuCodeToApply(MonitorInfo.SelectedKisyu, MonitorInfo.SelectedGeneration);
                // The number of decimal places depends on the model, the item's format and the
                // value returned by getMaxFrequency.
                int nDecimalPoint = PrdAdaptor.GetDecimalPoint(nModel, MonitorItem.Format, getMaxFrequency(oMonitorFunction));
                // For example, raw 1234 with 2 decimal places gives 12.34, shown as '12.34'.
                m_dSetValue = oMonitorFunction.Value / System.Math.Pow(10, nDecimalPoint);
                m_oLabelValue.Text = m_dSetValue.ToString("F" + nDecimalPoint);

                // The threshold is compared only when isDouble accepts it. With threshold '10',
                // the value 12.34 is shown in Analog_OverflowColor.
                bOverflow = ConversionFunc.isDouble(SetItem.Threshold)
                    && m_dSetValue > ConversionFunc.toDouble(SetItem.Threshold, 0d);
            }
            m_oLabelValue.BackColor = bOverflow ? MonitorInfo.BlockMonitor.Analog_OverflowColor : m_crValueBackColor;
        }

        /// <summary>
        /// 項目と一緒に読んだ機能コード（最高周波数など）の値。無ければ0
        /// </summary>
        private double getMaxFrequency(BlockMonitorFunction oMonitorFunction)
        {
            // The first listed code that is in AllFunctionMap and was read without failure
            // supplies the value; if none qualifies, 0 is used.
            foreach (string strFuncNo in BlockDiagramFunc.InvererFunc.getSpecialFuncNo(MonitorItem))
            {
                if (oMonitorFunction.AllFunctionMap != null && oMonitorFunction.AllFunctionMap.ContainsKey(strFuncNo)
                    && !oMonitorFunction.AllFunctionMap[strFuncNo].IsReadFailed)
                {
                    return oMonitorFunction.AllFunctionMap[strFuncNo].Value;
                }
            }
            return 0d;
        }
    }
}
