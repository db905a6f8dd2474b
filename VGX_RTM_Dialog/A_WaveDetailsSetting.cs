/*
 * Edits the settings of one analog trace channel, the analog twin of D_WaveDetailsSetting: the
 * connected device, the analog item in that device's catalogue (SettingInfo.getAnalogSourceInfo),
 * the low-pass filter (byFunc on/off, fLpf in Hz) and the level trigger (bTrgFlg, fTrgValue within
 * the item's trigger range, byTrgEdge 1 = rising, 2 = falling). The constructor only stores
 * references; InitData fills the controls from the channel record and SetEditData writes them back,
 * copying the chosen item's fields (name, unit, format, sign, function code, sampling and
 * conversion formula) into the record so that it describes the signal without the catalogue.
 */
using System;
using System.Windows.Forms;

namespace VGX_RTM_Dialog
{
    /// <summary>アナログチャンネル別設定</summary>
    public class A_WaveDetailsSetting : UserControl
    {
        /// <summary>エッジトリガ(立ち上がりエッジ)</summary>
        public const byte EDGE_UP = 1;
        /// <summary>エッジトリガ(立ち下がりエッジ)</summary>
        public const byte EDGE_DOWN = 2;

        private System.ComponentModel.IContainer components = null;
        private Label label_InvName;
        private ComboBox comboBox_InvName;
        private GroupBox groupBox_Item;
        private Label label_Item;
        private ComboBox comboBox_Item;
        private GroupBox groupBox_Filter;
        private CheckBox checkBox_Filter;
        private NumericUpDown numericUpDown_Lpf;
        private Label label_Hz;
        private GroupBox groupBox_Trg;
        private CheckBox checkBox_Trg;
        private NumericUpDown numericUpDown_TrgValue;
        private Label label_TrgUnit;
        private RadioButton radioButton_TrgUp;
        private RadioButton radioButton_TrgDown;

        /// <summary>
        /// Store of all channel records; SetEditData fetches the record it writes from here, by the
        /// channel number it is given.
        /// </summary>
        private readonly RtmWaveInfo rtm;
        /// <summary>
        /// Record of the channel given to the constructor. InitData, isVisible and GetCHSetting
        /// read it, and both item reloads restore its byItem index. SetEditData, however, writes to
        /// the record of its own ch argument.
        /// </summary>
        private readonly ANALOG_WAVEINF waveInf;
        private readonly SettingInfo setInfo;
        private readonly ConnectInfo cnctInfo;
        private readonly VGX_LOADER.RealTimeTraceForm.TRACE_MODE traceMode;
        /// <summary>
        /// Catalogue loaded by LoadItems for the current device codes, or null when SettingInfo has
        /// none. While it is null the item list is empty, the trigger range stays as it was, and
        /// SetEditData leaves the item fields alone.
        /// </summary>
        private ANALOGUEINF anaInfo;
        /// <summary>
        /// Device codes of the selected inverter. InitData starts them from the record, a
        /// successful inverter selection replaces them, and SetEditData copies them back.
        /// </summary>
        private byte kisyuCode;
        private byte generationCode;

        public A_WaveDetailsSetting(short myCh, VGX_LOADER.RealTimeTraceForm.TRACE_MODE mode, RtmWaveInfo rtmInfo, ConnectInfo connectInfo, SettingInfo settingInfo)
        {
            // InitializeComponent wires both selection handlers; the controls stay empty until
            // InitData runs.
            InitializeComponent();
            this.rtm = rtmInfo;
            this.waveInf = rtmInfo.getAnalogWaveInf(myCh);
            this.setInfo = settingInfo;
            this.cnctInfo = connectInfo;
            this.traceMode = mode;
        }

        /// <summary>コントロールの初期化。機器一覧が得られなければ -1</summary>
        public int InitData()
        {
            this.kisyuCode = this.waveInf.byKisyuCode;
            this.generationCode = this.waveInf.byGenerationCode;
            // Connection entry of the inverter the record names; its nID picks the list entry to
            // select below.
            CONNECTINF cnInf = cnctInfo.getConnectInfo(this.waveInf.nInvNo);

            int invNumber = 0;
            try
            {
                string[] inverterList = VGX_LOADER.API.GetConnectionInverterList();
                this.comboBox_InvName.Items.AddRange(inverterList);
                for (int i = 0; i < inverterList.Length; i++)
                {
                    // The ID is right-aligned to three characters (5 gives "  5") and compared
                    // with characters 6 to 8 of the entry. An entry shorter than nine characters
                    // throws, which leads to the -1 return. The last match wins, and no match
                    // leaves entry 0.
                    if (String.Format("{0, 3}", cnInf.nID) == inverterList[i].Substring(6, 3))
                    {
                        invNumber = i;
                    }
                }
            }
            catch
            {
                // Nothing is selected on this path, so the remaining controls keep their designer
                // values.
                return -1;
            }
            // 機器変更の処理で機種コードと項目一覧が入れ替わる
            this.comboBox_InvName.SelectedIndex = invNumber;

            // Trace mode TBM always turns the trigger group off; EnableTrgSetting keeps the same
            // rule.
            this.groupBox_Trg.Enabled = this.traceMode != VGX_LOADER.RealTimeTraceForm.TRACE_MODE.TBM;

            this.checkBox_Filter.Checked = this.waveInf.byFunc != 0;
            // Clamp keeps the stored frequency inside the box's 0 to 10000 range, because
            // assigning a Value outside Minimum and Maximum throws ArgumentOutOfRangeException.
            this.numericUpDown_Lpf.Value = Clamp(this.numericUpDown_Lpf, this.waveInf.fLpf);
            this.checkBox_Trg.Checked = this.waveInf.bTrgFlg != 0;
            this.radioButton_TrgDown.Checked = this.waveInf.byTrgEdge == EDGE_DOWN;
            // Any edge code other than EDGE_DOWN, including 0, shows as rising.
            this.radioButton_TrgUp.Checked = !this.radioButton_TrgDown.Checked;

            // This branch runs when the inverter handler loaded no catalogue, either after a
            // failed lookup or when none exists for those codes. The list then falls back to codes
            // 1 and 3. kisyuCode and generationCode are not changed here, so SetEditData still
            // writes the earlier codes.
            if (this.anaInfo == null)
            {
                LoadItems(1, 3);
            }
            // An item index past the end of the list leaves the current selection, which may be
            // none.
            if (this.waveInf.byItem < this.comboBox_Item.Items.Count)
            {
                this.comboBox_Item.SelectedIndex = this.waveInf.byItem;
            }
            // This runs after the item selection, whose handler narrows the box to that item's
            // trigger range, so the stored value is clamped to that range. With no item chosen,
            // the range already in force applies.
            this.numericUpDown_TrgValue.Value = Clamp(this.numericUpDown_TrgValue, this.waveInf.fTrgValue);
            return 0;
        }

        /// <summary>表示するチャンネルか</summary>
        public bool isVisible()
        {
            // Only a display flag of exactly 1 counts as visible.
            return this.waveInf.bDispFlg == 1;
        }

        /// <summary>トリガが指定されているか</summary>
        public bool isSettingChecked()
        {
            return this.checkBox_Trg.Checked;
        }

        /// <summary>トリガ指定の変更を知らせる先を加える</summary>
        public void AddObserver_AnalogTriggerSetting(EventHandler handler)
        {
            // If added before InitData, the handler also fires for the change InitData makes when
            // the record has its trigger flag set.
            this.checkBox_Trg.CheckedChanged += handler;
        }

        /// <summary>トリガ指定の可否（遡及トレースでは常に不可）</summary>
        public void EnableTrgSetting(bool enable)
        {
            // In TBM mode the group stays off whatever enable says.
            this.groupBox_Trg.Enabled = enable && this.traceMode != VGX_LOADER.RealTimeTraceForm.TRACE_MODE.TBM;
        }

        /// <summary>機器一覧の選択</summary>
        public void SetInvIndex(int index)
        {
            // A changed index raises the inverter handler, which reloads the device codes and the
            // item list.
            this.comboBox_InvName.SelectedIndex = index;
        }

        /// <summary>設定をチャンネル ch の記憶部へ反映する</summary>
        public void SetEditData(short ch)
        {
            // Writes the record of ch, which need not be the channel this control was built for.
            ANALOG_WAVEINF inf = this.rtm.getAnalogWaveInf(ch);
            // Splitting on '[' and ']' puts the bracketed part second: a text "A [12] B" gives "A
            // ", "12" and " B". "SIM" maps to 256, and a text without brackets keeps the old
            // nInvNo.
            string[] invData = this.comboBox_InvName.Text.Split('[', ']');
            if (invData.Length > 1)
            {
                inf.nInvNo = invData[1] == "SIM" ? (short)256 : short.Parse(invData[1]);
            }
            // GetInvNumber gives -1 when the text has no number after its first '.'.
            inf.nConnectNo = (short)GetInvNumber(this.comboBox_InvName.Text);
            inf.byKisyuCode = this.kisyuCode;
            inf.byGenerationCode = this.generationCode;
            inf.szInvName = this.comboBox_InvName.Text;

            inf.byFunc = (byte)(this.checkBox_Filter.Checked ? 1 : 0);
            inf.fLpf = (float)this.numericUpDown_Lpf.Value;
            inf.bTrgFlg = this.checkBox_Trg.Checked ? 1 : 0;
            inf.fTrgValue = (float)this.numericUpDown_TrgValue.Value;
            // Any state other than falling is stored as EDGE_UP.
            inf.byTrgEdge = this.radioButton_TrgDown.Checked ? EDGE_DOWN : EDGE_UP;

            // Without a catalogue or a chosen item, the device, filter and trigger are stored, but
            // the item index and signal description keep their old values.
            if (this.anaInfo == null || this.comboBox_Item.SelectedIndex < 0)
            {
                return;
            }
            inf.byItem = (byte)this.comboBox_Item.SelectedIndex;
            // The index fits the array because the list holds one entry per catalogue item, in
            // catalogue order.
            ANALOGITEM item = this.anaInfo.astAnalogItem[inf.byItem];
            inf.szWaveName = item.szName;
            inf.szUnitName = item.szUnitName;
            inf.nDataFomat = (short)item.wDataFormat;
            inf.nSign = item.nSign;
            inf.byFuncCodeKind = item.byFuncCodeKind;
            inf.byFuncCodeNo = item.byFuncCodeNo;
            inf.isHighSampling = item.isHighSampling;
            inf.conversionFormula = item.conversionFormula;
        }

        /// <summary>確認タブ用の設定内容</summary>
        public void GetCHSetting(out string name, out string view, out string filter, out string trigger, out string inv)
        {
            // An empty text stands for no selection, both here and in inv.
            name = this.comboBox_Item.SelectedIndex != -1 ? this.comboBox_Item.SelectedItem.ToString() : "";
            view = this.waveInf.bDispFlg == 1 ? VGX_LOADER.Properties.Resources.Str_Show : VGX_LOADER.Properties.Resources.Str_Nothing;
            filter = this.checkBox_Filter.Checked ? GetFilterStr((float)this.numericUpDown_Lpf.Value) : GetFilterNothingStr();
            if (!this.checkBox_Trg.Checked)
            {
                trigger = GetTriggerNoUseStr();
            }
            else
            {
                trigger = (this.radioButton_TrgDown.Checked ? GetTriggerLowEdgeStr() : GetTriggerHighEdgeStr()) + " " + this.numericUpDown_TrgValue.Value;
            }
            // The inverter column shows characters 3 and 4 of the entry text; a shorter entry
            // throws.
            inv = this.comboBox_InvName.SelectedIndex != -1 ? this.comboBox_InvName.SelectedItem.ToString().Substring(3, 2) : "";
        }

        /// <summary>チャンネル名（例 A-Ch3）</summary>
        public static string GetChStr(int ch)
        {
            return "A-Ch" + ch.ToString();
        }

        /// <summary>フィルタなし</summary>
        public static string GetFilterNothingStr()
        {
            return VGX_LOADER.Properties.Resources.Str_Nothing;
        }

        /// <summary>ローパスフィルタの周波数</summary>
        public static string GetFilterStr(float lpf)
        {
            // float.ToString uses the current culture, so 100.5 shows as "LPF 100,5Hz" where the
            // decimal separator is a comma.
            return "LPF " + lpf.ToString() + "Hz";
        }

        /// <summary>立上り</summary>
        public static string GetTriggerHighEdgeStr()
        {
            return VGX_LOADER.Properties.Resources.Str_Trigger_Up;
        }

        /// <summary>立下り</summary>
        public static string GetTriggerLowEdgeStr()
        {
            return VGX_LOADER.Properties.Resources.Str_Trigger_Down;
        }

        /// <summary>未使用</summary>
        public static string GetTriggerNoUseStr()
        {
            return VGX_LOADER.Properties.Resources.Str_Nouse;
        }

        private void comboBox_InvName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same bracket parsing as SetEditData; a text without '[' leaves the codes and items
            // unchanged.
            string[] invData = this.comboBox_InvName.Text.Split('[', ']');
            if (invData.Length < 2)
            {
                return;
            }
            CONNECTINF cnInf;
            try
            {
                // A bracket part that is neither "SIM" nor a number throws FormatException. Like a
                // failed lookup, this shows the access warning with the number from GetInvNumber
                // and keeps the old codes and item list.
                cnInf = this.cnctInfo.getConnectInfo(invData[1] == "SIM" ? 256 : int.Parse(invData[1]));
            }
            catch
            {
                VGX_LOADER.Common.dispError(string.Format(VGX_LOADER.Properties.Resources.WarnMsg_InvAccessFailure, GetInvNumber(this.comboBox_InvName.Text)));
                return;
            }
            this.kisyuCode = cnInf.byKisyuCode;
            this.generationCode = cnInf.byGenerationCode;
            // The item list is rebuilt for the new device and the record's byItem index is
            // selected again. The same index is therefore kept across devices, even where it names
            // another item.
            LoadItems(this.kisyuCode, this.generationCode);
            if (this.waveInf.byItem < this.comboBox_Item.Items.Count)
            {
                this.comboBox_Item.SelectedIndex = this.waveInf.byItem;
            }
        }

        private void LoadItems(byte kisyu, byte generation)
        {
            // anaInfo is replaced before the list is cleared, so a null catalogue leaves an empty
            // list and makes SetEditData skip the item fields.
            this.anaInfo = this.setInfo.getAnalogSourceInfo(kisyu, generation);
            this.comboBox_Item.Items.Clear();
            if (this.anaInfo == null)
            {
                return;
            }
            // nNumofItem gives how many entries of astAnalogItem are in use.
            for (int i = 0; i < this.anaInfo.nNumofItem; i++)
            {
                this.comboBox_Item.Items.Add(this.anaInfo.astAnalogItem[i].szName);
            }
        }

        /// <summary>項目を選ぶとトリガ値の範囲と単位をその項目に合わせる</summary>
        private void comboBox_Item_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = this.comboBox_Item.SelectedIndex;
            if (this.anaInfo == null || index < 0)
            {
                return;
            }
            ANALOGITEM item = this.anaInfo.astAnalogItem[index];
            // Example: a value of 50 with item bounds 20 and -10 gives a range of -10 to 20, and
            // the value becomes 20.
            decimal value = this.numericUpDown_TrgValue.Value;
            // Taking Min and Max lets reversed bounds still form a valid range.
            this.numericUpDown_TrgValue.Minimum = (decimal)Math.Min(item.fMinTrgData, item.fMaxTrgData);
            this.numericUpDown_TrgValue.Maximum = (decimal)Math.Max(item.fMinTrgData, item.fMaxTrgData);
            this.numericUpDown_TrgValue.Value = Clamp(this.numericUpDown_TrgValue, (float)value);
            // The unit label follows the chosen item, so the trigger value reads in that item's
            // unit.
            this.label_TrgUnit.Text = item.szUnitName;
        }

        private static decimal Clamp(NumericUpDown box, float value)
        {
            // With a 0 to 10000 box, 12000 gives 10000 and -5 gives 0.
            return Math.Max(box.Minimum, Math.Min(box.Maximum, (decimal)value));
        }

        private int GetInvNumber(string data)
        {
            // For a text like "X.3 [12]" the parts are "X", "3 " and "12]". "3 " parses to 3,
            // because the default integer style allows surrounding white space. A missing second
            // part, or one that is not a number, gives -1.
            string[] invName = data.Split('.', '[');
            int no;
            return invName.Length >= 2 && int.TryParse(invName[1], out no) ? no : -1;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires both selection handlers and applies positions and texts from the resources. The
        /// LPF box allows 0 to 10000 with one decimal place, and the trigger box -100000 to 100000
        /// with two, later narrowed per item.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(A_WaveDetailsSetting));
            this.label_InvName = new Label();
            this.comboBox_InvName = new ComboBox();
            this.groupBox_Item = new GroupBox();
            this.label_Item = new Label();
            this.comboBox_Item = new ComboBox();
            this.groupBox_Filter = new GroupBox();
            this.checkBox_Filter = new CheckBox();
            this.numericUpDown_Lpf = new NumericUpDown();
            this.label_Hz = new Label();
            this.groupBox_Trg = new GroupBox();
            this.checkBox_Trg = new CheckBox();
            this.numericUpDown_TrgValue = new NumericUpDown();
            this.label_TrgUnit = new Label();
            this.radioButton_TrgUp = new RadioButton();
            this.radioButton_TrgDown = new RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Lpf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TrgValue)).BeginInit();
            this.groupBox_Item.SuspendLayout();
            this.groupBox_Filter.SuspendLayout();
            this.groupBox_Trg.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.label_InvName, "label_InvName");
            this.label_InvName.Name = "label_InvName";
            this.comboBox_InvName.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_InvName, "comboBox_InvName");
            this.comboBox_InvName.Name = "comboBox_InvName";
            this.comboBox_InvName.SelectedIndexChanged += new EventHandler(this.comboBox_InvName_SelectedIndexChanged);
            this.groupBox_Item.Controls.Add(this.label_Item);
            this.groupBox_Item.Controls.Add(this.comboBox_Item);
            resources.ApplyResources(this.groupBox_Item, "groupBox_Item");
            this.groupBox_Item.Name = "groupBox_Item";
            this.groupBox_Item.TabStop = false;
            resources.ApplyResources(this.label_Item, "label_Item");
            this.label_Item.Name = "label_Item";
            this.comboBox_Item.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_Item.DropDownWidth = 300;
            resources.ApplyResources(this.comboBox_Item, "comboBox_Item");
            this.comboBox_Item.Name = "comboBox_Item";
            this.comboBox_Item.SelectedIndexChanged += new EventHandler(this.comboBox_Item_SelectedIndexChanged);
            this.groupBox_Filter.Controls.Add(this.checkBox_Filter);
            this.groupBox_Filter.Controls.Add(this.numericUpDown_Lpf);
            this.groupBox_Filter.Controls.Add(this.label_Hz);
            resources.ApplyResources(this.groupBox_Filter, "groupBox_Filter");
            this.groupBox_Filter.Name = "groupBox_Filter";
            this.groupBox_Filter.TabStop = false;
            resources.ApplyResources(this.checkBox_Filter, "checkBox_Filter");
            this.checkBox_Filter.Name = "checkBox_Filter";
            this.numericUpDown_Lpf.DecimalPlaces = 1;
            this.numericUpDown_Lpf.Maximum = 10000;
            resources.ApplyResources(this.numericUpDown_Lpf, "numericUpDown_Lpf");
            this.numericUpDown_Lpf.Name = "numericUpDown_Lpf";
            resources.ApplyResources(this.label_Hz, "label_Hz");
            this.label_Hz.Name = "label_Hz";
            this.groupBox_Trg.Controls.Add(this.checkBox_Trg);
            this.groupBox_Trg.Controls.Add(this.numericUpDown_TrgValue);
            this.groupBox_Trg.Controls.Add(this.label_TrgUnit);
            this.groupBox_Trg.Controls.Add(this.radioButton_TrgUp);
            this.groupBox_Trg.Controls.Add(this.radioButton_TrgDown);
            resources.ApplyResources(this.groupBox_Trg, "groupBox_Trg");
            this.groupBox_Trg.Name = "groupBox_Trg";
            this.groupBox_Trg.TabStop = false;
            resources.ApplyResources(this.checkBox_Trg, "checkBox_Trg");
            this.checkBox_Trg.Name = "checkBox_Trg";
            this.numericUpDown_TrgValue.DecimalPlaces = 2;
            this.numericUpDown_TrgValue.Minimum = -100000;
            this.numericUpDown_TrgValue.Maximum = 100000;
            resources.ApplyResources(this.numericUpDown_TrgValue, "numericUpDown_TrgValue");
            this.numericUpDown_TrgValue.Name = "numericUpDown_TrgValue";
            resources.ApplyResources(this.label_TrgUnit, "label_TrgUnit");
            this.label_TrgUnit.Name = "label_TrgUnit";
            resources.ApplyResources(this.radioButton_TrgUp, "radioButton_TrgUp");
            this.radioButton_TrgUp.Checked = true;
            this.radioButton_TrgUp.Name = "radioButton_TrgUp";
            this.radioButton_TrgUp.TabStop = true;
            resources.ApplyResources(this.radioButton_TrgDown, "radioButton_TrgDown");
            this.radioButton_TrgDown.Name = "radioButton_TrgDown";
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.label_InvName);
            this.Controls.Add(this.comboBox_InvName);
            this.Controls.Add(this.groupBox_Item);
            this.Controls.Add(this.groupBox_Filter);
            this.Controls.Add(this.groupBox_Trg);
            this.Name = "A_WaveDetailsSetting";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Lpf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_TrgValue)).EndInit();
            this.groupBox_Item.ResumeLayout(false);
            this.groupBox_Filter.ResumeLayout(false);
            this.groupBox_Trg.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
