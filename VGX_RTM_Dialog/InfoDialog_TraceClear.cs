/*
 * Warning dialog whose OK and Cancel buttons both just close it. The caller tells the buttons
 * apart by the DialogResult that each one sets in the designer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using VGX_LOADER;
using VGX_LOADER.Properties;

namespace VGX_RTM_Dialog
{
    public partial class InfoDialog_TraceClear : Form
    {
        public InfoDialog_TraceClear()
        {
            InitializeComponent();

            // Applied after InitializeComponent, so it takes precedence over anything set there.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon_Box.Image = SystemIcons.Warning.ToBitmap();
        }

        private void button_OK_Click( object sender, EventArgs e )
        {
            this.Close();
        }

        private void button_Cancel_Click( object sender, EventArgs e )
        {
            this.Close();
        }
    }
}
