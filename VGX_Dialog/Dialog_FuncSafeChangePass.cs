/*
 * Sets a new function-safety password in the target inverter (through the function-code
 * collection). The password is entered twice; one that is empty or holds the wildcard character is
 * refused, as are two entries that differ, and the dialog says why and stays open.
 */
using System;
using System.Windows.Forms;
using VGX_LOADER.Password;
using VGX_LOADER.Properties;

namespace VGX_Dialog
{
    /// <summary>
    /// 機能安全のパスワード変更ダイアログ
    /// </summary>
    public class Dialog_FuncSafeChangePass : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label_Message;
        private Label label_New;
        private TextBox textBox_New;
        private Label label_Confirm;
        private TextBox textBox_Confirm;
        private Button button_OK;
        private Button button_Cancel;

        /// <summary>
        /// Used only once both local checks pass, to send the new password to the inverter.
        /// </summary>
        private readonly WrapFuncCodeCollection collection;

        public Dialog_FuncSafeChangePass(WrapFuncCodeCollection collection)
        {
            InitializeComponent();
            this.collection = collection;
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // The checks run in order and only the first failure is shown, so nothing reaches the
            // inverter unless the two local checks pass.
            if (!PasswordString.IsEnable(textBox_New.Text, false))
            {
                label_Message.Text = Resources.WarnMsg_PasswordNotSatisfy;
            }
            else if (textBox_New.Text != textBox_Confirm.Text)
            {
                label_Message.Text = Resources.WarnMsg_PasswordConflict;
            }
            else if (collection.changeFuncSafePassword(textBox_New.Text) != 0)
            {
                label_Message.Text = Resources.WarnMsg_PasswordNotChanged;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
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
        /// OK has no DialogResult of its own, so it closes the dialog only through button_OK_Click.
        /// Cancel closes without changing anything.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_FuncSafeChangePass));
            this.label_Message = new Label();
            this.label_New = new Label();
            this.textBox_New = new TextBox();
            this.label_Confirm = new Label();
            this.textBox_Confirm = new TextBox();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.SuspendLayout();
            resources.ApplyResources(this.label_Message, "label_Message");
            this.label_Message.Name = "label_Message";
            resources.ApplyResources(this.label_New, "label_New");
            this.label_New.Name = "label_New";
            resources.ApplyResources(this.textBox_New, "textBox_New");
            this.textBox_New.Name = "textBox_New";
            this.textBox_New.PasswordChar = '*';
            resources.ApplyResources(this.label_Confirm, "label_Confirm");
            this.label_Confirm.Name = "label_Confirm";
            resources.ApplyResources(this.textBox_Confirm, "textBox_Confirm");
            this.textBox_Confirm.Name = "textBox_Confirm";
            this.textBox_Confirm.PasswordChar = '*';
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
            this.Controls.Add(this.label_New);
            this.Controls.Add(this.textBox_New);
            this.Controls.Add(this.label_Confirm);
            this.Controls.Add(this.textBox_Confirm);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_FuncSafeChangePass";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ResumeLayout(false);
        }
    }
}
