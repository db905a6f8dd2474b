/*
 * Shows a warning that a file does not match its expected definition file, filling the resource
 * message template with the file name and a definition-file pattern. The constructor reads Mode
 * from XLoader.INI in the startup folder. The link becomes plain consult text when the definition
 * name does not start with "00" or Mode parses to zero or more; otherwise it opens a resource URL
 * when clicked. OK closes the form with DialogResult.Yes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static VGX_LOADER.Class.CINIread;

namespace VGX_Dialog
{
	public class Dialog_UnmachFuncDefine : Form
	{
		private IContainer components;

		private PictureBox Icon_imgBox;

		private Button button_OK;

		private Label label_Messege;

		private LinkLabel linkLabel1;

		public Dialog_UnmachFuncDefine(string fileName, string defainName)
		{
			this.InitializeComponent();
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.Icon_imgBox.Image = SystemIcons.Warning.ToBitmap();
			bool flag;
			try
			{
				cIni cIni = new cIni(Application.StartupPath + "\\XLoader.INI");
				// A missing file or key, or a non-numeric value, falls into the catch as false;
				// "-1" gives false and "0" gives true.
				flag = (int.Parse(cIni.GetIniString("Mode", "Mode")) >= 0);
			}
			catch
			{
				flag = false;
			}
			// defainName needs at least two characters, or Substring throws.
			if (defainName.Substring(0, 2) != "00" || flag)
			{
				this.linkLabel1.Text = VGX_LOADER.Properties.Resources.WarnMsg_Consult;
				// An empty LinkArea leaves no clickable span, so the text shows as plain.
				this.linkLabel1.LinkArea = new LinkArea(0, 0);
			}
			// For example, "00AB" becomes DefineFileName + "00AB_***.csv".
			defainName = VGX_LOADER.Properties.Resources.DefineFileName + defainName + "_***.csv";
			this.label_Messege.Text = string.Format(this.label_Messege.Text, fileName, defainName);
		}

		private void button_OK_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.linkLabel1.LinkVisited = true;
			System.Diagnostics.Process.Start(VGX_LOADER.Properties.Resources.Fe_Library_URL);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Dialog_UnmachFuncDefine));
			this.Icon_imgBox = new PictureBox();
			this.button_OK = new Button();
			this.label_Messege = new Label();
			this.linkLabel1 = new LinkLabel();
			((ISupportInitialize)this.Icon_imgBox).BeginInit();
			this.SuspendLayout();
			this.Icon_imgBox.AccessibleDescription = null;
			this.Icon_imgBox.AccessibleName = null;
			resources.ApplyResources(this.Icon_imgBox, "Icon_imgBox");
			this.Icon_imgBox.BackgroundImage = null;
			this.Icon_imgBox.Font = null;
			this.Icon_imgBox.ImageLocation = null;
			this.Icon_imgBox.Name = "Icon_imgBox";
			this.Icon_imgBox.TabStop = false;
			this.button_OK.AccessibleDescription = null;
			this.button_OK.AccessibleName = null;
			resources.ApplyResources(this.button_OK, "button_OK");
			this.button_OK.BackgroundImage = null;
			this.button_OK.DialogResult = DialogResult.Yes;
			this.button_OK.Font = null;
			this.button_OK.Name = "button_OK";
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new EventHandler(this.button_OK_Click);
			this.label_Messege.AccessibleDescription = null;
			this.label_Messege.AccessibleName = null;
			resources.ApplyResources(this.label_Messege, "label_Messege");
			this.label_Messege.AutoEllipsis = true;
			this.label_Messege.Font = null;
			this.label_Messege.Name = "label_Messege";
			this.linkLabel1.AccessibleDescription = null;
			this.linkLabel1.AccessibleName = null;
			resources.ApplyResources(this.linkLabel1, "linkLabel1");
			this.linkLabel1.Cursor = Cursors.Default;
			this.linkLabel1.Font = null;
			this.linkLabel1.LinkBehavior = LinkBehavior.HoverUnderline;
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.TabStop = true;
			this.linkLabel1.UseCompatibleTextRendering = true;
			this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			this.AcceptButton = this.button_OK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.linkLabel1);
			this.Controls.Add(this.label_Messege);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.Icon_imgBox);
			this.Font = null;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Dialog_UnmachFuncDefine";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			((ISupportInitialize)this.Icon_imgBox).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
