/*
 * Sends the PC's date and time to the target inverter's clock: year, month, day, hour, minute and
 * second, one function code each, written through PrdAdaptor. The PC clock shown is refreshed
 * every second.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VGX_Dialog
{
    public class Dialog_InvDateTime : Form
    {
        /// <summary>インバータの時計 (年・月・日・時・分・秒) の機能コード</summary>
        public static readonly string[] CLOCK_CODES = { "X01", "X02", "X03", "X04", "X05", "X06" };

        private Label label_PcDateTime = new Label();
        private Timer timerClock = new Timer();

        public Dialog_InvDateTime()
        {
            Label label = new Label { Text = "PC date and time", Location = new Point(12, 15), Size = new Size(110, 16) };
            label_PcDateTime.Location = new Point(128, 15);
            label_PcDateTime.Size = new Size(160, 16);
            Button send = new Button { Text = "Send", Location = new Point(132, 48), Size = new Size(75, 23) };
            send.Click += new EventHandler(button_Send_Click);
            Button close = new Button { Text = "Close", Location = new Point(213, 48), Size = new Size(75, 23), DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { label, label_PcDateTime, send, close });
            CancelButton = close;
            ClientSize = new Size(300, 83);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Date and time";

            ShowPcDateTime(this, EventArgs.Empty);
            timerClock.Interval = 1000;
            timerClock.Tick += new EventHandler(ShowPcDateTime);
            timerClock.Start();
            FormClosed += delegate { timerClock.Stop(); };
        }

        private void ShowPcDateTime(object sender, EventArgs e)
        {
            label_PcDateTime.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
        }

        /// <summary>PC の日時を対象インバータへ書込む。false: 書込めなかった</summary>
        public static bool SendDateTime(DateTime now)
        {
            int[] values = { now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second };
            try
            {
                short kyoku = PrdAdaptor.ReadKyoku();
                for (int i = 0; i < CLOCK_CODES.Length; i++)
                {
                    PrdAdaptor.WriteFuncCode(kyoku, CLOCK_CODES[i], (ushort)values[i]);
                }
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        private void button_Send_Click(object sender, EventArgs e)
        {
            if (SendDateTime(DateTime.Now))
            {
                VGX_LOADER.Common.dispInfoOK(VGX_LOADER.Properties.Resources.InfoMsg_Send_DateTime_OK);
            }
            else
            {
                VGX_LOADER.Common.dispWarning(VGX_LOADER.Properties.Resources.WarnMsg_Send_DateTime_NG);
            }
        }
    }
}
