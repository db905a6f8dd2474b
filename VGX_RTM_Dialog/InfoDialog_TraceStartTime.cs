/*
 * Small fixed-size information dialog with an icon, a text label and an OK button that closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VGX_RTM_Dialog {
    public	class	InfoDialog_TraceStartTime : Form {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox Icon_Box;
        private System.Windows.Forms.Label label_Time;
        private System.Windows.Forms.Button button_OK;

		protected override void Dispose( bool disposing ) {
			if( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InfoDialog_TraceStartTime));
            this.Icon_Box = new System.Windows.Forms.PictureBox();
            this.label_Time = new System.Windows.Forms.Label();
            this.button_OK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.Icon_Box)).BeginInit();
            this.SuspendLayout();
            // 
            // Icon_Box
            // 
            this.Icon_Box.AccessibleDescription = null;
            this.Icon_Box.AccessibleName = null;
            resources.ApplyResources(this.Icon_Box, "Icon_Box");
            this.Icon_Box.BackgroundImage = null;
            this.Icon_Box.Font = null;
            this.Icon_Box.ImageLocation = null;
            this.Icon_Box.Name = "Icon_Box";
            this.Icon_Box.TabStop = false;
            // 
            // label_Time
            // 
            this.label_Time.AccessibleDescription = null;
            this.label_Time.AccessibleName = null;
            resources.ApplyResources(this.label_Time, "label_Time");
            this.label_Time.Font = null;
            this.label_Time.Name = "label_Time";
            // 
            // button_OK
            // 
            this.button_OK.AccessibleDescription = null;
            this.button_OK.AccessibleName = null;
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.BackgroundImage = null;
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Font = null;
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.OK_button_Click);
            // 
            // InfoDialog_TraceStartTime
            // 
            this.AcceptButton = this.button_OK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.label_Time);
            this.Controls.Add(this.Icon_Box);
            this.Font = null;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "InfoDialog_TraceStartTime";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.Icon_Box)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		// Contructor
		public InfoDialog_TraceStartTime() {
            InitializeComponent();
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			// The border and icon are set after InitializeComponent, so they replace whatever the
			// resources applied.
			Icon_Box.Image = SystemIcons.Information.ToBitmap();
		}

		public void StrCat(string s1)
		{
			string		work ;
			work = label_Time.Text.ToString() ;
			// Puts s1 in front of the current label text. With "12:00" shown, StrCat("Start ")
			// gives "Start 12:00", and each further call adds another prefix.
			s1 += work ;
			label_Time.Text = s1 ;
		}
		// OKボタンのクリック処理
		private void OK_button_Click(object sender, EventArgs e)
		{
			Close() ;
		}
	}
}
