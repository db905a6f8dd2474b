/*
 * Lets the user choose model, region, inverter capacity and the parameter definition file. The
 * controls start from the constructor arguments, and the index properties read the combo boxes
 * directly. The choices cascade. A region change the user confirms reloads the voltage list and
 * disables OK; a voltage choice reloads the capacity list; a capacity choice enables OK again. The
 * index fields hold the last accepted choice so that a declined prompt can restore it, and the
 * equality check at the top of each handler stops that restore from prompting again. A model
 * change looks up a definition file through a native call, and the file can also be picked by
 * hand.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;


namespace VGX_Dialog
{
    public partial class Dialog_FuncCode_SettingSelect : Form
    {

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Last accepted model index. The type handler uses it to ignore non-changes and to roll
        /// back when the lookup fails.
        /// </summary>
        private int indexMode;
        /// <summary>
        /// Full definition file path. It is set by the constructor, by a successful model lookup or
        /// by the file dialog, and it is read through PathDefineFile.
        /// </summary>
        private string pathDefineFile;
        /// <summary>
        /// Last accepted region. A declined region change restores the combo to this value.
        /// </summary>
        private int indexRegion;
        private int indexINVCapa;
        /// <summary>
        /// -1 means no voltage has been accepted yet, so the next pick applies without a
        /// confirmation prompt.
        /// </summary>
        private int indexVoltage;
        /// <summary>
        /// -1 means no capacity has been accepted yet, so the next pick applies without a prompt.
        /// </summary>
        private int indexCapacity;

        /// <summary>
        /// リソースを破棄
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Deisigner support method
        /// [don't edit codes]
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_FuncCode_SettingSelect));
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.comboBox_Capacity = new System.Windows.Forms.ComboBox();
            this.label_Capacity = new System.Windows.Forms.Label();
            this.comboBox_Voltage = new System.Windows.Forms.ComboBox();
            this.label_Voltage = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Icon_Box = new System.Windows.Forms.PictureBox();
            this.comboBox_Type = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_Select = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.FIT_button_Change = new System.Windows.Forms.Button();
            this.label_NowFileData = new System.Windows.Forms.Label();
            this.FIT_label_NowFile = new System.Windows.Forms.Label();
            this.comboBox_INVCapa = new System.Windows.Forms.ComboBox();
            this.label_INVCapa = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Icon_Box)).BeginInit();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // comboBox_Capacity
            // 
            this.comboBox_Capacity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_Capacity, "comboBox_Capacity");
            this.comboBox_Capacity.FormattingEnabled = true;
            this.comboBox_Capacity.Name = "comboBox_Capacity";
            this.comboBox_Capacity.Enter += new System.EventHandler(this.comboBox_Capacity_Enter);
            // 
            // label_Capacity
            // 
            resources.ApplyResources(this.label_Capacity, "label_Capacity");
            this.label_Capacity.Name = "label_Capacity";
            // 
            // comboBox_Voltage
            // 
            this.comboBox_Voltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_Voltage, "comboBox_Voltage");
            this.comboBox_Voltage.FormattingEnabled = true;
            this.comboBox_Voltage.Name = "comboBox_Voltage";
            this.comboBox_Voltage.Enter += new System.EventHandler(this.comboBox_Voltage_Enter);
            // 
            // label_Voltage
            // 
            resources.ApplyResources(this.label_Voltage, "label_Voltage");
            this.label_Voltage.Name = "label_Voltage";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // Icon_Box
            // 
            resources.ApplyResources(this.Icon_Box, "Icon_Box");
            this.Icon_Box.Name = "Icon_Box";
            this.Icon_Box.TabStop = false;
            // 
            // comboBox_Type
            // 
            this.comboBox_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Type.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_Type, "comboBox_Type");
            this.comboBox_Type.Name = "comboBox_Type";
            this.comboBox_Type.SelectedIndexChanged += new System.EventHandler(this.comboBox_Type_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // comboBox_Select
            // 
            this.comboBox_Select.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Select.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_Select, "comboBox_Select");
            this.comboBox_Select.Name = "comboBox_Select";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // FIT_button_Change
            // 
            resources.ApplyResources(this.FIT_button_Change, "FIT_button_Change");
            this.FIT_button_Change.Name = "FIT_button_Change";
            this.FIT_button_Change.UseVisualStyleBackColor = true;
            this.FIT_button_Change.Click += new System.EventHandler(this.FIT_button_Change_Click);
            // 
            // label_NowFileData
            // 
            resources.ApplyResources(this.label_NowFileData, "label_NowFileData");
            this.label_NowFileData.Name = "label_NowFileData";
            // 
            // FIT_label_NowFile
            // 
            resources.ApplyResources(this.FIT_label_NowFile, "FIT_label_NowFile");
            this.FIT_label_NowFile.Name = "FIT_label_NowFile";
            // 
            // comboBox_INVCapa
            // 
            this.comboBox_INVCapa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_INVCapa.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_INVCapa, "comboBox_INVCapa");
            this.comboBox_INVCapa.Name = "comboBox_INVCapa";
            // 
            // label_INVCapa
            // 
            resources.ApplyResources(this.label_INVCapa, "label_INVCapa");
            this.label_INVCapa.Name = "label_INVCapa";
            // 
            // Dialog_FuncCode_SettingSelect
            // 
            this.AcceptButton = this.button_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.comboBox_INVCapa);
            this.Controls.Add(this.label_INVCapa);
            this.Controls.Add(this.FIT_button_Change);
            this.Controls.Add(this.label_NowFileData);
            this.Controls.Add(this.FIT_label_NowFile);
            this.Controls.Add(this.comboBox_Select);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBox_Type);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Icon_Box);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox_Capacity);
            this.Controls.Add(this.label_Capacity);
            this.Controls.Add(this.comboBox_Voltage);
            this.Controls.Add(this.label_Voltage);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_FuncCode_SettingSelect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.Icon_Box)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Button button_OK;
        private Button button_Cancel;
        private ComboBox comboBox_Capacity;
        private Label label_Capacity;
        private ComboBox comboBox_Voltage;
        private Label label_Voltage;
        private Label label1;
        private PictureBox Icon_Box;
        private ComboBox comboBox_Type;
        private Label label2;
        private ComboBox comboBox_Select;
        private Label label3;
        private Button FIT_button_Change;
        private Label label_NowFileData;
        private Label FIT_label_NowFile;
        private ComboBox comboBox_INVCapa;
        private Label label_INVCapa;

        #region プロパティ

        /// <summary>
        /// モード取得[プロパティ]
        /// </summary>
        public int IndexMode
        {
            get
            {
                // Like the other index properties, this reads the combo box when called, not the
                // stored field, and gives -1 when nothing is selected.
                return comboBox_Type.SelectedIndex;
            }
        }

        /// <summary>
        /// 定義ファイルパス取得[プロパティ]
        /// </summary>
        public string PathDefineFile
        {
            get
            {
                // Holds the last successful lookup or dialog pick, or else the constructor value.
                return pathDefineFile;
            }
        }

        /// <summary>
        /// 仕向先インデックス取得[プロパティ]
        /// </summary>
        public int IndexRegion
        {
            get
            {
                return comboBox_Select.SelectedIndex;
            }
        }

        /// <summary>
        /// インバータ容量インデックス取得[プロパティ]
        /// </summary>
        public int IndexINVCapa
        {
            get
            {
                return comboBox_INVCapa.SelectedIndex;
            }
        }

        /// <summary>
        /// 適用電圧インデックス取得[プロパティ]
        /// </summary>
        public int IndexVoltage
        {
            get
            {
                return comboBox_Voltage.SelectedIndex;
            }
        }

        /// <summary>
        /// 適用容量インデックス取得[プロパティ]
        /// </summary>
        public int IndexCapacity
        {
            get
            {
                return comboBox_Capacity.SelectedIndex;
            }
        }

        #endregion
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="model">モードインデックス</param>
        /// <param name="region">仕向先インデックス</param>
        /// <param name="INVCapa">インバータ容量インデックス</param>
        /// <param name="voltage">適用電圧</param>
        /// <param name="capacity">適用容量</param>
        /// <param name="pathDefineFile">定義ファイルパス</param>
        public Dialog_FuncCode_SettingSelect(int model,
            int region,
            int INVCapa,
            int voltage,
            int capacity,
            string pathDefineFile)
        {
            InitializeComponent();

            // アイコン設定
			this.Icon_Box.Image = SystemIcons.Question.ToBitmap();

            // 選択用保存変数設定
            this.indexMode = model;
            // indexMode, set just above, already equals model. When the type combo is set to model
            // further down, its designer-wired handler therefore returns at once and runs no
            // definition-file lookup.
            this.indexRegion = region;
            this.indexINVCapa = INVCapa;
            this.indexVoltage = voltage;
            this.indexCapacity = capacity;

            // コンポーネント設定①
			this.comboBox_Type.Items.AddRange(VGX_LOADER.API.GetModelList());
            // The region list is built from the model passed in, not from any later model
            // selection.
            this.comboBox_Select.Items.AddRange(VGX_LOADER.API.GetRegionList(model));
            // Arrives as one comma-separated string that SetIniINVCapaComboBox splits into items.
            string hogeList = VGX_LOADER.API.GetINVCapaList(model);
            SetIniINVCapaComboBox(hogeList);
            // Replaces the first item that SetIniINVCapaComboBox selected. An INVCapa outside the
            // item range (other than -1) makes the ComboBox setter throw
            // ArgumentOutOfRangeException.
            this.comboBox_INVCapa.SelectedIndex = INVCapa;//DVP用処理

            // 電圧・容量非表示
            this.comboBox_Voltage.Visible = false;
            // These stay hidden but remain in the cascade, and IndexVoltage and IndexCapacity
            // still read them.
            this.label_Voltage.Visible = false;
            this.comboBox_Capacity.Visible = false;
            this.label_Capacity.Visible = false;

            // コンポーネント設定②
            this.comboBox_Type.SelectedIndex = model;
            // The region handler is attached only at the end of the constructor, so setting the
            // starting region raises no prompt.
            this.comboBox_Select.SelectedIndex = region;
            // 非表示の電圧・容量の一覧は空のままでは選べないため、仕向先・機種の一覧を入れて現在の値を選ぶ
            this.comboBox_Voltage.Items.AddRange(VGX_LOADER.API.GetVoltageList(region, model));
            this.comboBox_Voltage.SelectedIndex = voltage;
            this.comboBox_Capacity.Items.AddRange(VGX_LOADER.API.GetCapacityList(region, model, voltage));
            this.comboBox_Capacity.SelectedIndex = capacity;
            this.pathDefineFile = pathDefineFile;
            // Only the file name is shown; the full path stays in pathDefineFile.
            this.label_NowFileData.Text = Path.GetFileName(pathDefineFile);
            // 仕向先変更時イベント定義
            this.comboBox_Select.SelectedIndexChanged += new EventHandler(comboBox_Select_SelectedIndexChanged);
        }

        /// <summary>
        /// 仕向先変更時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Select_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This check also ends re-entry. Restoring the combo to indexRegion in the else branch
            // raises this event again, and it stops here without a second prompt.
            if (comboBox_Select.SelectedIndex == indexRegion) { return; }

            if (VGX_LOADER.Common.dispInfoOKCancel(VGX_LOADER.Properties.Resources.InfoMsg_ChangeRegion) == DialogResult.OK)
            {
                // 非表示の電圧・容量は変更前と同じものを選び直す
                string voltage = comboBox_Voltage.Text, capacity = comboBox_Capacity.Text;
                // 選択値適用
                indexRegion = comboBox_Select.SelectedIndex;
                // -1 marks voltage and capacity as unchosen, so the next picks of each apply
                // without a prompt.
                indexVoltage = -1;
                indexCapacity = -1;

                // コンポーネント設定
                this.comboBox_Voltage.Items.Clear();
                this.comboBox_Capacity.Items.Clear();
                // Capacity and OK stay disabled until a voltage is chosen and then a capacity.
                this.comboBox_Capacity.Enabled = false;
                this.button_OK.Enabled = false;

                // 適用電圧項目設定
                this.comboBox_Voltage.SelectedIndexChanged -= new EventHandler(comboBox_Voltage_SelectedIndexChanged);
                // Any exception from the lookup is turned into a warning. AddRange then never
                // runs, so the voltage list stays empty.
                try
                {
                    // コンポーネント設定
					this.comboBox_Voltage.Items.AddRange(VGX_LOADER.API.GetVoltageList(
                        this.comboBox_Select.SelectedIndex,
                        this.comboBox_Type.SelectedIndex));

                    // 変更時イベント定義
                    this.comboBox_Voltage.SelectedIndexChanged += new EventHandler(comboBox_Voltage_SelectedIndexChanged);
                    this.comboBox_Voltage.SelectedIndex = this.comboBox_Voltage.FindStringExact(voltage);
                    this.comboBox_Capacity.SelectedIndexChanged += new EventHandler(comboBox_Capacity_SelectedIndexChanged);
                    this.comboBox_Capacity.SelectedIndex = this.comboBox_Capacity.FindStringExact(capacity);
                }
                catch
                {
                    // 警告メッセージ
                    VGX_LOADER.Common.dispWarning(VGX_LOADER.Properties.Resources.WarnMsg_CapaErr);
                }
            }
            else
            {
                // Restoring raises this event again, and the equality check at the top absorbs it.
                this.comboBox_Select.SelectedIndex = indexRegion;
            }
        }

        /// <summary>
        /// 適用電圧変更時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Voltage_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Stops re-entry when the else branch restores the previous index.
            if (comboBox_Voltage.SelectedIndex == indexVoltage) { return; }

            // The first pick after a reset is applied silently; later changes need confirmation.
            // For example, after a region change indexVoltage is -1, choosing item 2 stores 2 with
            // no prompt, and then choosing item 0 prompts.
            if ((indexVoltage == -1) || (VGX_LOADER.Common.dispInfoOKCancel(VGX_LOADER.Properties.Resources.InfoMsg_ChangeVoltage) == DialogResult.OK))
            {
                // 選択値適用
                indexVoltage = comboBox_Voltage.SelectedIndex;
                // A new voltage makes any earlier capacity choice stale.
                indexCapacity = -1;

                // コンポーネント設定
                this.comboBox_Capacity.Items.Clear();
                this.comboBox_Capacity.Enabled = true;
                this.button_OK.Enabled = false;

                // 適用容量項目設定
                this.comboBox_Capacity.SelectedIndexChanged -= new EventHandler(comboBox_Capacity_SelectedIndexChanged);
                // The capacity list depends on the region, model and voltage indexes together.
                try
                {
                    // コンポーネント設定
					this.comboBox_Capacity.Items.AddRange(VGX_LOADER.API.GetCapacityList(
                        this.comboBox_Select.SelectedIndex,
                        this.comboBox_Type.SelectedIndex,
                        this.comboBox_Voltage.SelectedIndex));
                }
                catch
                {
                    // 警告メッセージ
                    VGX_LOADER.Common.dispWarning(VGX_LOADER.Properties.Resources.WarnMsg_CapaErr);
                }
            }
            else
            {
                // Restoring raises the event again, and the check at the top absorbs it.
                this.comboBox_Voltage.SelectedIndex = indexVoltage;
            }
        }

        /// <summary>
        /// 適用容量変更時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Capacity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_Capacity.SelectedIndex == indexCapacity) { return; }

            // Same rule as voltage: the first pick after a reset (-1) needs no confirmation.
            if ((indexCapacity == -1) || (VGX_LOADER.Common.dispInfoOKCancel(VGX_LOADER.Properties.Resources.InfoMsg_ChangeCapacity) == DialogResult.OK))
            {
                // 選択値適用
                indexCapacity = comboBox_Capacity.SelectedIndex;

                // コンポーネント設定
                this.button_OK.Enabled = true;
            }
            else
            {
                // Restores the previous capacity. The re-raised event stops at the equality check.
                this.comboBox_Capacity.SelectedIndex = indexCapacity;
            }
        }

        /// <summary>
        /// モード変更時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private unsafe void comboBox_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This check also absorbs the event that a failed lookup raises when it resets the
            // combo to indexMode.
            if (comboBox_Type.SelectedIndex == indexMode) { return; }

            // モード選択値による定義ファイル探索
            byte[] buffer = new byte[500];
            int result = 0;

            // 定義ファイル探索
            fixed (byte* pBuffer = buffer)
            {
                result = VGX_LOADER.API.Loader_Func_File_Search_Get(comboBox_Type.SelectedIndex, (char*)pBuffer);
            }

            // A return value of 13 is treated as no file found; any other value is taken as
            // success.
            if (result != 13)
            {
                // All 500 bytes are decoded with code page 932, so trailing zero bytes become '\0'
                // characters that the splits below cut away. For example, "C:\d\F.csv" followed by
                // zeros gives the label "F.csv" and the path "C:\d\F.csv".
                pathDefineFile = System.Text.Encoding.GetEncoding(932).GetString(buffer);
                // The last segment after a backslash is the file name, which is then cut at the
                // first '\0'.
                string[] pathChar = pathDefineFile.Split('\\');
                label_NowFileData.Text = (pathChar[pathChar.Length - 1]).Split('\0')[0];
                pathDefineFile = (pathDefineFile.Split('\0'))[0];
            }
            else
            {
                //定義ファイルが検出されませんでした。
                VGX_LOADER.Common.dispWarning(VGX_LOADER.Properties.Resources.WarnMsg_DefineFileNotFound);
                // Rolls back the model. The re-raised event stops at the check at the top, so no
                // second lookup runs.
                comboBox_Type.SelectedIndex = indexMode;
            }

            // After a failure this stores the old index again; after a success it records the new
            // model.
            indexMode = comboBox_Type.SelectedIndex;
        }

        /// <summary>
        /// 定義ファイル検索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FIT_button_Change_Click(object sender, EventArgs e)
        {
            // ダイアログ設定
            OpenFileDialog dialog = new OpenFileDialog();

            // 探索ファイル名取得
            string fileHeader = VGX_LOADER.API.GetFileHeader(comboBox_Type.SelectedIndex);
            // The model-specific header limits the dialog to that model's CSV files, for example
            // header followed by "*.csv".
            string fileName = fileHeader + "*.csv";

            // ファイルフィルター設定
            dialog.Filter = VGX_LOADER.Properties.Resources.OpenDlg_Filter_Parameter_Files + "|" + fileName;

            // 初期ディレクトリ設定
            dialog.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);

            // 開くダイアログ
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // クラスに定義ファイルのパスを渡す
                pathDefineFile = dialog.FileName;

                // コンポーネント設定
                label_NowFileData.Text = Path.GetFileName(pathDefineFile);
            }

            // リソース開放
            dialog.Dispose();
        }

        /// <summary>
        /// 適用電圧GotFocus時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Voltage_Enter(object sender, EventArgs e)
        {
            // Does nothing on an empty list. Otherwise item 0 is selected first and then the
            // voltage handler is attached, so later picks run the cascade.
            if (comboBox_Voltage.Items.Count != 0)
            {
                comboBox_Voltage.SelectedIndex = 0;
                comboBox_Voltage.SelectedIndexChanged += new EventHandler(comboBox_Voltage_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// 適用容量GotFocus時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Capacity_Enter(object sender, EventArgs e)
        {
            // Selects item 0 and enables OK at once, so item 0 counts as the capacity choice. The
            // handler is attached after that selection.
            if (comboBox_Capacity.Items.Count != 0)
            {
                comboBox_Capacity.SelectedIndex = 0;
                comboBox_Capacity.SelectedIndexChanged += new EventHandler(comboBox_Capacity_SelectedIndexChanged);
                button_OK.Enabled = true;
            }
        }

        /// <summary>
        /// Splits a comma-separated list into items and preselects the first. For example, "A,B"
        /// gives two items with index 0 selected. An empty string still yields one empty item, and
        /// a null argument throws.
        /// </summary>
        private void SetIniINVCapaComboBox(string targetName)
        {
            int count = 0;
            string[] setStr = targetName.Split(',');
            while (count < setStr.Length)
            {
                comboBox_INVCapa.Items.Add(setStr[count]);
                count++;
            }
            //初期値設定
            if (comboBox_INVCapa.Items.Count != 0)
            {
                comboBox_INVCapa.SelectedIndex = 0;
            }
        }
    }
}
