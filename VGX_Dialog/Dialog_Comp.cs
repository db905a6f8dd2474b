/*
 * Modal dialog that asks whether to compare settings against the connected device or against a
 * file, and then reports the choice to its caller. Each of the three buttons stores a code in
 * cmpFlg and closes the form, so the caller reads CmpFlg after ShowDialog returns. The three
 * option checkboxes have no backing fields: the IsChecked properties read and write the controls
 * directly. Because of that, the constructors assign those properties only after
 * InitializeComponent has built the controls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VGX_LOADER.Properties;

namespace VGX_Dialog
{
    public class Dialog_Comp : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox Icon_imgBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button_Inv;
        private System.Windows.Forms.Button button_File;
        private System.Windows.Forms.Button button_Close;
        private System.Windows.Forms.CheckBox checkBox_ReadOnly;
        private System.Windows.Forms.CheckBox checkBox_CommCode;
        private System.Windows.Forms.CheckBox checkBox_HWAdjustment;

        /// <summary>
        /// Holds 0 for device compare, 1 for file compare and 2 for cancel. Both constructors
        /// overwrite the initial 0 with 2.
        /// </summary>
        private byte cmpFlg =  0;   // 機器比較=0、ファイル比較=1
        public byte CmpFlg{get{return cmpFlg;}}

        public Dialog_Comp(DataGridView tmpDgv, int TPFlg)
        {
            InitializeComponent();

            Icon_imgBox.Image = SystemIcons.Information.ToBitmap();

            // Any TPFlg other than 0 labels the device button with the TP text.
            if(TPFlg == 0)
                button_Inv.Text = Resources.Str_INVComp;
            else
                button_Inv.Text = Resources.Str_TPComp;

            // Starting at 2 means that closing the window any way other than the two compare
            // buttons reads as a cancel.
            cmpFlg = 2;
        }

        public Dialog_Comp(DataGridView tmpDgv, int TPFlg, bool isCheckedReadOnly, bool isCheckedCommunicationCode, bool isCheckedHWAdjustment, int stateSecretDecode)
        {
            InitializeComponent();
            // These setters write the checkboxes, so they must run after InitializeComponent or
            // they would touch null controls.
            IsCheckedReadOnly = isCheckedReadOnly;
            IsCheckedCommCode = isCheckedCommunicationCode;
            IsCheckedHWAdjustment = isCheckedHWAdjustment;

            Icon_imgBox.Image = SystemIcons.Information.ToBitmap();

            if(TPFlg == 0)
                button_Inv.Text = Resources.Str_INVComp;
            else
                button_Inv.Text = Resources.Str_TPComp;

            // Hides the hardware adjustment checkbox only when the state equals OFF. Its checked
            // state has already been set above, so IsCheckedHWAdjustment can be true while the box
            // is hidden.
            if (stateSecretDecode == (int)Define.STATE_SERCET_DECODE.OFF)
            {
                this.checkBox_HWAdjustment.Visible = false;
            }
            else
            {
                this.checkBox_HWAdjustment.Visible = true;
            }
          cmpFlg = 2;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_Comp));
            this.Icon_imgBox = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.button_Inv = new System.Windows.Forms.Button();
            this.button_File = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.checkBox_ReadOnly = new System.Windows.Forms.CheckBox();
            this.checkBox_CommCode = new System.Windows.Forms.CheckBox();
            this.checkBox_HWAdjustment = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.Icon_imgBox)).BeginInit();
            this.SuspendLayout();
            // 
            // Icon_imgBox
            // 
            resources.ApplyResources(this.Icon_imgBox, "Icon_imgBox");
            this.Icon_imgBox.Name = "Icon_imgBox";
            this.Icon_imgBox.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // button_Inv
            // 
            resources.ApplyResources(this.button_Inv, "button_Inv");
            this.button_Inv.Name = "button_Inv";
            this.button_Inv.UseVisualStyleBackColor = true;
            this.button_Inv.Click += new System.EventHandler(this.button_Inv_Click);
            // 
            // button_File
            // 
            resources.ApplyResources(this.button_File, "button_File");
            this.button_File.Name = "button_File";
            this.button_File.UseVisualStyleBackColor = true;
            this.button_File.Click += new System.EventHandler(this.button_File_Click);
            // 
            // button_Close
            // 
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button_Close, "button_Close");
            this.button_Close.Name = "button_Close";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // checkBox_ReadOnly
            // 
            resources.ApplyResources(this.checkBox_ReadOnly, "checkBox_ReadOnly");
            this.checkBox_ReadOnly.Name = "checkBox_ReadOnly";
            // 
            // checkBox_CommCode
            // 
            resources.ApplyResources(this.checkBox_CommCode, "checkBox_CommCode");
            this.checkBox_CommCode.Name = "checkBox_CommCode";
            this.checkBox_CommCode.CheckedChanged += new System.EventHandler(this.checkBox_CommCode_CheckedChanged);
            // 
            // checkBox_HWAdjustment
            // 
            resources.ApplyResources(this.checkBox_HWAdjustment, "checkBox_HWAdjustment");
            this.checkBox_HWAdjustment.Name = "checkBox_HWAdjustment";
            // 
            // Dialog_Comp
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Close;
            this.Controls.Add(this.checkBox_HWAdjustment);
            this.Controls.Add(this.checkBox_CommCode);
            this.Controls.Add(this.checkBox_ReadOnly);
            this.Controls.Add(this.button_Close);
            this.Controls.Add(this.button_File);
            this.Controls.Add(this.button_Inv);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Icon_imgBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_Comp";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.Icon_imgBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // inv compare
        private void button_Inv_Click(object sender, System.EventArgs e)
        {
            // A 0 tells the caller to compare against the device.
            cmpFlg = 0;
            this.Close();
        }
        // OPTテーブルファイル 比較
        private void button_File_Click(object sender, System.EventArgs e)
        {
            // A 1 tells the caller to compare against the file.
            cmpFlg = 1;
            this.Close();

        }
        // Cancel
        private void button_Close_Click(object sender, System.EventArgs e)
        {
            // button_Close is also the form's CancelButton, so pressing Esc clicks it and lands
            // here with 2 as well.
            cmpFlg = 2;
            this.Close();

        }

        public bool IsCheckedReadOnly
        {
            get { return checkBox_ReadOnly.Checked;  }
            set { checkBox_ReadOnly.Checked = value; }
        }

        /// <summary>
        /// 通信コードをチェックするかの状態を取得しまたは設定します。
        /// </summary>
        /// <value>通信コードをチェックする場合は true、チェックしない場合は false</value>
        public bool IsCheckedCommCode
        {
            get { return checkBox_CommCode.Checked; }
            set { checkBox_CommCode.Checked = value; }
        }

        /// <summary>
        /// ハードウェア調整値をチェックするかの状態を取得しまたは設定します。
        /// </summary>
        /// <value>ハードウェア調整値をチェックする場合は true、チェックしない場合は false</value>
        public bool IsCheckedHWAdjustment
        {
            get { return checkBox_HWAdjustment.Checked; }
            set { checkBox_HWAdjustment.Checked = value; }
        }

        private void checkBox_CommCode_CheckedChanged(object sender, EventArgs e)
        {

        }
        
    }
}
