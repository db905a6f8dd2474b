/*
 * Modeless pop-up that shows the selected function code's name and setting range. One instance is
 * shared (Instance); the function-code window gives it an owner and shows it, updates its text as
 * the selection moves (only while it has an owner) and closes it. A closed pop-up is disposed, so
 * Instance then makes a new one without an owner.
 */
using System;
using System.Windows.Forms;

namespace VGX_Dialog
{
    /// <summary>
    /// 機能情報ダイアログ
    /// </summary>
    public class Dialog_PrmInfo : Form
    {
        private static Dialog_PrmInfo instance;

        private System.ComponentModel.IContainer components = null;
        private TextBox textBox_Info;
        private Button button_Close;

        private Dialog_PrmInfo()
        {
            InitializeComponent();
        }

        /// <summary>共有のインスタンス</summary>
        public static Dialog_PrmInfo Instance
        {
            get
            {
                if (instance == null || instance.IsDisposed)
                {
                    instance = new Dialog_PrmInfo();
                }
                return instance;
            }
        }

        /// <summary>表示する文字列</summary>
        public string SetText
        {
            set { textBox_Info.Text = value; }
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_PrmInfo));
            this.textBox_Info = new TextBox();
            this.button_Close = new Button();
            this.SuspendLayout();
            resources.ApplyResources(this.textBox_Info, "textBox_Info");
            this.textBox_Info.Multiline = true;
            this.textBox_Info.ReadOnly = true;
            this.textBox_Info.ScrollBars = ScrollBars.Vertical;
            this.textBox_Info.Name = "textBox_Info";
            resources.ApplyResources(this.button_Close, "button_Close");
            this.button_Close.Name = "button_Close";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new EventHandler(this.button_Close_Click);
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.button_Close;
            this.Controls.Add(this.textBox_Info);
            this.Controls.Add(this.button_Close);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "Dialog_PrmInfo";
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
        }
    }
}
