/*
 * One row of the trace window's graph tab: a channel's name, a legend bar in its line colour and
 * its signal name, shown as given. Layout comes from ChViewSetting.resx.
 */
using System.Drawing;
using System.Windows.Forms;

namespace VGX_LOADER
{
    /// <summary>
    /// グラフタブのチャンネル表示の１行
    /// </summary>
    public class ChViewSetting : UserControl
    {
        /// <summary>
        /// Never assigned in this class, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label_ChName;
        private System.Windows.Forms.PictureBox pictureBox_Line;
        private System.Windows.Forms.Label label_LineName;

        /// <summary>コンストラクタ</summary>
        public ChViewSetting()
        {
            InitializeComponent();
        }

        /// <summary>チャンネル名</summary>
        public string ChName
        {
            // ChName keeps no storage of its own; reading returns the label's current text.
            get { return this.label_ChName.Text; }
            set { this.label_ChName.Text = value; }
        }

        /// <summary>信号名</summary>
        public string LineName
        {
            get { return this.label_LineName.Text; }
            set { this.label_LineName.Text = value; }
        }

        /// <summary>凡例（線の色）</summary>
        public Color LineColor
        {
            // The legend colour is stored only as the picture box's background colour.
            get { return this.pictureBox_Line.BackColor; }
            set { this.pictureBox_Line.BackColor = value; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The container is disposed before the base control, matching the usual WinForms
            // order.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Positions, sizes and texts come from the resource file through ApplyResources; this
        /// method only creates the controls, names them and adds them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChViewSetting));
            this.label_ChName = new System.Windows.Forms.Label();
            this.pictureBox_Line = new System.Windows.Forms.PictureBox();
            this.label_LineName = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Line)).BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this.label_ChName, "label_ChName");
            this.label_ChName.Name = "label_ChName";
            resources.ApplyResources(this.pictureBox_Line, "pictureBox_Line");
            this.pictureBox_Line.Name = "pictureBox_Line";
            this.pictureBox_Line.TabStop = false;
            resources.ApplyResources(this.label_LineName, "label_LineName");
            this.label_LineName.Name = "label_LineName";
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.label_LineName);
            this.Controls.Add(this.pictureBox_Line);
            this.Controls.Add(this.label_ChName);
            this.Name = "ChViewSetting";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_Line)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
