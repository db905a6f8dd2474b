/*
 * Start-up splash: the splash picture with the "starting" message, shown on top of the other
 * windows until the main window asks it down (SetTopMost), and closing itself after a few seconds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VGX_Dialog
{
    /// <summary>
    /// Only the latest instance is kept in current, and SetTopMost acts on that instance alone.
    /// </summary>
    public class Dialog_Opening : Form
    {
        /// <summary>表示している起動画面 (なければ null)</summary>
        private static Dialog_Opening current;

        private Label label_Start;
        private Timer timerClose = new Timer();

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_Opening));
            label_Start = new Label();
            SuspendLayout();
            label_Start.BackColor = Color.Transparent;
            resources.ApplyResources(label_Start, "label_Start");
            label_Start.Name = "label_Start";
            label_Start.TextAlign = ContentAlignment.MiddleCenter;
            resources.ApplyResources(this, "$this");
            BackgroundImageLayout = ImageLayout.Stretch;
            Controls.Add(label_Start);
            FormBorderStyle = FormBorderStyle.None;
            Name = "Dialog_Opening";
            ShowInTaskbar = false;
            TopMost = true;
            ResumeLayout(false);
        }

        public Dialog_Opening()
        {
            InitializeComponent();
            label_Start.Text = VGX_LOADER.Properties.Resources.InfoMsg_Loader_Start;
            BackgroundImage = VGX_LOADER.Properties.Resources.Splash;

            // 数秒で閉じる
            timerClose.Interval = 3000;
            // After 3000 ms the splash closes itself. The FormClosed handler then stops the timer
            // and sets current back to null.
            timerClose.Tick += delegate { Close(); };
            timerClose.Start();
            current = this;
            FormClosed += delegate
            {
                timerClose.Stop();
                current = null;
            };
        }

        /// <summary>起動画面を最前面に表示するかを設定する</summary>
        public static void SetTopMost(bool topMost)
        {
            // Because current is null after close, a call made once the splash is gone does
            // nothing.
            if (current != null && !current.IsDisposed)
            {
                current.TopMost = topMost;
            }
        }
    }
}
