/*
 * Search dialog of the function-code window: the words to look for (split at blanks), whether all
 * of them (AND) or any (OR) must match, and whether upper/lower case and full/half width count as
 * different. The window sets the properties from its last search before ShowDialog and reads them
 * back after OK.
 */
using System;
using System.Windows.Forms;

namespace VGX_Dialog
{
    /// <summary>
    /// 検索ダイアログ
    /// </summary>
    public class Dialog_Retrieval : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label_Retrieval;
        private TextBox textBox_Retrieval;
        private RadioButton radioButton_AND;
        private RadioButton radioButton_OR;
        private CheckBox checkBox_Capital;
        private CheckBox checkBox_Type;
        private Button button_OK;
        private Button button_Cancel;

        public Dialog_Retrieval()
        {
            InitializeComponent();
        }

        /// <summary>検索文字列</summary>
        public string TextBoxRetrieval
        {
            // The text is returned raw, and splitting it into words happens outside this dialog.
            get { return textBox_Retrieval.Text; }
            set { textBox_Retrieval.Text = value; }
        }

        /// <summary>AND 検索</summary>
        public bool RadioButtonAND
        {
            get { return radioButton_AND.Checked; }
            // Setting true unchecks OR through the radio buttons' automatic grouping. Setting
            // false does not check OR, so both can end up unchecked; set the wanted button to true
            // instead.
            set { radioButton_AND.Checked = value; }
        }

        /// <summary>OR 検索</summary>
        public bool RadioButtonOR
        {
            get { return radioButton_OR.Checked; }
            set { radioButton_OR.Checked = value; }
        }

        /// <summary>大文字小文字を区別する</summary>
        public bool CheckBoxCapital
        {
            get { return checkBox_Capital.Checked; }
            set { checkBox_Capital.Checked = value; }
        }

        /// <summary>全角半角を区別する</summary>
        public bool CheckBoxType
        {
            get { return checkBox_Type.Checked; }
            set { checkBox_Type.Checked = value; }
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
        /// Resources are applied by control name and to the form by "$this". OK and Cancel carry a
        /// DialogResult and are the AcceptButton and CancelButton, so Enter and Escape end
        /// ShowDialog with OK or Cancel without any click handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_Retrieval));
            this.label_Retrieval = new Label();
            this.textBox_Retrieval = new TextBox();
            this.radioButton_AND = new RadioButton();
            this.radioButton_OR = new RadioButton();
            this.checkBox_Capital = new CheckBox();
            this.checkBox_Type = new CheckBox();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.SuspendLayout();
            resources.ApplyResources(this.label_Retrieval, "label_Retrieval");
            this.label_Retrieval.Name = "label_Retrieval";
            resources.ApplyResources(this.textBox_Retrieval, "textBox_Retrieval");
            this.textBox_Retrieval.Name = "textBox_Retrieval";
            resources.ApplyResources(this.radioButton_AND, "radioButton_AND");
            this.radioButton_AND.Name = "radioButton_AND";
            resources.ApplyResources(this.radioButton_OR, "radioButton_OR");
            this.radioButton_OR.Name = "radioButton_OR";
            resources.ApplyResources(this.checkBox_Capital, "checkBox_Capital");
            this.checkBox_Capital.Name = "checkBox_Capital";
            resources.ApplyResources(this.checkBox_Type, "checkBox_Type");
            this.checkBox_Type.Name = "checkBox_Type";
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.DialogResult = DialogResult.OK;
            this.button_OK.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.UseVisualStyleBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.label_Retrieval);
            this.Controls.Add(this.textBox_Retrieval);
            this.Controls.Add(this.radioButton_AND);
            this.Controls.Add(this.radioButton_OR);
            this.Controls.Add(this.checkBox_Capital);
            this.Controls.Add(this.checkBox_Type);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_Retrieval";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
