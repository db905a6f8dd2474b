/*
 * Asks what the function-code window writes to the inverter (or keypad): the edited codes (0), the
 * codes of chosen user sets (1), the codes that differ from the factory values (2) or all codes (3),
 * and whether to read the inverter back after writing. The window reads GetRadioButton and
 * GetCheckBox after ShowDialog returns OK.
 */
using System;
using System.Windows.Forms;
using VGX_LOADER.Properties;

namespace VGX_Dialog
{
    /// <summary>
    /// 書き込み方法選択ダイアログ
    /// </summary>
    public class Dialog_FuncWriteSelect : Form
    {
        private System.ComponentModel.IContainer components = null;
        private RadioButton radioButton_Edit;
        private RadioButton radioButton_User;
        private RadioButton radioButton_Shipment;
        private RadioButton radioButton_All;
        private CheckBox checkBox_Read;
        private Button button_OK;
        private Button button_Cancel;

        /// <param name="tp">0: インバータ, 1: タッチパネル</param>
        public Dialog_FuncWriteSelect(int tp)
        {
            InitializeComponent();
            // Only tp 0 gives the inverter wording; any other value gives the keypad wording.
            this.Text = (tp == 0) ? Resources.Str_InvWriteSelect : Resources.Str_TPWriteSelect;
            radioButton_Edit.Text = (tp == 0) ? Resources.Str_InvWriteEditCode : Resources.Str_TPWriteEditCode;
            radioButton_User.Text = (tp == 0) ? Resources.Str_INVWriteUserCode : Resources.Str_TPWriteUserCode;
            radioButton_Shipment.Text = (tp == 0) ? Resources.Str_INVWriteShipmentCode : Resources.Str_TPWriteShipmentCode;
            radioButton_All.Text = (tp == 0) ? Resources.Str_INVWriteAllCode : Resources.Str_TPWriteAllCode;
        }

        /// <summary>選ばれた書き込み方法 (0 変更したもの, 1 ユーザ定義, 2 工場値と違うもの, 3 すべて)</summary>
        public int GetRadioButton
        {
            get
            {
                // The four buttons sit in the same container, so only one is checked at a time.
                // The fallback 0 covers Edit, which InitializeComponent checks by default.
                if (radioButton_User.Checked) return 1;
                if (radioButton_Shipment.Checked) return 2;
                if (radioButton_All.Checked) return 3;
                return 0;
            }
        }

        /// <summary>書き込み後に読み出すか</summary>
        public bool GetCheckBox
        {
            // This is false by default, since InitializeComponent never ticks the box.
            get { return checkBox_Read.Checked; }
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
        /// OK and Cancel close through their DialogResult alone, with no check, so a caller that
        /// gets OK always finds one write method chosen.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_FuncWriteSelect));
            this.radioButton_Edit = new RadioButton();
            this.radioButton_User = new RadioButton();
            this.radioButton_Shipment = new RadioButton();
            this.radioButton_All = new RadioButton();
            this.checkBox_Read = new CheckBox();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.SuspendLayout();
            resources.ApplyResources(this.radioButton_Edit, "radioButton_Edit");
            this.radioButton_Edit.Name = "radioButton_Edit";
            this.radioButton_Edit.Checked = true;
            resources.ApplyResources(this.radioButton_User, "radioButton_User");
            this.radioButton_User.Name = "radioButton_User";
            resources.ApplyResources(this.radioButton_Shipment, "radioButton_Shipment");
            this.radioButton_Shipment.Name = "radioButton_Shipment";
            resources.ApplyResources(this.radioButton_All, "radioButton_All");
            this.radioButton_All.Name = "radioButton_All";
            resources.ApplyResources(this.checkBox_Read, "checkBox_Read");
            this.checkBox_Read.Name = "checkBox_Read";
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
            this.Controls.Add(this.radioButton_Edit);
            this.Controls.Add(this.radioButton_User);
            this.Controls.Add(this.radioButton_Shipment);
            this.Controls.Add(this.radioButton_All);
            this.Controls.Add(this.checkBox_Read);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_FuncWriteSelect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
