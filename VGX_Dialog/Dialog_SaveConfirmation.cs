/*
 * Asked when the function-code window closes with unsaved changes: Yes saves what the two boxes
 * choose (write the changes to the inverter or keypad, save the data to a file), No closes without
 * saving, Cancel keeps the window open. Data read as a trace-back can't be written to the inverter,
 * so that box is off then.
 */
using System;
using System.Windows.Forms;
using VGX_LOADER.Properties;

namespace VGX_Dialog
{
    /// <summary>
    /// 閉じる前の保存確認ダイアログ
    /// </summary>
    public class Dialog_SaveConfirmation : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label_Message;
        private CheckBox checkBox_Inv;
        private CheckBox checkBox_File;
        private Button button_Yes;
        private Button button_No;
        private Button button_Cancel;

        /// <param name="title">ウィンドウの名前</param>
        /// <param name="tp">0: インバータ, 1: タッチパネル</param>
        /// <param name="traceBack">トレースバックのデータか</param>
        public Dialog_SaveConfirmation(string title, int tp, bool traceBack)
        {
            // Text set after InitializeComponent replaces whatever the resources gave the title,
            // the message and the check box.
            InitializeComponent();
            this.Text = title;
            label_Message.Text = Resources.Str_FileSaveConfirmationClosed;
            // Any tp other than 0 picks the touch-panel wording.
            checkBox_Inv.Text = (tp == 0) ? Resources.Str_INVCloseSave : Resources.Str_TPCloseSave;
            // Only the enabled state changes here, and the box keeps whatever Checked value it
            // had.
            checkBox_Inv.Enabled = !traceBack;
        }

        /// <summary>インバータ (タッチパネル) に書き込むか</summary>
        public bool CheckBox_Inv
        {
            // A disabled box means trace-back data, so this returns false even when the box was
            // set checked. The setter stores the value regardless of Enabled.
            get { return checkBox_Inv.Enabled && checkBox_Inv.Checked; }
            set { checkBox_Inv.Checked = value; }
        }

        /// <summary>ファイルに保存するか</summary>
        public bool CheckBox_File
        {
            get { return checkBox_File.Checked; }
            set { checkBox_File.Checked = value; }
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
        /// Yes is the AcceptButton and Cancel is the CancelButton, so Enter returns Yes and Escape
        /// returns Cancel. No is reached only by its button.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_SaveConfirmation));
            this.label_Message = new Label();
            this.checkBox_Inv = new CheckBox();
            this.checkBox_File = new CheckBox();
            this.button_Yes = new Button();
            this.button_No = new Button();
            this.button_Cancel = new Button();
            this.SuspendLayout();
            resources.ApplyResources(this.label_Message, "label_Message");
            this.label_Message.Name = "label_Message";
            resources.ApplyResources(this.checkBox_Inv, "checkBox_Inv");
            this.checkBox_Inv.Name = "checkBox_Inv";
            resources.ApplyResources(this.checkBox_File, "checkBox_File");
            this.checkBox_File.Name = "checkBox_File";
            resources.ApplyResources(this.button_Yes, "button_Yes");
            this.button_Yes.Name = "button_Yes";
            this.button_Yes.DialogResult = DialogResult.Yes;
            this.button_Yes.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_No, "button_No");
            this.button_No.Name = "button_No";
            this.button_No.DialogResult = DialogResult.No;
            this.button_No.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.UseVisualStyleBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AcceptButton = this.button_Yes;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.label_Message);
            this.Controls.Add(this.checkBox_Inv);
            this.Controls.Add(this.checkBox_File);
            this.Controls.Add(this.button_Yes);
            this.Controls.Add(this.button_No);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_SaveConfirmation";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
