/*
 * Progress dialog of the function-code window's auto-tuning: after AutoTuningInfo.Start has written
 * the tuning mode to the present-command code, it polls the inverter until the tuning ends and
 * tells how: the present-command code back at 0 (finished), an alarm (M142 bit 8; the reason from
 * M17), a refused run command (M17 not 0), a coast-to-stop command (M105 bit 9), no answer from the
 * inverter (time-out), or Cancel, which writes 0 to the present-command code.
 */
using System;
using System.Windows.Forms;

namespace VGX_FuncCode_Dialog
{
    /// <summary>
    /// 自動チューニング中ダイアログ
    /// </summary>
    public class InfoDialog_Communicating : Form
    {
        /// <summary>終了の理由</summary>
        public enum ATT_EXIT_STATUS
        {
            FINISHED,       // 完了
            DISP_CANCEL,    // 画面からキャンセル
            TP_STOP,        // タッチパネルから停止
            ALARM,          // アラーム
            ABNORMALITY,    // 異常 (運転指令 NG)
            BX,             // フリーラン指令
            TIMEOUT,        // 応答なし
        }

        private System.ComponentModel.IContainer components = null;
        private Label label_Message;
        private ProgressBar progressBar_Tuning;
        private Button button_Cancel;
        private Timer timer_Poll;

        /// <summary>
        /// The station number is used only for the stop write on Cancel; the polling reads do not
        /// take it.
        /// </summary>
        private readonly short kyoku;
        private readonly AutoTuningInfo autoInfo;
        /// <summary>
        /// Stays DISP_CANCEL unless Finish stores another reason, so GetExitCase, read after the
        /// dialog closes, always has a value.
        /// </summary>
        private ATT_EXIT_STATUS exitCase = ATT_EXIT_STATUS.DISP_CANCEL;
        /// <summary>
        /// Stays empty unless the poll ends with ALARM or ABNORMALITY.
        /// </summary>
        private string almCode = "";

        /// <param name="kyoku">局番</param>
        /// <param name="mode">調整モード (1 から)</param>
        /// <param name="autoInfo">自動調整の定義</param>
        public InfoDialog_Communicating(short kyoku, ushort mode, AutoTuningInfo autoInfo)
        {
            InitializeComponent();
            this.kyoku = kyoku;
            this.autoInfo = autoInfo;
            // The message shows the mode as text converted by autoInfo.
            label_Message.Text = autoInfo.ConvertPresentToString(mode);
        }

        /// <summary>終了の理由</summary>
        public ATT_EXIT_STATUS GetExitCase()
        {
            return exitCase;
        }

        /// <summary>アラーム・運転指令 NG の理由</summary>
        public string GetAlmCode()
        {
            return almCode;
        }

        /// <summary>
        /// Runs every 500 ms. All four codes are read before any test, and an exception from any of
        /// the reads ends the tuning as TIMEOUT.
        /// </summary>
        private void timer_Poll_Tick(object sender, EventArgs e)
        {
            ushort present, m142, m17, m105;
            try
            {
                present = PrdAdaptor.ReadFuncCode(autoInfo.PresentData.FunctionCode);
                m142 = PrdAdaptor.ReadFuncCode("M142");
                m17 = PrdAdaptor.ReadFuncCode("M17");
                m105 = PrdAdaptor.ReadFuncCode("M105");
            }
            catch
            {
                Finish(ATT_EXIT_STATUS.TIMEOUT);
                return;
            }
            // The tests run in priority order. The alarm bit (0x0100 in M142) wins over a non-zero
            // M17, which wins over the coast-to-stop bit (0x0200 in M105). The present-command
            // code at 0 counts as finished only when none of these is set. For example, m142 =
            // 0x0104 gives ALARM even when present is already 0.
            if ((m142 & 0x0100) != 0)
            {
                almCode = autoInfo.ConvertAlarmValue(m17);
                Finish(ATT_EXIT_STATUS.ALARM);
            }
            else if (m17 != 0)
            {
                almCode = autoInfo.ConvertAlarmValue(m17);
                Finish(ATT_EXIT_STATUS.ABNORMALITY);
            }
            else if ((m105 & 0x0200) != 0)
            {
                Finish(ATT_EXIT_STATUS.BX);
            }
            else if (present == 0)
            {
                Finish(ATT_EXIT_STATUS.FINISHED);
            }
        }

        private void Finish(ATT_EXIT_STATUS status)
        {
            // The timer is stopped first so that no further tick runs while the dialog is closing.
            timer_Poll.Stop();
            exitCase = status;
            this.Close();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            try
            {
                // A failed stop write is ignored, so Cancel always closes the dialog with
                // DISP_CANCEL.
                PrdAdaptor.WriteFuncCode(kyoku, autoInfo.PresentData.FunctionCode, 0);
            }
            catch
            {
            }
            Finish(ATT_EXIT_STATUS.DISP_CANCEL);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoDialog_Communicating));
            this.label_Message = new Label();
            this.progressBar_Tuning = new ProgressBar();
            this.button_Cancel = new Button();
            this.timer_Poll = new Timer(this.components);
            this.SuspendLayout();
            resources.ApplyResources(this.label_Message, "label_Message");
            this.label_Message.Name = "label_Message";
            resources.ApplyResources(this.progressBar_Tuning, "progressBar_Tuning");
            this.progressBar_Tuning.Style = ProgressBarStyle.Marquee;
            this.progressBar_Tuning.Name = "progressBar_Tuning";
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new EventHandler(this.button_Cancel_Click);
            this.timer_Poll.Interval = 500;
            this.timer_Poll.Enabled = true;
            this.timer_Poll.Tick += new EventHandler(this.timer_Poll_Tick);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.label_Message);
            this.Controls.Add(this.progressBar_Tuning);
            this.Controls.Add(this.button_Cancel);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "InfoDialog_Communicating";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
