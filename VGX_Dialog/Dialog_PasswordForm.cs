/*
 * Shows a modal password prompt that closes with DialogResult.OK once the entry is accepted. An
 * entry is accepted either by matching a fixed literal, which also sets IsInputFreePassword, or by
 * VgxPasswordChecker.Attests returning Succeeded. A caller can set Type to PICKIND_ERROR before
 * showing the form, so that it opens with the warning icon, the error text and an empty, focused
 * box. Cancel and Escape close the form with DialogResult.Cancel through the designer wiring
 * alone.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VGX_LOADER.Password;

namespace VGX_Dialog
{
	public class Dialog_PasswordForm : Form
	{
		public enum PICTUREBOX_KIND
		{
			PICKIND_NONE,
			PICKIND_ERROR
		}

		public Dialog_PasswordForm.PICTUREBOX_KIND eType;

		public string strLabel_password;

		private bool bInputFreePassword = false;

		private IContainer components;

		private Label label_passwaord;

		private TextBox textBox_password;

		private Button button_OK;

		private Button button_Cancel;

		private PictureBox pictureBox_password;

		public Dialog_PasswordForm.PICTUREBOX_KIND Type
		{
			get
			{
				return this.eType;
			}
			set
			{
				this.eType = value;
			}
		}

		public string Label_password
		{
			set
			{
				this.strLabel_password = value;
			}
		}

		public bool IsInputFreePassword
		{
			get
			{
				return this.bInputFreePassword;
			}
		}

		public Dialog_PasswordForm()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Runs once, when the form first appears, so Type must be set before Show or ShowDialog
		/// for it to take effect.
		/// </summary>
		private void Dialog_PasswordForm_Shown(object sender, EventArgs e)
		{
			Dialog_PasswordForm.PICTUREBOX_KIND pICTUREBOX_KIND = this.eType;
			if (pICTUREBOX_KIND == Dialog_PasswordForm.PICTUREBOX_KIND.PICKIND_ERROR)
			{
				this.pictureBox_password.Image = Bitmap.FromHicon(SystemIcons.Warning.Handle);
				this.label_passwaord.Text = VGX_LOADER.Properties.Resources.ErrMsg_Password;
				this.textBox_password.Clear();
				this.textBox_password.Focus();
			}
			// Keeps the icon hidden unless an image was assigned, either just above or by the
			// designer resources.
			this.pictureBox_password.Visible = (this.pictureBox_password.Image != null);
		}

		private void button_OK_Click(object sender, EventArgs e)
		{
			// Matching this literal accepts the entry without calling the checker, and it is the
			// only path that sets IsInputFreePassword.
			if (this.textBox_password.Text == "2332")
			{
				this.bInputFreePassword = true;
				base.DialogResult = DialogResult.OK;
				base.Close();
			}
			else
			{
				VgxPasswordChecker vgxPasswordChecker = new VgxPasswordChecker();
				// Any result other than Succeeded counts as a rejection.
				if (vgxPasswordChecker.Attests(this.textBox_password.Text) == PasswordChecker.AttestsResult.Succeeded)
				{
					base.DialogResult = DialogResult.OK;
					base.Close();
				}
				else
				{
					this.pictureBox_password.Image = Bitmap.FromHicon(SystemIcons.Warning.Handle);
					this.pictureBox_password.Visible = true;
					this.label_passwaord.Text = VGX_LOADER.Properties.Resources.ErrMsg_Password;
					// On rejection the form stays open, and selecting the text lets the next entry
					// typed replace it.
					this.textBox_password.SelectAll();
					this.textBox_password.Focus();
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// AcceptButton makes Enter run button_OK_Click, while CancelButton together with
		/// button_Cancel's DialogResult closes the dialog on Escape without any handler.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Dialog_PasswordForm));
			this.label_passwaord = new Label();
			this.textBox_password = new TextBox();
			this.button_OK = new Button();
			this.button_Cancel = new Button();
			this.pictureBox_password = new PictureBox();
			((ISupportInitialize)this.pictureBox_password).BeginInit();
			this.SuspendLayout();
			this.label_passwaord.AccessibleDescription = null;
			this.label_passwaord.AccessibleName = null;
			resources.ApplyResources(this.label_passwaord, "label_passwaord");
			this.label_passwaord.Name = "label_passwaord";
			this.textBox_password.AccessibleDescription = null;
			this.textBox_password.AccessibleName = null;
			resources.ApplyResources(this.textBox_password, "textBox_password");
			this.textBox_password.BackgroundImage = null;
			this.textBox_password.Font = null;
			this.textBox_password.Name = "textBox_password";
			this.button_OK.AccessibleDescription = null;
			this.button_OK.AccessibleName = null;
			resources.ApplyResources(this.button_OK, "button_OK");
			this.button_OK.BackgroundImage = null;
			this.button_OK.Font = null;
			this.button_OK.Name = "button_OK";
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new EventHandler(this.button_OK_Click);
			this.button_Cancel.AccessibleDescription = null;
			this.button_Cancel.AccessibleName = null;
			resources.ApplyResources(this.button_Cancel, "button_Cancel");
			this.button_Cancel.BackgroundImage = null;
			this.button_Cancel.DialogResult = DialogResult.Cancel;
			this.button_Cancel.Font = null;
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.UseVisualStyleBackColor = true;
			this.pictureBox_password.AccessibleDescription = null;
			this.pictureBox_password.AccessibleName = null;
			resources.ApplyResources(this.pictureBox_password, "pictureBox_password");
			this.pictureBox_password.BackgroundImage = null;
			this.pictureBox_password.Font = null;
			this.pictureBox_password.ImageLocation = null;
			this.pictureBox_password.Name = "pictureBox_password";
			this.pictureBox_password.TabStop = false;
			this.AcceptButton = this.button_OK;
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.CancelButton = this.button_Cancel;
			this.Controls.Add(this.pictureBox_password);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.textBox_password);
			this.Controls.Add(this.label_passwaord);
			this.Font = null;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Dialog_PasswordForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Shown += new EventHandler(this.Dialog_PasswordForm_Shown);
			((ISupportInitialize)this.pictureBox_password).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
