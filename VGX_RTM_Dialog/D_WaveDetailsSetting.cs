/*
 * Edits the settings of one digital trace channel: the connected device, the signal block and item
 * in that device's catalogue, and the trigger edge or level. The constructor only stores
 * references, and InitData must be called next to fill the device list, the trigger buttons and
 * the block and item lists from the channel record. Changing the device reloads the catalogue and
 * the block list, and changing the block reloads the item list, so setting a selection in code
 * also runs these handlers. kisyuCode, generationCode and digiInfo are shared between those
 * handlers and SetEditData, which writes the current selections back into the channel record.
 */
using System;
using System.Windows.Forms;

namespace VGX_RTM_Dialog
{
    //==============================================================
    /// <summary>
    /// ダイアログクラス
    /// </summary>
    public class D_WaveDetailsSetting : UserControl
    {
        // エッジトリガ(エッジなし)
        private const byte EDGE_NO_USE = 0;
        /// <summary>エッジトリガ(立ち上がりエッジ)</summary>
        public const byte EDGE_UP = 1;
        /// <summary>エッジトリガ(立ち下がりエッジ)</summary>
        public const byte EDGE_DOWN = 2;
        /// <summary>エッジトリガ(Lレベル)</summary>
        public const byte EDGE_L_LEVEL = 3;
        /// <summary>エッジトリガ(Hレベル)</summary>
        public const byte EDGE_H_LEVEL = 4;
        // 定数定義
        private const string TXT_NOTHING = "なし";
        private const string TXT_NOUSE = "未使用";
        private const string TXT_L_LEVEL = "Ｌレベル";
        private const string TXT_H_LEVEL = "Ｈレベル";
        private const string TXT_SHOW = "あり";
        private const string TEXT_UP = "↑";
        private const string TEXT_DNWN = "↓";
        private const string TEXT_TRIGGER = "エッジトリガ";

        /// <summary>
        /// 使用しているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(D_WaveDetailsSetting));
            this.comboBox_InvName = new System.Windows.Forms.ComboBox();
            this.groupBox107 = new System.Windows.Forms.GroupBox();
            this.radioButton_TrgDown = new System.Windows.Forms.RadioButton();
            this.radioButton_TrgUp = new System.Windows.Forms.RadioButton();
            this.radioButton_TrgHigh = new System.Windows.Forms.RadioButton();
            this.radioButton_TrgLow = new System.Windows.Forms.RadioButton();
            this.radioButton_TrgNoUse = new System.Windows.Forms.RadioButton();
            this.label87 = new System.Windows.Forms.Label();
            this.groupBox53 = new System.Windows.Forms.GroupBox();
            this.comboBox_Item = new System.Windows.Forms.ComboBox();
            this.label88 = new System.Windows.Forms.Label();
            this.comboBox_Block = new System.Windows.Forms.ComboBox();
            this.label89 = new System.Windows.Forms.Label();
            this.groupBox107.SuspendLayout();
            this.groupBox53.SuspendLayout();
            this.SuspendLayout();
            //
            // comboBox_InvName
            //
            this.comboBox_InvName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_InvName, "comboBox_InvName");
            this.comboBox_InvName.FormattingEnabled = true;
            this.comboBox_InvName.Name = "comboBox_InvName";
            this.comboBox_InvName.SelectedIndexChanged += new System.EventHandler(this.comboBox_InvName_SelectedIndexChanged);
            //
            // groupBox107
            //
            this.groupBox107.Controls.Add(this.radioButton_TrgDown);
            this.groupBox107.Controls.Add(this.radioButton_TrgUp);
            this.groupBox107.Controls.Add(this.radioButton_TrgHigh);
            this.groupBox107.Controls.Add(this.radioButton_TrgLow);
            this.groupBox107.Controls.Add(this.radioButton_TrgNoUse);
            resources.ApplyResources(this.groupBox107, "groupBox107");
            this.groupBox107.Name = "groupBox107";
            this.groupBox107.TabStop = false;
            //
            // radioButton_TrgDown
            //
            resources.ApplyResources(this.radioButton_TrgDown, "radioButton_TrgDown");
            this.radioButton_TrgDown.Name = "radioButton_TrgDown";
            this.radioButton_TrgDown.UseVisualStyleBackColor = true;
            //
            // radioButton_TrgUp
            //
            resources.ApplyResources(this.radioButton_TrgUp, "radioButton_TrgUp");
            this.radioButton_TrgUp.Name = "radioButton_TrgUp";
            this.radioButton_TrgUp.UseVisualStyleBackColor = true;
            //
            // radioButton_TrgHigh
            //
            resources.ApplyResources(this.radioButton_TrgHigh, "radioButton_TrgHigh");
            this.radioButton_TrgHigh.Name = "radioButton_TrgHigh";
            this.radioButton_TrgHigh.UseVisualStyleBackColor = true;
            //
            // radioButton_TrgLow
            //
            resources.ApplyResources(this.radioButton_TrgLow, "radioButton_TrgLow");
            this.radioButton_TrgLow.Name = "radioButton_TrgLow";
            this.radioButton_TrgLow.UseVisualStyleBackColor = true;
            //
            // radioButton_TrgNoUse
            //
            resources.ApplyResources(this.radioButton_TrgNoUse, "radioButton_TrgNoUse");
            this.radioButton_TrgNoUse.Checked = true;
            this.radioButton_TrgNoUse.Name = "radioButton_TrgNoUse";
            this.radioButton_TrgNoUse.TabStop = true;
            this.radioButton_TrgNoUse.UseVisualStyleBackColor = true;
            //
            // label87
            //
            resources.ApplyResources(this.label87, "label87");
            this.label87.Name = "label87";
            //
            // groupBox53
            //
            this.groupBox53.Controls.Add(this.comboBox_Item);
            this.groupBox53.Controls.Add(this.label88);
            this.groupBox53.Controls.Add(this.comboBox_Block);
            this.groupBox53.Controls.Add(this.label89);
            resources.ApplyResources(this.groupBox53, "groupBox53");
            this.groupBox53.Name = "groupBox53";
            this.groupBox53.TabStop = false;
            //
            // comboBox_Item
            //
            this.comboBox_Item.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Item.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_Item, "comboBox_Item");
            this.comboBox_Item.Name = "comboBox_Item";
            //
            // label88
            //
            resources.ApplyResources(this.label88, "label88");
            this.label88.Name = "label88";
            //
            // comboBox_Block
            //
            this.comboBox_Block.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Block.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_Block, "comboBox_Block");
            this.comboBox_Block.Name = "comboBox_Block";
            this.comboBox_Block.SelectedIndexChanged += new System.EventHandler(this.comboBox_Block_SelectedIndexChanged);
            //
            // label89
            //
            resources.ApplyResources(this.label89, "label89");
            this.label89.Name = "label89";
            //
            // D_WaveDetailsSetting
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox107);
            this.Controls.Add(this.comboBox_InvName);
            this.Controls.Add(this.label87);
            this.Controls.Add(this.groupBox53);
            this.Name = "D_WaveDetailsSetting";
            this.groupBox107.ResumeLayout(false);
            this.groupBox107.PerformLayout();
            this.groupBox53.ResumeLayout(false);
            this.groupBox53.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox107;
        private System.Windows.Forms.RadioButton radioButton_TrgDown;
        private System.Windows.Forms.RadioButton radioButton_TrgUp;
        private System.Windows.Forms.RadioButton radioButton_TrgHigh;
        private System.Windows.Forms.RadioButton radioButton_TrgLow;
        private System.Windows.Forms.RadioButton radioButton_TrgNoUse;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.GroupBox groupBox53;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label89;
        /// <summary>
        /// Holds the device entries. The code reads three things from each entry: the ID from
        /// characters 6 to 8, the number between '.' and '[', and the text between '[' and ']'.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox_InvName;
        private System.Windows.Forms.ComboBox comboBox_Item;
        private System.Windows.Forms.ComboBox comboBox_Block;

        /// <summary>
        /// SetEditData assigns to this object's members through a readonly field, so it must be a
        /// reference type, and any other holder of the same reference sees the edits.
        /// </summary>
        private readonly DIGITAL_WAVEINF waveInf;
        private readonly SettingInfo setInfo;
        private readonly ConnectInfo cnctInfo;
        /// <summary>
        /// Block and item catalogue for the current codes. It is replaced on each device change and
        /// indexed by byBlock and byItem in SetEditData, so it must match the contents of the combo
        /// boxes.
        /// </summary>
        private DIGITALINF digiInfo;

        /// <summary>
        /// Seeded from the channel record in InitData, replaced by the device-change handler, and
        /// written back by SetEditData.
        /// </summary>
        private byte kisyuCode;
        private byte generationCode;

        /// <summary>
        /// In TBM mode, InitData disables the whole trigger group.
        /// </summary>
        private readonly VGX_LOADER.RealTimeTraceForm.TRACE_MODE traceMode;


        /// <summary>
        /// Private, so outside code must supply a channel and its information sources.
        /// </summary>
        private D_WaveDetailsSetting()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="myCh">チャンネル番号</param>
        /// <param name="mode">トレースモード</param>
        /// <param name="rtmInfo">リアルタイムトレース情報</param>
        /// <param name="connectInfo">通信設定情報</param>
        /// <param name="settingInfo">設定治具情報</param>
        public D_WaveDetailsSetting(int myCh, VGX_LOADER.RealTimeTraceForm.TRACE_MODE mode, RtmWaveInfo rtmInfo, ConnectInfo connectInfo, SettingInfo settingInfo)
        {
            // This only builds the controls. Nothing is filled until InitData runs.
            InitializeComponent();

            this.waveInf = rtmInfo.getDigitalWaveInf(myCh);
            this.setInfo = settingInfo;
            this.cnctInfo = connectInfo;

            this.traceMode = mode;
        }

        /// <summary>
        /// コントロールの初期化
        /// </summary>
        /// <returns>成否</returns>
        public int InitData()
        {
            this.kisyuCode = this.waveInf.byKisyuCode;
            this.generationCode = this.waveInf.byGenerationCode;
            // Connection info for the device stored in the channel record. Its nID picks which
            // list entry to preselect.
            CONNECTINF cnInf = cnctInfo.getConnectInfo(this.waveInf.nInvNo);

            int invNumber = 0;

            string[] inverterList;
            try
            {
                // Any exception from reading the list, or from the Substring below, ends InitData
                // with -1 before anything else is set up.
                inverterList = VGX_LOADER.API.GetConnectionInverterList();
                this.comboBox_InvName.Items.AddRange(inverterList);

                for (int i = 0; i < inverterList.Length; i++)
                {
                    string invNumberStr;
                    // Characters 6 to 8 of each entry are compared with the stored ID
                    // right-aligned to three columns. For example, ID 5 becomes "  5".
                    invNumberStr = inverterList[i].Substring(6, 3);
                    if (String.Format("{0, 3}", cnInf.nID) == invNumberStr)
                    {
                        // There is no break, so the last matching entry wins. With no match the
                        // first entry (index 0) is selected.
                        invNumber = i;
                    }
                }
            }
            catch
            {
                return -1;
            }

            // The index was -1 after AddRange, so this assignment runs the device-change handler.
            // That handler updates the codes and digiInfo, refills the blocks and selects byBlock.
            this.comboBox_InvName.SelectedIndex = invNumber;

            // When the group is disabled, the radio buttons below still show the stored trigger
            // but cannot be changed.
            if (this.traceMode == VGX_LOADER.RealTimeTraceForm.TRACE_MODE.TBM)
            {
                this.groupBox107.Enabled = false;
            }
            else
            {
                this.groupBox107.Enabled = true;
            }

            // Any stored value other than 1 to 4 shows as "no trigger".
            if (waveInf.byTrgEdge == EDGE_L_LEVEL)
            {
                this.radioButton_TrgLow.Checked = true;
            }
            else if (waveInf.byTrgEdge == EDGE_H_LEVEL)
            {
                this.radioButton_TrgHigh.Checked = true;
            }
            else if (waveInf.byTrgEdge == EDGE_UP)
            {
                this.radioButton_TrgUp.Checked = true;
            }
            else if (waveInf.byTrgEdge == EDGE_DOWN)
            {
                this.radioButton_TrgDown.Checked = true;
            }
            else
            {
                this.radioButton_TrgNoUse.Checked = true;
            }

            // Uses the current codes. The device-change handler run above may already have
            // replaced these with the selected device's codes.
            this.digiInfo = this.setInfo.getDigitalSourceInfo(this.kisyuCode, this.generationCode);

            if (this.digiInfo == null)
            {
                // When no catalogue exists for the codes, the catalogue for codes 1 and 3 is used
                // instead.
                this.digiInfo = this.setInfo.getDigitalSourceInfo(1, 3);
            }
            this.comboBox_Block.Items.Clear();
            for (int i = 0; i < this.digiInfo.nNumofBlock; i++)
            {
                this.comboBox_Block.Items.Add(this.digiInfo.astDigitalBlock[i].szBlockName);		// ブロック名(16文字以上あり)
            }
            // Widened so that long block names show in full in the drop-down.
            this.comboBox_Block.DropDownWidth = 300;

            if (this.digiInfo.nNumofBlock > 0)
            {
                this.comboBox_Item.Items.Clear();
                // Fills the items from the first block as a default, before the stored block is
                // selected below.
                for (int i = 0; i < this.digiInfo.astDigitalBlock[0].nNumofItem; i++)
                {
                    this.comboBox_Item.Items.Add(this.digiInfo.astDigitalBlock[0].astDigitaItem[i].szName);		// アイテム名
                }
            }
            this.comboBox_Item.DropDownWidth = 300;

            if (this.comboBox_Block.Items.Count > 0)
            {
                // Setting the block runs the block handler, which refills the items from that
                // block and selects item 0. byBlock must be below the block count, or this
                // assignment throws.
                this.comboBox_Block.SelectedIndex = this.waveInf.byBlock;
            }

            if (this.comboBox_Item.Items.Count > 0)
            {
                // Replaces the item 0 chosen by the block handler with the stored item. byItem
                // must be within that block's item count.
                this.comboBox_Item.SelectedIndex = this.waveInf.byItem;
            }

            // 0 means success; -1 is returned only when the device list could not be read or
            // parsed.
            return 0;
        }

        /// <summary>
        /// Ch表示確認用関数
        /// </summary>
        /// <returns></returns>
        public bool isVisible()
        {
            // Only a flag value of exactly 1 counts as visible.
            if (this.waveInf.bDispFlg == 1)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 設定保存メソッド
        /// </summary>
        public void SetEditData()
        {
            string splitWord = "[";
            string packWord = "]";
            char[] spltSeparator = { splitWord[0], packWord[0] };
            // For an entry such as "NAME.03[12]", the split gives "NAME.03", "12" and "", so
            // invData[1] is the text inside the brackets.
            string[] invData = comboBox_InvName.Text.Split(spltSeparator);

            if (invData[1] == "SIM")
            {
                // A simulator entry is stored under number 256.
                invData[1] = "256";
            }

            // The bracket text must be numeric and fit in a short, or Parse throws; nothing here
            // catches it.
            this.waveInf.nInvNo = short.Parse(invData[1]);
            this.waveInf.byKisyuCode = this.kisyuCode;                          // 機種
            this.waveInf.byGenerationCode = this.generationCode;                // 世代

            // GetInvNumber returns -1 when the text has no '.' or '['. In that case -1 is stored.
            this.waveInf.nConnectNo = (short)this.GetInvNumber(this.comboBox_InvName.Text);

            if (comboBox_Block.SelectedIndex != -1)
            {
                this.waveInf.byBlock = (byte)this.comboBox_Block.SelectedIndex;   // ブロック名
            }
            else
            {
                // With nothing selected, block 0 is stored, so the lookup below still has an index
                // to use.
                this.waveInf.byBlock = 0x00;
            }

            if (comboBox_Item.SelectedIndex != -1)
            {
                this.waveInf.byItem = (byte)this.comboBox_Item.SelectedIndex;    //アイテム名

            }
            else
            {
                this.waveInf.byItem = 0x00;
            }

            // The radio buttons are checked in this order, and the first checked one decides the
            // stored trigger.
            if (this.radioButton_TrgLow.Checked)
            {
                this.waveInf.byTrgEdge = EDGE_L_LEVEL;                            // エッジトリガー(Lレベル)
            }
            else if (this.radioButton_TrgHigh.Checked)
            {
                this.waveInf.byTrgEdge = EDGE_H_LEVEL;                            // エッジトリガー(Hレベル)
            }
            else if (this.radioButton_TrgUp.Checked)
            {
                this.waveInf.byTrgEdge = EDGE_UP;                                // エッジトリガー(立上り)
            }
            else if (this.radioButton_TrgDown.Checked)
            {
                this.waveInf.byTrgEdge = EDGE_DOWN;                              // エッジトリガー(立下り)
            }
            else
            {
                this.waveInf.byTrgEdge = EDGE_NO_USE;                            // エッジトリガー(トリガ無し)
            }

            // The trigger flag is derived from the edge: 0 for "no trigger" and 1 for any other
            // edge or level.
            if (this.waveInf.byTrgEdge == EDGE_NO_USE)
            {
                this.waveInf.bTrgFlg = 0x00;                     // トリガ設定フラグ
            }
            else
            {
                this.waveInf.bTrgFlg = 0x01;
            }

            // When no catalogue is loaded, the fields written above are kept, but the file number,
            // bit position and name keep their earlier values.
            if (this.digiInfo == null)
            {
                return;
            }

            // Copies the chosen item's file number, bit position and name into the channel record,
            // so the record describes the signal without the catalogue.
            this.waveInf.byFileNo = this.digiInfo.astDigitalBlock[this.waveInf.byBlock].astDigitaItem[this.waveInf.byItem].byFileNo;
            this.waveInf.byBitPosi = this.digiInfo.astDigitalBlock[this.waveInf.byBlock].astDigitaItem[this.waveInf.byItem].byBitPosi;
            this.waveInf.szWaveName = this.digiInfo.astDigitalBlock[this.waveInf.byBlock].astDigitaItem[this.waveInf.byItem].szName;
        }

        /// <summary>
        /// 図形表示タブでチャンネルを設定する、combobox「ブロック名」を変更したときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Block_SelectedIndexChanged(object sender, EventArgs e)
        {
            int selectedIndex = this.comboBox_Block.SelectedIndex;

            // The index is -1 when the block list has been cleared or has nothing selected. There
            // is then nothing to load.
            if (selectedIndex < 0)
            {
                return;
            }

            this.comboBox_Item.Items.Clear();
            for (int i = 0; i < this.digiInfo.astDigitalBlock[selectedIndex].nNumofItem; i++)
            {
                this.comboBox_Item.Items.Add(this.digiInfo.astDigitalBlock[selectedIndex].astDigitaItem[i].szName);		// アイテム名
            }

            if (this.comboBox_Item.Items.Count != 0)
            {
                // Selecting the first item keeps the item list from showing a stale selection.
                // InitData overrides this with the stored item afterwards.
                this.comboBox_Item.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// チャンネル名を返す
        /// </summary>
        /// <param name="ch">チャンネル番号</param>
        /// <returns>チャンネル名</returns>
        public static string GetChStr(int ch)
        {
            // For example, channel 3 gives "D-Ch3".
            return "D-Ch" + ch.ToString();
        }

        /// <summary>
        /// 高レベルトリガーを示す文字列を返す
        /// </summary>
        /// <returns></returns>
        public static string GetTriggerHighStr()
        {
            return VGX_LOADER.Properties.Resources.Str_H_Level;
        }

        /// <summary>
        /// 低レベルトリガーを示す文字列を返す
        /// </summary>
        /// <returns></returns>
        public static string GetTriggerLowStr()
        {
            return VGX_LOADER.Properties.Resources.Str_L_Level;
        }

        /// <summary>
        /// 立上り
        /// </summary>
        /// <returns></returns>
        public static string GetTriggerHighEdgeStr()
        {
            return VGX_LOADER.Properties.Resources.Str_Trigger_Up;
        }

        /// <summary>
        /// 立下り
        /// </summary>
        /// <returns></returns>
        public static string GetTriggerLowEdgeStr()
        {
            return VGX_LOADER.Properties.Resources.Str_Trigger_Down;
        }

        /// <summary>
        /// 未使用を示す文字列を返す
        /// </summary>
        /// <returns></returns>
        public static string GetTriggerNoUseStr()
        {
            return VGX_LOADER.Properties.Resources.Str_Nouse;
        }

        /// <summary>
        /// 出力ダイアログのチャンネル情報フォームにこの構成要素の設定情報を出力する
        /// </summary>
        /// <param name="name">名前</param>
        /// <param name="view">表示</param>
        /// <param name="trigger">トリガ</param>
        /// <param name="inv">インバータ番号</param>
        public void GetCHSetting(out string name, out string view, out string trigger, out string inv)
        {
            name = "";
            // The name stays empty when no item is selected.
            if (this.comboBox_Item.SelectedIndex != -1)
            {
                name = this.comboBox_Item.SelectedItem.ToString();
            }

            if (this.waveInf.bDispFlg == 1)
            {
                view = VGX_LOADER.Properties.Resources.Str_Show;//表示
            }
            else
            {
                view = VGX_LOADER.Properties.Resources.Str_Nothing;//なし
            }

            // The trigger is read from the radio buttons rather than from the channel record, so
            // edits not yet saved are included.
            if (this.radioButton_TrgLow.Checked)
            {
                trigger = D_WaveDetailsSetting.GetTriggerLowStr();
            }
            else if (this.radioButton_TrgHigh.Checked)
            {
                trigger = D_WaveDetailsSetting.GetTriggerHighStr();
            }
            else if (this.radioButton_TrgUp.Checked)
            {
                trigger = D_WaveDetailsSetting.GetTriggerHighEdgeStr();
            }
            else if (this.radioButton_TrgDown.Checked)
            {
                trigger = D_WaveDetailsSetting.GetTriggerLowEdgeStr();
            }
            else
            {
                trigger = D_WaveDetailsSetting.GetTriggerNoUseStr();
            }


            // Takes the two characters at positions 3 and 4 of the selected entry. A device must
            // be selected, and the entry must be at least 5 characters long.
            inv = this.comboBox_InvName.SelectedItem.ToString().Substring(3, 2);
        }

        /// <summary>
        /// トリガ設定の有効化
        /// </summary>
        /// <param name="enable">成否</param>
        public void EnableTrgSetting(bool enable)
        {
            // Only false does anything: it forces "no trigger". True leaves the current choice and
            // the group's Enabled state unchanged.
            if (!enable)
            {
                this.radioButton_TrgNoUse.Checked = true;
            }
        }

        /// <summary>
        /// 機器を変更したときのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_InvName_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            // -1 means the text has no '.' or '[', so the catalogue and blocks are left as they
            // are.
            int invNumber = this.GetInvNumber(this.comboBox_InvName.Text);
            if (-1 == invNumber)
            {
                Cursor.Current = Cursors.Default;
                return;
            }

            CONNECTINF cnInf = null;
            try
            {
                string splitWord = "[";
                string packWord = "]";
                char[] spltSeparator = { splitWord[0], packWord[0] };
                // As in SetEditData, the number comes from inside the brackets, and "SIM" maps to
                // 256.
                string[] invData = this.comboBox_InvName.Text.Split(spltSeparator);
                if (invData[1] == "SIM")
                {
                    invData[1] = "256";
                }
                cnInf = this.cnctInfo.getConnectInfo(int.Parse(invData[1]));
            }
            catch
            {
                // The message shows the number found between '.' and '[', not the bracket number.
                string msg = string.Format(VGX_LOADER.Properties.Resources.WarnMsg_InvAccessFailure, invNumber);
                VGX_LOADER.Common.dispError(msg);

                return;
            }
            // These codes are stored so that SetEditData writes the newly selected device's codes.
            this.kisyuCode = cnInf.byKisyuCode;
            this.generationCode = cnInf.byGenerationCode;

            this.digiInfo = this.setInfo.getDigitalSourceInfo(cnInf.byKisyuCode, cnInf.byGenerationCode);

            // The block list is cleared even when no catalogue exists for the new device.
            this.comboBox_Block.Items.Clear();
            this.comboBox_Item.Items.Clear();

            if (this.digiInfo != null)
            {
                for (int i = 0; i < this.digiInfo.nNumofBlock; i++)
                {
                    this.comboBox_Block.Items.Add(this.digiInfo.astDigitalBlock[i].szBlockName);		// ブロック名(16文字以上あり)
                }

                if (this.comboBox_Block.Items.Count > 0)
                {
                    // Keeps the channel's stored block index across device changes when the new
                    // catalogue has that block, otherwise selects the first block. Setting it
                    // runs the block handler, which refills the items.
                    this.comboBox_Block.SelectedIndex = this.waveInf.byBlock < this.comboBox_Block.Items.Count ? this.waveInf.byBlock : 0;
                }
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// コンボボックスからインバータ番号を取得する
        /// </summary>
        /// <param name="data">インバータ名</param>
        /// <returns>インバータ番号</returns>
        private int GetInvNumber(string data)
        {
            int iNum = 0;
            string splitWord = ".";
            string packWord = "[";
            char[] spltSeparator = { splitWord[0], packWord[0] };
            // For "NAME.03[12]", the split gives "NAME", "03" and "12]", so the result is 3. A
            // second part that is not numeric makes Parse throw.
            string[] invName = data.Split(spltSeparator);

            if (invName.Length < 2)
            {
                return -1;
            }
            // invName[0] : 機器名、invName[1] : 機器番号
            iNum = int.Parse(invName[1]);
            return iNum;
        }

        /// <summary>
        /// コンボボックス(インバータ列)のインデックスを返す
        /// </summary>
        /// <param name="index"></param>
        public void SetInvIndex(int index)
        {
            // Setting a different index runs the device-change handler, which reloads the
            // catalogue and the block list.
            this.comboBox_InvName.SelectedIndex = index;
        }
    }
}
