using System;
using System.Drawing;
using System.Windows.Forms;

namespace VGX_LOADER.FormSource.ConnectionForm
{
    /// <summary>
    /// 接続機器 1 台の名称と局番 (RS-485: 1～255 か SIM, TP: 1 か SIM) を入力するダイアログ
    /// </summary>
    public class ConnectInputDialog : Form
    {
        private TextBox textBoxName = new TextBox();
        private ComboBox comboBoxCode = new ComboBox();
        private Button buttonOK = new Button();
        private Button buttonCancel = new Button();

        private readonly int simCode;

        /// <summary>OK で閉じたか</summary>
        public bool isOK;

        /// <param name="no">接続番号</param>
        /// <param name="name">接続機器名称</param>
        /// <param name="code">局番 (シミュレータは RS 256, TP 2)</param>
        /// <param name="isTP">TP 接続か</param>
        public ConnectInputDialog(string no, string name, int code, bool isTP)
        {
            simCode = isTP ? 2 : 256;

            Label labelNo = new Label { Text = "No. " + no, Location = new Point(12, 12), Size = new Size(200, 20) };
            Label labelName = new Label { Text = "Name", Location = new Point(12, 40), Size = new Size(60, 20) };
            Label labelCode = new Label { Text = "Station", Location = new Point(12, 70), Size = new Size(60, 20) };
            textBoxName.Location = new Point(80, 38);
            textBoxName.Size = new Size(160, 20);
            textBoxName.MaxLength = 64;
            textBoxName.Text = name;
            comboBoxCode.Location = new Point(80, 68);
            comboBoxCode.Size = new Size(80, 20);
            comboBoxCode.DropDownStyle = ComboBoxStyle.DropDownList;
            for (int i = 1; i < simCode; i++)
            {
                comboBoxCode.Items.Add(i.ToString());
            }
            comboBoxCode.Items.Add(ConnectionForm.SIM_CODE);
            comboBoxCode.SelectedIndex = Math.Max(0, Math.Min(code, simCode) - 1);

            buttonOK.Text = "OK";
            buttonOK.Location = new Point(84, 104);
            buttonOK.Size = new Size(75, 23);
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel.Text = "Cancel";
            buttonCancel.Location = new Point(165, 104);
            buttonCancel.Size = new Size(75, 23);
            buttonCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { labelNo, labelName, textBoxName, labelCode, comboBoxCode, buttonOK, buttonCancel });
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            ClientSize = new Size(252, 139);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Connected device";
        }

        /// <summary>接続機器名称</summary>
        public string getName()
        {
            return textBoxName.Text;
        }

        /// <summary>局番 (SIM はシミュレータの局番)</summary>
        public int getCode()
        {
            return comboBoxCode.SelectedIndex + 1;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // 名称は空にできない
            if (textBoxName.Text.Trim() == "")
            {
                Common.dispWarning(Properties.Resources.WarnMsg_INVName);
                return;
            }
            isOK = true;
            DialogResult = DialogResult.OK;
        }
    }
}
