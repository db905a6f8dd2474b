/*
 * Unlocks function safety: the entered password is checked by the target inverter (through the
 * function-code collection). OK closes with OK only when it matches; "Change password" also needs
 * the matching password and then closes with GetChangeFlg() true, after which the window opens
 * Dialog_FuncSafeChangePass. A wrong password is told in the dialog and it stays open.
 */
using System;
using System.Windows.Forms;
using VGX_LOADER.Properties;

namespace VGX_Dialog
{
    /// <summary>
    /// 機能安全の解除ダイアログ
    /// </summary>
    public class Dialog_FuncSafeUnlock : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label_Message;
        private TextBox textBox_Password;
        private Button button_ChangePass;
        private Button button_OK;
        private Button button_Cancel;

        private readonly WrapFuncCodeCollection collection;
        /// <summary>
        /// This stays false unless "Change password" passed the check; OK and Cancel leave it
        /// false.
        /// </summary>
        private bool changeFlg;

        public Dialog_FuncSafeUnlock(WrapFuncCodeCollection collection)
        {
            InitializeComponent();
            this.collection = collection;
        }

        /// <summary>パスワード変更が選ばれたか</summary>
        public bool GetChangeFlg()
        {
            return changeFlg;
        }

        // インバータでパスワードを照合する (違えばダイアログに表示する)
        private bool Attests()
        {
            // A return of 0 means the inverter accepted the password; any other value is treated
            // as wrong.
            if (collection.checkFuncSafePassword(textBox_Password.Text) == 0)
            {
                return true;
            }
            label_Message.Text = Resources.ErrMsg_Password;
            // Selecting and focusing the text lets the user type the password again at once.
            textBox_Password.SelectAll();
            textBox_Password.Focus();
            return false;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            if (Attests())
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void button_ChangePass_Click(object sender, EventArgs e)
        {
            if (Attests())
            {
                changeFlg = true;
                // The dialog closes with Cancel, the same result as the Cancel button, so callers
                // must check GetChangeFlg() to tell the two apart.
                this.DialogResult = DialogResult.Cancel;
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// OK and Change password have no DialogResult, so the dialog closes through them only when
        /// Attests succeeds.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_FuncSafeUnlock));
            this.label_Message = new Label();
            this.textBox_Password = new TextBox();
            this.button_ChangePass = new Button();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.SuspendLayout();
            resources.ApplyResources(this.label_Message, "label_Message");
            this.label_Message.Name = "label_Message";
            resources.ApplyResources(this.textBox_Password, "textBox_Password");
            this.textBox_Password.Name = "textBox_Password";
            this.textBox_Password.PasswordChar = '*';
            resources.ApplyResources(this.button_ChangePass, "button_ChangePass");
            this.button_ChangePass.Name = "button_ChangePass";
            this.button_ChangePass.UseVisualStyleBackColor = true;
            this.button_ChangePass.Click += new EventHandler(this.button_ChangePass_Click);
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.UseVisualStyleBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.label_Message);
            this.Controls.Add(this.textBox_Password);
            this.Controls.Add(this.button_ChangePass);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_FuncSafeUnlock";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
