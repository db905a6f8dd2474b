/*
 * New function-code data: the user chooses model, region, inverter capacity, voltage and capacity,
 * and the definition file that goes with the model. The choices cascade as in
 * Dialog_FuncCode_SettingSelect: a model change looks up its definition file and reloads the
 * lists, a region change reloads the voltages, a voltage change reloads the capacities.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace VGX_Dialog
{
    /// <summary>
    /// The lists stay empty and no cascade handler is attached until AddComboBox_Type and then
    /// InitDialog have run, and InitDialog returning false leaves them that way.
    /// </summary>
    public class Dialog_Initialization : Form
    {
        private Label label_Type;
        private Label label_Select;
        private Label label_INVCapa;
        private Label label_Voltage;
        private Label label_Capacity;
        private Label label_File;
        private ComboBox comboBox_Type;
        private ComboBox comboBox_Select;
        private ComboBox comboBox_INVCapa;
        private ComboBox comboBox_Voltage;
        private ComboBox comboBox_Capacity;
        private Label label_NowFileData;
        private Button FIT_button_Change;
        private Button button_OK;
        private Button button_Cancel;

        /// <summary>最後に受け付けた機種 (定義ファイルが見つからない時に戻す)</summary>
        private int indexMode = -1;

        /// <summary>定義ファイルのパス (未選択は "")</summary>
        public string FilePath = "";

        /// <summary>
        /// Each index property reads its combo box directly, so it returns -1 while that list has
        /// no selection, as before InitDialog succeeds.
        /// </summary>
        public int InvTypeIndex { get { return comboBox_Type.SelectedIndex; } }
        /// <summary>仕向先インデックス</summary>
        public int SelectTikiIndex { get { return comboBox_Select.SelectedIndex; } }
        public int InvCapaIndex { get { return comboBox_INVCapa.SelectedIndex; } }
        public int VoltageIndex { get { return comboBox_Voltage.SelectedIndex; } }
        public int CapacityIndex { get { return comboBox_Capacity.SelectedIndex; } }

        /// <summary>
        /// Each label and combo box gets its Name before ApplyResources because the resource keys
        /// are the control names, and the form itself uses "$this". DropDownList stops the user
        /// from typing values that are not in the lists.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_Initialization));
            label_Type = new Label();
            label_Select = new Label();
            label_INVCapa = new Label();
            label_Voltage = new Label();
            label_Capacity = new Label();
            label_File = new Label();
            comboBox_Type = new ComboBox();
            comboBox_Select = new ComboBox();
            comboBox_INVCapa = new ComboBox();
            comboBox_Voltage = new ComboBox();
            comboBox_Capacity = new ComboBox();
            label_NowFileData = new Label();
            FIT_button_Change = new Button();
            button_OK = new Button();
            button_Cancel = new Button();
            SuspendLayout();
            label_Type.Name = "label_Type";
            label_Select.Name = "label_Select";
            label_INVCapa.Name = "label_INVCapa";
            label_Voltage.Name = "label_Voltage";
            label_Capacity.Name = "label_Capacity";
            label_File.Name = "label_File";
            foreach (Label label in new Label[] { label_Type, label_Select, label_INVCapa, label_Voltage, label_Capacity, label_File })
            {
                resources.ApplyResources(label, label.Name);
            }
            comboBox_Type.Name = "comboBox_Type";
            comboBox_Select.Name = "comboBox_Select";
            comboBox_INVCapa.Name = "comboBox_INVCapa";
            comboBox_Voltage.Name = "comboBox_Voltage";
            comboBox_Capacity.Name = "comboBox_Capacity";
            foreach (ComboBox combo in new ComboBox[] { comboBox_Type, comboBox_Select, comboBox_INVCapa, comboBox_Voltage, comboBox_Capacity })
            {
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
                resources.ApplyResources(combo, combo.Name);
            }
            label_NowFileData.AutoEllipsis = true;
            resources.ApplyResources(label_NowFileData, "label_NowFileData");
            label_NowFileData.Name = "label_NowFileData";
            resources.ApplyResources(FIT_button_Change, "FIT_button_Change");
            FIT_button_Change.Name = "FIT_button_Change";
            FIT_button_Change.Click += new EventHandler(FIT_button_Change_Click);
            button_OK.DialogResult = DialogResult.OK;
            resources.ApplyResources(button_OK, "button_OK");
            button_OK.Name = "button_OK";
            button_Cancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(button_Cancel, "button_Cancel");
            button_Cancel.Name = "button_Cancel";
            AcceptButton = button_OK;
            CancelButton = button_Cancel;
            resources.ApplyResources(this, "$this");
            Controls.AddRange(new Control[] { label_Type, comboBox_Type, label_Select, comboBox_Select, label_INVCapa, comboBox_INVCapa,
                label_Voltage, comboBox_Voltage, label_Capacity, comboBox_Capacity, label_File, label_NowFileData, FIT_button_Change, button_OK, button_Cancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Dialog_Initialization";
            ShowIcon = false;
            ShowInTaskbar = false;
            ResumeLayout(false);
            PerformLayout();
        }

        public Dialog_Initialization()
        {
            InitializeComponent();
        }

        /// <summary>機種の一覧を設定し、type の機種を選ぶ (InitDialog で一覧を作る)</summary>
        public void AddComboBox_Type(int type)
        {
            comboBox_Type.Items.Clear();
            comboBox_Type.Items.AddRange(VGX_LOADER.API.GetModelList());
            // The model is only stored here and is not range-checked. InitDialog checks it and
            // selects it.
            indexMode = type;
        }

        /// <summary>選んだ機種の定義ファイルを探して一覧を作る。false: 定義ファイルがない</summary>
        public bool InitDialog()
        {
            // The method returns false before anything is selected if the index is negative, past
            // the end, or names a model without a definition file. For example, type 5 with 5
            // models fails the range test.
            if (indexMode < 0 || indexMode >= comboBox_Type.Items.Count || !SearchDefineFile(indexMode))
            {
                return false;
            }
            comboBox_Type.SelectedIndex = indexMode;
            SetLists();
            // The handlers are attached only after SetLists has set every index, so the first
            // filling does not run the cascade a second time.
            comboBox_Type.SelectedIndexChanged += new EventHandler(comboBox_Type_SelectedIndexChanged);
            comboBox_Select.SelectedIndexChanged += new EventHandler(comboBox_Select_SelectedIndexChanged);
            comboBox_Voltage.SelectedIndexChanged += new EventHandler(comboBox_Voltage_SelectedIndexChanged);
            return true;
        }

        /// <summary>機種の定義ファイルを探す (Dialog_FuncCode_SettingSelect と同じ探し方)</summary>
        private unsafe bool SearchDefineFile(int model)
        {
            // The loader writes the path into this 500-byte buffer. The buffer is pinned with
            // fixed so its address stays put during the call, and ToUnicode then turns the bytes
            // into a string.
            byte[] buffer = new byte[500];
            int result;
            fixed (byte* pBuffer = buffer)
            {
                result = VGX_LOADER.API.Loader_Func_File_Search_Get(model, (char*)pBuffer);
            }
            // A result of 13 is treated as no file, and FilePath and the label keep their previous
            // values. Any other result counts as found.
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
            // The inverter capacities arrive as one comma-separated string, so "a,b" gives two
            // entries, while the other lists arrive as arrays.
            comboBox_INVCapa.Items.AddRange(VGX_LOADER.API.GetINVCapaList(model).Split(','));
            // Setting index 0 throws ArgumentOutOfRangeException on an empty combo box, so every
            // list must hold at least one entry.
            comboBox_INVCapa.SelectedIndex = 0;
            comboBox_Select.SelectedIndex = 0;
            // The voltages are loaded here explicitly, because the region handler is either not
            // yet attached or has been detached at this point.
            SetVoltages();
        }

        private void SetVoltages()
        {
            comboBox_Voltage.Items.Clear();
            // Voltages depend on region and then model, in that argument order. Capacities add the
            // voltage index as a third argument.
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
            // This also ends the re-entry caused when a failed lookup below puts the old index
            // back, which would otherwise search and warn again.
            if (comboBox_Type.SelectedIndex == indexMode) { return; }
            if (!SearchDefineFile(comboBox_Type.SelectedIndex))
            {
                //定義ファイルが検出されませんでした。
                VGX_LOADER.Common.dispWarning(VGX_LOADER.Properties.Resources.WarnMsg_DefineFileNotFound);
                // Restoring the previous model keeps the selection consistent with the lists and
                // FilePath, which were not changed.
                comboBox_Type.SelectedIndex = indexMode;
                return;
            }
            indexMode = comboBox_Type.SelectedIndex;
            // These handlers are detached so that SetLists selecting region and voltage 0 does not
            // reload voltages and capacities a second time. Removing a new delegate works because
            // delegates compare by target and method.
            comboBox_Select.SelectedIndexChanged -= new EventHandler(comboBox_Select_SelectedIndexChanged);
            comboBox_Voltage.SelectedIndexChanged -= new EventHandler(comboBox_Voltage_SelectedIndexChanged);
            SetLists();
            comboBox_Select.SelectedIndexChanged += new EventHandler(comboBox_Select_SelectedIndexChanged);
            comboBox_Voltage.SelectedIndexChanged += new EventHandler(comboBox_Voltage_SelectedIndexChanged);
        }

        private void comboBox_Select_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Without this, SetVoltages selecting voltage 0 would fire the voltage handler, and
            // the capacities would be built twice.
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
                // The filter pairs the resource description with a pattern built from the model's
                // file header plus *.csv, so only that model's CSV files are listed.
                dialog.Filter = VGX_LOADER.Properties.Resources.OpenDlg_Filter_Parameter_Files + "|"
                    + VGX_LOADER.API.GetFileHeader(comboBox_Type.SelectedIndex) + "*.csv";
                dialog.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);
                // Cancelling the file dialog leaves FilePath and the label unchanged.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    FilePath = dialog.FileName;
                    label_NowFileData.Text = Path.GetFileName(FilePath);
                }
            }
        }
    }
}
