/*
 * New function-code data: the user chooses model, region, inverter capacity, voltage and capacity,
 * and the definition file that goes with the model. The choices cascade as in
 * Dialog_FuncCode_SettingSelect: a model change looks up its definition file and reloads the
 * lists, a region change reloads the voltages, a voltage change reloads the capacities.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace VGX_Dialog
{
    public class Dialog_Initialization : Form
    {
        private ComboBox comboBox_Type = new ComboBox();
        private ComboBox comboBox_Select = new ComboBox();
        private ComboBox comboBox_INVCapa = new ComboBox();
        private ComboBox comboBox_Voltage = new ComboBox();
        private ComboBox comboBox_Capacity = new ComboBox();
        private Label label_NowFileData = new Label();
        private Button FIT_button_Change = new Button();
        private Button button_OK = new Button();
        private Button button_Cancel = new Button();

        /// <summary>最後に受け付けた機種 (定義ファイルが見つからない時に戻す)</summary>
        private int indexMode = -1;

        /// <summary>定義ファイルのパス (未選択は "")</summary>
        public string FilePath = "";

        public int InvTypeIndex { get { return comboBox_Type.SelectedIndex; } }
        /// <summary>仕向先インデックス</summary>
        public int SelectTikiIndex { get { return comboBox_Select.SelectedIndex; } }
        public int InvCapaIndex { get { return comboBox_INVCapa.SelectedIndex; } }
        public int VoltageIndex { get { return comboBox_Voltage.SelectedIndex; } }
        public int CapacityIndex { get { return comboBox_Capacity.SelectedIndex; } }

        public Dialog_Initialization()
        {
            string[] names = { "Model", "Region", "Inverter capacity", "Voltage (V)", "Capacity (kW)", "Definition file" };
            ComboBox[] combos = { comboBox_Type, comboBox_Select, comboBox_INVCapa, comboBox_Voltage, comboBox_Capacity };
            for (int i = 0; i < names.Length; i++)
            {
                Controls.Add(new Label { Text = names[i], Location = new Point(12, 15 + i * 28), Size = new Size(110, 16) });
            }
            for (int i = 0; i < combos.Length; i++)
            {
                combos[i].DropDownStyle = ComboBoxStyle.DropDownList;
                combos[i].Location = new Point(128, 12 + i * 28);
                combos[i].Size = new Size(200, 20);
                combos[i].TabIndex = i;
                Controls.Add(combos[i]);
            }
            label_NowFileData.Location = new Point(128, 155);
            label_NowFileData.Size = new Size(200, 16);
            label_NowFileData.AutoEllipsis = true;
            FIT_button_Change.Text = "Change...";
            FIT_button_Change.Location = new Point(253, 176);
            FIT_button_Change.Size = new Size(75, 23);
            FIT_button_Change.Click += new EventHandler(FIT_button_Change_Click);
            button_OK.Text = "OK";
            button_OK.DialogResult = DialogResult.OK;
            button_OK.Location = new Point(172, 214);
            button_OK.Size = new Size(75, 23);
            button_Cancel.Text = "Cancel";
            button_Cancel.DialogResult = DialogResult.Cancel;
            button_Cancel.Location = new Point(253, 214);
            button_Cancel.Size = new Size(75, 23);
            Controls.AddRange(new Control[] { label_NowFileData, FIT_button_Change, button_OK, button_Cancel });

            AcceptButton = button_OK;
            CancelButton = button_Cancel;
            ClientSize = new Size(340, 249);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "New";
        }

        /// <summary>機種の一覧を設定し、type の機種を選ぶ (InitDialog で一覧を作る)</summary>
        public void AddComboBox_Type(int type)
        {
            comboBox_Type.Items.Clear();
            comboBox_Type.Items.AddRange(VGX_LOADER.API.GetModelList());
            indexMode = type;
        }

        /// <summary>選んだ機種の定義ファイルを探して一覧を作る。false: 定義ファイルがない</summary>
        public bool InitDialog()
        {
            if (indexMode < 0 || indexMode >= comboBox_Type.Items.Count || !SearchDefineFile(indexMode))
            {
                return false;
            }
            comboBox_Type.SelectedIndex = indexMode;
            SetLists();
            comboBox_Type.SelectedIndexChanged += new EventHandler(comboBox_Type_SelectedIndexChanged);
            comboBox_Select.SelectedIndexChanged += new EventHandler(comboBox_Select_SelectedIndexChanged);
            comboBox_Voltage.SelectedIndexChanged += new EventHandler(comboBox_Voltage_SelectedIndexChanged);
            return true;
        }

        /// <summary>機種の定義ファイルを探す (Dialog_FuncCode_SettingSelect と同じ探し方)</summary>
        private unsafe bool SearchDefineFile(int model)
        {
            byte[] buffer = new byte[500];
            int result;
            fixed (byte* pBuffer = buffer)
            {
                result = VGX_LOADER.API.Loader_Func_File_Search_Get(model, (char*)pBuffer);
            }
            if (result == 13)
            {
                return false;
            }
            FilePath = VGX_LOADER.Common.ToUnicode(buffer);
            label_NowFileData.Text = Path.GetFileName(FilePath);
            return true;
        }

        /// <summary>機種の仕向先・インバータ容量・電圧・容量の一覧を作る</summary>
        private void SetLists()
        {
            int model = comboBox_Type.SelectedIndex;
            comboBox_Select.Items.Clear();
            comboBox_Select.Items.AddRange(VGX_LOADER.API.GetRegionList(model));
            comboBox_INVCapa.Items.Clear();
            comboBox_INVCapa.Items.AddRange(VGX_LOADER.API.GetINVCapaList(model).Split(','));
            comboBox_INVCapa.SelectedIndex = 0;
            comboBox_Select.SelectedIndex = 0;
            SetVoltages();
        }

        private void SetVoltages()
        {
            comboBox_Voltage.Items.Clear();
            comboBox_Voltage.Items.AddRange(VGX_LOADER.API.GetVoltageList(comboBox_Select.SelectedIndex, comboBox_Type.SelectedIndex));
            comboBox_Voltage.SelectedIndex = 0;
            SetCapacities();
        }

        private void SetCapacities()
        {
            comboBox_Capacity.Items.Clear();
            comboBox_Capacity.Items.AddRange(VGX_LOADER.API.GetCapacityList(
                comboBox_Select.SelectedIndex, comboBox_Type.SelectedIndex, comboBox_Voltage.SelectedIndex));
            comboBox_Capacity.SelectedIndex = 0;
        }

        private void comboBox_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_Type.SelectedIndex == indexMode) { return; }
            if (!SearchDefineFile(comboBox_Type.SelectedIndex))
            {
                //定義ファイルが検出されませんでした。
                VGX_LOADER.Common.dispWarning(VGX_LOADER.Properties.Resources.WarnMsg_DefineFileNotFound);
                comboBox_Type.SelectedIndex = indexMode;
                return;
            }
            indexMode = comboBox_Type.SelectedIndex;
            comboBox_Select.SelectedIndexChanged -= new EventHandler(comboBox_Select_SelectedIndexChanged);
            comboBox_Voltage.SelectedIndexChanged -= new EventHandler(comboBox_Voltage_SelectedIndexChanged);
            SetLists();
            comboBox_Select.SelectedIndexChanged += new EventHandler(comboBox_Select_SelectedIndexChanged);
            comboBox_Voltage.SelectedIndexChanged += new EventHandler(comboBox_Voltage_SelectedIndexChanged);
        }

        private void comboBox_Select_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBox_Voltage.SelectedIndexChanged -= new EventHandler(comboBox_Voltage_SelectedIndexChanged);
            SetVoltages();
            comboBox_Voltage.SelectedIndexChanged += new EventHandler(comboBox_Voltage_SelectedIndexChanged);
        }

        private void comboBox_Voltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetCapacities();
        }

        /// <summary>定義ファイルを選び直す (機種の定義ファイル名の CSV から)</summary>
        private void FIT_button_Change_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = VGX_LOADER.Properties.Resources.OpenDlg_Filter_Parameter_Files + "|"
                    + VGX_LOADER.API.GetFileHeader(comboBox_Type.SelectedIndex) + "*.csv";
                dialog.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    FilePath = dialog.FileName;
                    label_NowFileData.Text = Path.GetFileName(FilePath);
                }
            }
        }
    }
}
