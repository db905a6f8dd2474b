/*
 * Progress dialog shown modally while a worker thread of the function-code window reads or writes
 * the inverter. They meet through Class.Singleton: the worker works with Flg = 0, then sets 2 and
 * waits while it stays 2; the dialog, polling, sets 1 (which lets the worker end), stores the
 * result code (NCancelFlg) in *ret and closes. Cancel sets Flg = 3; once the worker has seen it
 * (Flg no longer 3) the dialog closes with the user-cancel code. The bar moves one step per poll
 * and is full at the end. InfoDialog_CommRead / InfoDialog_CommWrite differ only in their caption.
 */
using System;
using System.Windows.Forms;
using VGX_LOADER.Class;
using VGX_LOADER.Properties;

namespace VGX_Dialog
{
    /// <summary>
    /// 通信中ダイアログ (読み出し・書き込みの共通部分)
    /// </summary>
    public unsafe class InfoDialog_Comm : Form
    {
        /// <summary>通信終了待ち (スレッドが設定)</summary>
        private const int FLG_FINISHED = 2;
        /// <summary>キャンセル要求 (ダイアログが設定)</summary>
        private const int FLG_CANCEL = 3;
        /// <summary>終了を受け取った (ダイアログが設定)</summary>
        private const int FLG_RELEASED = 1;
        /// <summary>ユーザキャンセル</summary>
        private const int ERROR_USER_CANCEL = 35;

        private System.ComponentModel.IContainer components = null;
        private Label label_Message;
        private ProgressBar progressBar_Comm;
        private Button button_Cancel;
        private Timer timer_Poll;

        /// <summary>
        /// These point to caller-owned ints: *val follows the progress bar and *ret receives the
        /// result code in Finish. Both must stay valid for as long as the dialog is shown.
        /// </summary>
        private int* ret;
        private int* val;
        /// <summary>
        /// Set by the first Cancel; from then on, each poll checks whether the worker has taken the
        /// request.
        /// </summary>
        private bool isCanceling;

        protected InfoDialog_Comm(int mode, int* ret, int* val, WrapFuncCodeCollection collection, int tp)
        {
            InitializeComponent();
            this.ret = ret;
            this.val = val;
        }

        public int Minimum
        {
            get { return progressBar_Comm.Minimum; }
            set { progressBar_Comm.Minimum = value; }
        }

        public int Value
        {
            get { return progressBar_Comm.Value; }
            set { progressBar_Comm.Value = value; }
        }

        public int Maximum
        {
            get { return progressBar_Comm.Maximum; }
            set { progressBar_Comm.Maximum = value; }
        }

        /// <summary>
        /// Runs every 100 ms. The worker's finished flag is tested first, so a worker that ends
        /// after Cancel was pressed still reports its own result code, not the user-cancel code.
        /// </summary>
        private void timer_Poll_Tick(object sender, EventArgs e)
        {
            Singleton vMain = Singleton.Instance;
            if (vMain.Flg == FLG_FINISHED)
            {
                // Releases the worker, which waits for as long as Flg stays 2.
                vMain.Flg = FLG_RELEASED;
                Finish(vMain.NCancelFlg);
            }
            else if (isCanceling && vMain.Flg != FLG_CANCEL)
            {
                // Cancel was requested and the worker has moved Flg away from 3, so it has seen
                // the request. The user-cancel code is also stored in NCancelFlg for the worker
                // side.
                vMain.NCancelFlg = ERROR_USER_CANCEL;
                Finish(ERROR_USER_CANCEL);
            }
            else if (progressBar_Comm.Value < progressBar_Comm.Maximum - 1)
            {
                // Stops one step short of Maximum, so the bar looks full only once Finish runs.
                // With a range of 0 to 100 it climbs to 99 in about 9.9 s and then waits there.
                progressBar_Comm.Value++;
                *val = progressBar_Comm.Value;
            }
        }

        private void Finish(int result)
        {
            // The timer is stopped before Close so that OnFormClosing, which tests
            // timer_Poll.Enabled, lets this close go through instead of turning it into a cancel.
            timer_Poll.Stop();
            progressBar_Comm.Value = progressBar_Comm.Maximum;
            *val = progressBar_Comm.Value;
            *ret = result;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void button_Cancel_Click(object sender, EventArgs e)
        {
            // The guard keeps a second Cancel, or a repeated close request, from writing Flg = 3
            // again after the worker has already changed it.
            if (!isCanceling)
            {
                isCanceling = true;
                Singleton.Instance.Flg = FLG_CANCEL;
                label_Message.Text = Resources.Str_CommCancel;
                button_Cancel.Enabled = false;
            }
        }

        // 通信が終わるまでは閉じない (× ボタン・Esc はキャンセルにする)
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // While polling is still running, a close request such as Esc through CancelButton is
            // refused and handled as Cancel. After Finish the timer is off and the close goes
            // ahead.
            if (timer_Poll.Enabled)
            {
                e.Cancel = true;
                button_Cancel_Click(this, e);
            }
            base.OnFormClosing(e);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoDialog_Comm));
            this.label_Message = new Label();
            this.progressBar_Comm = new ProgressBar();
            this.button_Cancel = new Button();
            this.timer_Poll = new Timer(this.components);
            this.SuspendLayout();
            resources.ApplyResources(this.label_Message, "label_Message");
            this.label_Message.Name = "label_Message";
            resources.ApplyResources(this.progressBar_Comm, "progressBar_Comm");
            this.progressBar_Comm.Name = "progressBar_Comm";
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new EventHandler(this.button_Cancel_Click);
            this.timer_Poll.Interval = 100;
            this.timer_Poll.Enabled = true;
            this.timer_Poll.Tick += new EventHandler(this.timer_Poll_Tick);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.label_Message);
            this.Controls.Add(this.progressBar_Comm);
            this.Controls.Add(this.button_Cancel);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "InfoDialog_Comm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// 読み出し中ダイアログ
    /// </summary>
    public unsafe class InfoDialog_CommRead : InfoDialog_Comm
    {
        public InfoDialog_CommRead(int mode, int* ret, int* val, WrapFuncCodeCollection collection, int tp)
            : base(mode, ret, val, collection, tp)
        {
            this.Text = (tp == 0) ? Resources.Str_InvRead : Resources.Str_TPRead;
        }
    }

    /// <summary>
    /// 書き込み中ダイアログ
    /// </summary>
    public unsafe class InfoDialog_CommWrite : InfoDialog_Comm
    {
        public InfoDialog_CommWrite(int mode, int* ret, int* val, WrapFuncCodeCollection collection, int tp)
            : base(mode, ret, val, collection, tp)
        {
            this.Text = (tp == 0) ? Resources.Str_InvWrite : Resources.Str_TPWrite;
        }
    }
}
