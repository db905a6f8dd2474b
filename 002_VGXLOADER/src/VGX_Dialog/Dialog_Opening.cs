/*
 * Start-up splash: the splash picture with the "starting" message, shown on top of the other
 * windows until the main window asks it down (SetTopMost), and closing itself after a few seconds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace VGX_Dialog
{
    public class Dialog_Opening : Form
    {
        /// <summary>表示している起動画面 (なければ null)</summary>
        private static Dialog_Opening current;

        private Timer timerClose = new Timer();

        public Dialog_Opening()
        {
            Label label = new Label
            {
                Text = VGX_LOADER.Properties.Resources.InfoMsg_Loader_Start,
                TextAlign = ContentAlignment.MiddleCenter,
                BackColor = Color.Transparent,
                Location = new Point(0, 150),
                Size = new Size(400, 30),
            };
            Controls.Add(label);
            BackgroundImage = VGX_LOADER.Properties.Resources.Splash;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(400, 200);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;

            // 数秒で閉じる
            timerClose.Interval = 3000;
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
            if (current != null && !current.IsDisposed)
            {
                current.TopMost = topMost;
            }
        }
    }
}
