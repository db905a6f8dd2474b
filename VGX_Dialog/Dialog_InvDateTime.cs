/*
 * Sends the PC's date and time to the target inverter's clock: year, month, day, hour, minute and
 * second, one function code each, written through PrdAdaptor. The PC clock shown is refreshed
 * every second.
 */
using System;
using System.Windows.Forms;

namespace VGX_Dialog
{
    /// <summary>
    /// SendDateTime is static and takes the time as an argument, so it can be used without opening
    /// this form.
    /// </summary>
    public class Dialog_InvDateTime : Form
    {
        /// <summary>インバータの時計 (年・月・日・時・分・秒) の機能コード</summary>
        public static readonly string[] CLOCK_CODES = { "X01", "X02", "X03", "X04", "X05", "X06" };

        private Label label_Pc;
        private Label label_PcDateTime;
        private Button button_Send;
        private Button button_Close;
        /// <summary>
        /// This is the Windows Forms timer, so ticks run on the UI thread and can set the label
        /// directly.
        /// </summary>
        private Timer timerClock = new Timer();

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_InvDateTime));
            label_Pc = new Label();
            label_PcDateTime = new Label();
            button_Send = new Button();
            button_Close = new Button();
            SuspendLayout();
            resources.ApplyResources(label_Pc, "label_Pc");
            label_Pc.Name = "label_Pc";
            resources.ApplyResources(label_PcDateTime, "label_PcDateTime");
            label_PcDateTime.Name = "label_PcDateTime";
            resources.ApplyResources(button_Send, "button_Send");
            button_Send.Name = "button_Send";
            button_Send.Click += new EventHandler(button_Send_Click);
            button_Close.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(button_Close, "button_Close");
            button_Close.Name = "button_Close";
            CancelButton = button_Close;
            resources.ApplyResources(this, "$this");
            Controls.AddRange(new Control[] { label_Pc, label_PcDateTime, button_Send, button_Close });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Dialog_InvDateTime";
            ShowIcon = false;
            ShowInTaskbar = false;
            ResumeLayout(false);
        }

        public Dialog_InvDateTime()
        {
            InitializeComponent();
            // The label is filled once before the timer starts, so it is not blank during the
            // first second.
            ShowPcDateTime(this, EventArgs.Empty);
            timerClock.Interval = 1000;
            timerClock.Tick += new EventHandler(ShowPcDateTime);
            timerClock.Start();
            // Stopping the timer on close ends the ticks that would otherwise keep updating a
            // closed form.
            FormClosed += delegate { timerClock.Stop(); };
        }

        private void ShowPcDateTime(object sender, EventArgs e)
        {
            label_PcDateTime.Text = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
        }

        /// <summary>PC の日時を対象インバータへ書込む。false: 書込めなかった</summary>
        public static bool SendDateTime(DateTime now)
        {
            // The order must match CLOCK_CODES, because values[i] is written to CLOCK_CODES[i].
            int[] values = { now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second };
            try
            {
                // The station number is read once and used for all six writes.
                short kyoku = PrdAdaptor.ReadKyoku();
                for (int i = 0; i < CLOCK_CODES.Length; i++)
                {
                    // The codes are written one at a time. If one write throws, the codes already
                    // written stay written and the method returns false.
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
