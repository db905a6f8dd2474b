namespace VGX_LOADER
{
    partial class BlockDiagramForm
    {
        /// <summary>
        /// 必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップする
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BlockDiagramForm));
            this.groupBox_Start_Stop = new System.Windows.Forms.GroupBox();
            this.checkBox_StartStop = new System.Windows.Forms.CheckBox();
            this.textBox_traceStatus = new System.Windows.Forms.TextBox();
            this.textBox_Title = new System.Windows.Forms.TextBox();
            this.groupBox_Setting = new System.Windows.Forms.GroupBox();
            this.button_Setting = new System.Windows.Forms.Button();
            this.groupBox_Monitor = new System.Windows.Forms.GroupBox();
            this.radioButton_One = new System.Windows.Forms.RadioButton();
            this.radioButton_Plurality = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox_INV_Target = new INVTargetComboBox();
            this.tabControl = new BlockDiagramTabControl();
            this.backgroundWorker_Monitor = new BlockDiagramMonitorWorker();
            this.groupBox_Start_Stop.SuspendLayout();
            this.groupBox_Setting.SuspendLayout();
            this.groupBox_Monitor.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_Start_Stop
            // 
            this.groupBox_Start_Stop.Controls.Add(this.checkBox_StartStop);
            this.groupBox_Start_Stop.Controls.Add(this.textBox_traceStatus);
            resources.ApplyResources(this.groupBox_Start_Stop, "groupBox_Start_Stop");
            this.groupBox_Start_Stop.Name = "groupBox_Start_Stop";
            this.groupBox_Start_Stop.TabStop = false;
            // 
            // checkBox_StartStop
            // 
            resources.ApplyResources(this.checkBox_StartStop, "checkBox_StartStop");
            this.checkBox_StartStop.AutoCheck = false;
            this.checkBox_StartStop.Name = "checkBox_StartStop";
            this.checkBox_StartStop.ThreeState = true;
            this.checkBox_StartStop.UseVisualStyleBackColor = true;
            this.checkBox_StartStop.Click += new System.EventHandler(this.checkBox_StartStop_Click);
            // 
            // textBox_traceStatus
            // 
            this.textBox_traceStatus.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.textBox_traceStatus, "textBox_traceStatus");
            this.textBox_traceStatus.Name = "textBox_traceStatus";
            this.textBox_traceStatus.ReadOnly = true;
            this.textBox_traceStatus.TabStop = false;
            // 
            // textBox_Title
            // 
            this.textBox_Title.BackColor = System.Drawing.Color.Cyan;
            resources.ApplyResources(this.textBox_Title, "textBox_Title");
            this.textBox_Title.Name = "textBox_Title";
            this.textBox_Title.ReadOnly = true;
            this.textBox_Title.TabStop = false;
            // 
            // groupBox_Setting
            // 
            this.groupBox_Setting.Controls.Add(this.button_Setting);
            resources.ApplyResources(this.groupBox_Setting, "groupBox_Setting");
            this.groupBox_Setting.Name = "groupBox_Setting";
            this.groupBox_Setting.TabStop = false;
            // 
            // button_Setting
            // 
            resources.ApplyResources(this.button_Setting, "button_Setting");
            this.button_Setting.Name = "button_Setting";
            this.button_Setting.UseVisualStyleBackColor = true;
            this.button_Setting.Click += new System.EventHandler(this.button_Setting_Click);
            // 
            // groupBox_Monitor
            // 
            this.groupBox_Monitor.Controls.Add(this.radioButton_One);
            this.groupBox_Monitor.Controls.Add(this.radioButton_Plurality);
            resources.ApplyResources(this.groupBox_Monitor, "groupBox_Monitor");
            this.groupBox_Monitor.Name = "groupBox_Monitor";
            this.groupBox_Monitor.TabStop = false;
            // 
            // radioButton_One
            // 
            resources.ApplyResources(this.radioButton_One, "radioButton_One");
            this.radioButton_One.Name = "radioButton_One";
            this.radioButton_One.UseVisualStyleBackColor = true;
            // 
            // radioButton_Plurality
            // 
            resources.ApplyResources(this.radioButton_Plurality, "radioButton_Plurality");
            this.radioButton_Plurality.Checked = true;
            this.radioButton_Plurality.Name = "radioButton_Plurality";
            this.radioButton_Plurality.TabStop = true;
            this.radioButton_Plurality.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // comboBox_INV_Target
            // 
            resources.ApplyResources(this.comboBox_INV_Target, "comboBox_INV_Target");
            this.comboBox_INV_Target.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_INV_Target.FormattingEnabled = true;
            this.comboBox_INV_Target.Name = "comboBox_INV_Target";
            this.comboBox_INV_Target.SelectedIndexChanged += new System.EventHandler(this.comboBox_INV_Target_SelectedIndexChanged);
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl_Selecting);
            this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
            // 
            // backgroundWorker_Monitor
            // 
            this.backgroundWorker_Monitor.MonitorInterval = 1;
            this.backgroundWorker_Monitor.PluralityRead = true;
            this.backgroundWorker_Monitor.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_Monitor_RunWorkerCompleted);
            this.backgroundWorker_Monitor.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_Monitor_ProgressChanged);
            // 
            // BlockDiagramForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBox_INV_Target);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.groupBox_Monitor);
            this.Controls.Add(this.groupBox_Setting);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.groupBox_Start_Stop);
            this.Controls.Add(this.textBox_Title);
            this.Icon = global::VGX_LOADER.Properties.Resources.idr_blkdgm;
            this.Name = "BlockDiagramForm";
            this.groupBox_Start_Stop.ResumeLayout(false);
            this.groupBox_Start_Stop.PerformLayout();
            this.groupBox_Setting.ResumeLayout(false);
            this.groupBox_Monitor.ResumeLayout(false);
            this.groupBox_Monitor.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_Start_Stop;
        private System.Windows.Forms.TextBox textBox_traceStatus;
        private System.Windows.Forms.TextBox textBox_Title;
        private BlockDiagramTabControl tabControl;
        private System.Windows.Forms.GroupBox groupBox_Setting;
        private System.Windows.Forms.Button button_Setting;
        private System.Windows.Forms.GroupBox groupBox_Monitor;
        private System.Windows.Forms.RadioButton radioButton_Plurality;
        private System.Windows.Forms.RadioButton radioButton_One;
        private BlockDiagramMonitorWorker backgroundWorker_Monitor;
        private INVTargetComboBox comboBox_INV_Target;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBox_StartStop;
    }
}
