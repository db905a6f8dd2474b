/*
 * Asks which initialisation the function-code window runs on the inverter: the entries are the
 * model's initialisation list followed by its function-safety list (comma separated); the window
 * reads the chosen entry's index and text after OK.
 */
using System;
using System.Windows.Forms;

namespace VGX_Dialog
{
    /// <summary>
    /// 初期化選択ダイアログ
    /// </summary>
    public class Dialog_FuncInit : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label label_Init;
        private ComboBox comboBox_Init;
        private Button button_OK;
        private Button button_Cancel;

        public Dialog_FuncInit()
        {
            InitializeComponent();
        }

        /// <summary>初期化の一覧 (カンマ区切り) を設定し、先頭を選ぶ</summary>
        public void SetIniComboBox(string list)
        {
            comboBox_Init.Items.Clear();
            // Every piece of the split becomes an entry, even empty ones: "A,,B" gives three
            // entries and "" gives one, so index 0 below is always valid. A null list throws.
            comboBox_Init.Items.AddRange(list.Split(','));
            comboBox_Init.SelectedIndex = 0;
        }

        /// <summary>選ばれた初期化の位置</summary>
        public int GetComboIndex
        {
            // This is the position in the combined list. It is -1 if SetIniComboBox was never
            // called.
            get { return comboBox_Init.SelectedIndex; }
        }

        /// <summary>選ばれた初期化の名前</summary>
        public string GetComboTex
        {
            // The drop-down list style limits Text to the text of the chosen entry.
            get { return comboBox_Init.Text; }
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
        /// OK and Cancel close through their DialogResult, with no check of the selection.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_FuncInit));
            this.label_Init = new Label();
            this.comboBox_Init = new ComboBox();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.SuspendLayout();
            resources.ApplyResources(this.label_Init, "label_Init");
            this.label_Init.Name = "label_Init";
            resources.ApplyResources(this.comboBox_Init, "comboBox_Init");
            this.comboBox_Init.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Init.Name = "comboBox_Init";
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
            this.Controls.Add(this.label_Init);
            this.Controls.Add(this.comboBox_Init);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_FuncInit";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
