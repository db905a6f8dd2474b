/*
 * Edits one connected device's name and station number. The combo box lists 1 up to the simulator
 * code minus one, then the SIM entry, so the selected index plus one is the code and SIM maps to
 * the simulator code itself. OK is refused while the name is blank; otherwise isOK is set and the
 * dialog result becomes OK.
 */
using System;
using System.Windows.Forms;

namespace VGX_LOADER.FormSource.ConnectionForm
{
    /// <summary>
    /// 接続機器 1 台の名称と局番 (RS-485: 1～255 か SIM, TP: 1 か SIM) を入力するダイアログ
    /// </summary>
    public class ConnectInputDialog : Form
    {
        private Label labelNo;
        private Label labelName;
        private Label labelCode;
        private TextBox textBoxName;
        private ComboBox comboBoxCode;
        private Button buttonOK;
        private Button buttonCancel;

        /// <summary>
        /// 2 for TP and 256 for RS-485; getCode returns this value when SIM is selected.
        /// </summary>
        private readonly int simCode;

        /// <summary>OK で閉じたか</summary>
        public bool isOK;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectInputDialog));
            labelNo = new Label();
            labelName = new Label();
            labelCode = new Label();
            textBoxName = new TextBox();
            comboBoxCode = new ComboBox();
            buttonOK = new Button();
            buttonCancel = new Button();
            SuspendLayout();
            resources.ApplyResources(labelNo, "labelNo");
            labelNo.Name = "labelNo";
            resources.ApplyResources(labelName, "labelName");
            labelName.Name = "labelName";
            resources.ApplyResources(labelCode, "labelCode");
            labelCode.Name = "labelCode";
            resources.ApplyResources(textBoxName, "textBoxName");
            textBoxName.MaxLength = 64;
            textBoxName.Name = "textBoxName";
            resources.ApplyResources(comboBoxCode, "comboBoxCode");
            comboBoxCode.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxCode.Name = "comboBoxCode";
            resources.ApplyResources(buttonOK, "buttonOK");
            buttonOK.Name = "buttonOK";
            buttonOK.Click += new EventHandler(buttonOK_Click);
            resources.ApplyResources(buttonCancel, "buttonCancel");
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Name = "buttonCancel";
            AcceptButton = buttonOK;
            CancelButton = buttonCancel;
            resources.ApplyResources(this, "$this");
            Controls.AddRange(new Control[] { labelNo, labelName, textBoxName, labelCode, comboBoxCode, buttonOK, buttonCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ConnectInputDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            ResumeLayout(false);
            PerformLayout();
        }

        /// <param name="no">接続番号</param>
        /// <param name="name">接続機器名称</param>
        /// <param name="code">局番 (シミュレータは RS 256, TP 2)</param>
        /// <param name="isTP">TP 接続か</param>
        public ConnectInputDialog(string no, string name, int code, bool isTP)
        {
            InitializeComponent();
            simCode = isTP ? 2 : 256;

            // The number is appended to the label text loaded from resources.
            labelNo.Text += no;
            textBoxName.Text = name;
            // For RS-485 this gives "1" to "255" with SIM at index 255; for TP it gives "1" with
            // SIM at index 1.
            for (int i = 1; i < simCode; i++)
            {
                comboBoxCode.Items.Add(i.ToString());
            }
            comboBoxCode.Items.Add(ConnectionForm.SIM_CODE);
            // The start code is clamped: 0 or less selects "1", and anything above simCode (for
            // example RS 300) selects SIM.
            comboBoxCode.SelectedIndex = Math.Max(0, Math.Min(code, simCode) - 1);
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
