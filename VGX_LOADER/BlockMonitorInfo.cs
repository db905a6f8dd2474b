/*
 * ブロック線図監視の設定（BlockMonitorInfo.ini）と、機種ごとの監視項目定義。
 * 機種ごとの定義ファイルは [SupportedKisyu] の KisyuN=機種,世代,カルチャ,ファイル名 で指定する
 * （カルチャが空の定義はどのカルチャでも使う）。
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using BlockDiagramDef;

namespace VGX_LOADER
{
    /// <summary>
    /// ブロック線図監視情報
    /// </summary>
    public class BlockMonitorInfo
    {
        /// <summary>
        /// The parameterless constructor looks up this name in the data folder.
        /// </summary>
        public const string FILENAME = "BlockMonitorInfo.ini";
        /// <summary>
        /// These bounds only feed IsEnableNumOfTab. NumOfTab is kept as read, so a value such as 0
        /// or 9 is stored and only reported there as out of range.
        /// </summary>
        private const int MIN_NUM_OF_TAB = 1;
        private const int MAX_NUM_OF_TAB = 8;

        private class IniSection
        {
            public const string BLOCKDIAGRAM = "BlockDiagram";
            public const string SUPPORTEDKISYU = "SupportedKisyu";
        }
        private class IniEntry
        {
            public const string NUMOFTAB = "NumOfTab";
            public const string DISPINTERVAL = "DispInterval";
            public const string DUPLICATELAYOUT = "DuplicateLayout";
            public const string DEFAULTBLOCK1XMLFILE = "DefaultBlock1XmlFile";
            public const string DEFAULTBLOCK1BITMAPFILE = "DefaultBlock1BitmapFile";
            public const string TITLEBACKCOLOR_ON = "TitleBackColor_On";
            public const string TITLEBACKCOLOR_OFF = "TitleBackColor_Off";
            public const string TITLETEXTCOLOR_ON = "TitleTextColor_On";
            public const string TITLETEXTCOLOR_OFF = "TitleTextColor_Off";
            public const string COUNT = "Count";
            /// <summary>
            /// Formatted with a 1-based index, giving Kisyu1, Kisyu2 and so on up to the Count
            /// value.
            /// </summary>
            public const string KISYU = "Kisyu{0}";
        }

        /// <summary>
        /// These initial values act as defaults: each is passed to GetIniInt, so a missing entry
        /// keeps it.
        /// </summary>
        private int m_nNumOfTab = 4;
        private int m_nDispInterval = 100;
        private bool m_bDuplicateLayout = false;
        private string m_strDefaultBlock1XmlFile = string.Empty;
        private string m_strDefaultBlock1BitmapFile = string.Empty;
        private BlockDiagramDigitalColor m_oTitleBackColor = new BlockDiagramDigitalColor();
        private BlockDiagramDigitalColor m_oTitleTextColor = new BlockDiagramDigitalColor();
        private BlockMonitorBlockMonitor m_oBlockMonitor = new BlockMonitorBlockMonitor();
        private BlockMonitorConditionMonitor m_oConditionMonitor = new BlockMonitorConditionMonitor();
        /// <summary>
        /// Keys are compared through BlockMonitorKisyuIniKey.Comparer, so a freshly built lookup
        /// key finds an entry whenever that comparer deems the two keys equal.
        /// </summary>
        private Dictionary<BlockMonitorKisyuIniKey, BlockMonitorKisyuIni> m_oKisyuIniMap
            = new Dictionary<BlockMonitorKisyuIniKey, BlockMonitorKisyuIni>(new BlockMonitorKisyuIniKey.Comparer());
        /// <summary>
        /// Starts as an empty definition and is replaced only by a successful selectKisyu, so
        /// SelectedIni is never null.
        /// </summary>
        private BlockMonitorKisyuIni m_oSelectedIni = new BlockMonitorKisyuIni();
        /// <summary>
        /// Stays 0 until selectKisyu finds a definition.
        /// </summary>
        private byte m_bySelectedKisyu;
        private byte m_bySelectedGeneration;

        /// <summary>
        /// コンストラクタ：データフォルダのBlockMonitorInfo.iniを読み込み、最初の対応機種を選択する
        /// </summary>
        public BlockMonitorInfo()
            : this(BlockDiagramPath.combine(FILENAME))
        {
        }

        public BlockMonitorInfo(string strFilePath)
        {
            // Every read below goes through this one wrapper; the block and condition monitor
            // settings read their own entries from it first.
            BlockDiagramInifile oIni = new BlockDiagramInifile(strFilePath);
            m_oBlockMonitor.readFromFile(oIni);
            m_oConditionMonitor.readFromFile(oIni);

            m_nNumOfTab = oIni.GetIniInt(IniSection.BLOCKDIAGRAM, IniEntry.NUMOFTAB, m_nNumOfTab);
            m_nDispInterval = oIni.GetIniInt(IniSection.BLOCKDIAGRAM, IniEntry.DISPINTERVAL, m_nDispInterval);
            // Any non-zero integer turns duplicate layout on; a missing entry or 0 leaves it off.
            m_bDuplicateLayout = oIni.GetIniInt(IniSection.BLOCKDIAGRAM, IniEntry.DUPLICATELAYOUT, 0) != 0;
            m_strDefaultBlock1XmlFile = oIni.GetIniString(IniSection.BLOCKDIAGRAM, IniEntry.DEFAULTBLOCK1XMLFILE);
            m_strDefaultBlock1BitmapFile = oIni.GetIniString(IniSection.BLOCKDIAGRAM, IniEntry.DEFAULTBLOCK1BITMAPFILE);
            // Each on and off colour has its own fallback, used when the entry is missing or
            // empty.
            m_oTitleBackColor[true] = oIni.GetIniColor(IniSection.BLOCKDIAGRAM, IniEntry.TITLEBACKCOLOR_ON, Color.Blue);
            m_oTitleBackColor[false] = oIni.GetIniColor(IniSection.BLOCKDIAGRAM, IniEntry.TITLEBACKCOLOR_OFF, SystemColors.Control);
            m_oTitleTextColor[true] = oIni.GetIniColor(IniSection.BLOCKDIAGRAM, IniEntry.TITLETEXTCOLOR_ON, Color.White);
            m_oTitleTextColor[false] = oIni.GetIniColor(IniSection.BLOCKDIAGRAM, IniEntry.TITLETEXTCOLOR_OFF, SystemColors.ControlText);

            // 対応機種と項目定義
            BlockMonitorKisyuIniKey oFirstKey = null;
            // A Count of 0 or a missing section leaves the map empty, and no model is selected.
            int nCount = oIni.GetIniInt(IniSection.SUPPORTEDKISYU, IniEntry.COUNT, 0);
            for (int i = 1; i <= nCount; i++)
            {
                // A missing KisyuN becomes an empty string, which splits into one field and is
                // skipped below. Fields past the fourth are ignored.
                string[] astrValues = oIni.GetIniString(IniSection.SUPPORTEDKISYU, string.Format(IniEntry.KISYU, i)).Split(',');
                byte byKisyu, byGeneration;
                // Kisyu and generation must parse as bytes after trimming, so 256 or -1 skips the
                // entry. For example, 3,1,,m3.ini gives kisyu 3, generation 1 and an empty
                // culture.
                if (astrValues.Length < 4 || !byte.TryParse(astrValues[0].Trim(), out byKisyu) || !byte.TryParse(astrValues[1].Trim(), out byGeneration))
                {
                    continue;
                }
                BlockMonitorKisyuIniKey oKey = new BlockMonitorKisyuIniKey(byKisyu, byGeneration, astrValues[2].Trim());
                // The definition file is read right away, with a relative name resolved in the
                // data folder. A later entry with an equal key replaces the earlier one.
                m_oKisyuIniMap[oKey] = new BlockMonitorKisyuIni(new BlockDiagramInifile(BlockDiagramPath.toFullPath(astrValues[3].Trim())));
                // The first valid entry is remembered whatever its culture.
                if (oFirstKey == null) oFirstKey = oKey;
            }
            if (oFirstKey != null)
            {
                // If that entry's culture is neither the current UI culture nor empty, and no
                // empty-culture entry exists for the same model, the lookup fails and nothing is
                // selected.
                selectKisyu(oFirstKey.Kisyu, oFirstKey.Generation);
            }
        }

        /// <summary>選択中の機種の項目定義</summary>
        public BlockMonitorKisyuIni SelectedIni { get { return m_oSelectedIni; } }
        /// <summary>選択中の機種</summary>
        public byte SelectedKisyu { get { return m_bySelectedKisyu; } }
        /// <summary>選択中の世代</summary>
        public byte SelectedGeneration { get { return m_bySelectedGeneration; } }
        /// <summary>タブ数</summary>
        public int NumOfTab { get { return m_nNumOfTab; } }
        /// <summary>タブ数が有効範囲（1～8）か</summary>
        public bool IsEnableNumOfTab { get { return MIN_NUM_OF_TAB <= m_nNumOfTab && m_nNumOfTab <= MAX_NUM_OF_TAB; } }
        /// <summary>表示更新間隔[ms]</summary>
        public int DispInterval { get { return m_nDispInterval; } }
        /// <summary>同じ項目・論理を複数配置できるか</summary>
        public bool IsDuplicateLayout { get { return m_bDuplicateLayout; } }
        /// <summary>デフォルトのブロック設定ファイル</summary>
        public string DefaultBlock1XmlFilePath { get { return BlockDiagramPath.toFullPath(m_strDefaultBlock1XmlFile); } }
        /// <summary>デフォルトの背景画像</summary>
        public string DefaultBlock1BitmapFilePath { get { return BlockDiagramPath.toFullPath(m_strDefaultBlock1BitmapFile); } }
        /// <summary>タイトル背景色（点滅）</summary>
        public BlockDiagramDigitalColor TitleBackColor { get { return m_oTitleBackColor; } }
        /// <summary>タイトル文字色（点滅）</summary>
        public BlockDiagramDigitalColor TitleTextColor { get { return m_oTitleTextColor; } }
        /// <summary>ブロックモニタ</summary>
        public BlockMonitorBlockMonitor BlockMonitor { get { return m_oBlockMonitor; } }
        /// <summary>条件式モニタ</summary>
        public BlockMonitorConditionMonitor ConditionMonitor { get { return m_oConditionMonitor; } }

        /// <summary>対応機種か</summary>
        public bool isSupportedKisyu(byte byKisyu, byte byGeneration)
        {
            // Uses the same culture fallback as selectKisyu.
            return findKisyuIni(byKisyu, byGeneration) != null;
        }

        /// <summary>機種を選択（対応していない機種は選択しない）</summary>
        public void selectKisyu(byte byKisyu, byte byGeneration)
        {
            BlockMonitorKisyuIni oIni = findKisyuIni(byKisyu, byGeneration);
            if (oIni != null)
            {
                // Definition, model and generation change together; an unsupported pair leaves the
                // previous selection intact.
                m_oSelectedIni = oIni;
                m_bySelectedKisyu = byKisyu;
                m_bySelectedGeneration = byGeneration;
            }
        }

        /// <summary>現在のカルチャの定義、無ければカルチャ指定なしの定義</summary>
        private BlockMonitorKisyuIni findKisyuIni(byte byKisyu, byte byGeneration)
        {
            BlockMonitorKisyuIni oIni;
            // The current UI culture name is tried before the empty culture, so a culture-specific
            // definition wins over the generic one for the same model.
            if (m_oKisyuIniMap.TryGetValue(new BlockMonitorKisyuIniKey(byKisyu, byGeneration, CultureInfo.CurrentUICulture.Name), out oIni)
                || m_oKisyuIniMap.TryGetValue(new BlockMonitorKisyuIniKey(byKisyu, byGeneration, string.Empty), out oIni))
            {
                return oIni;
            }
            return null;
        }
    }

    /// <summary>
    /// 機種ごとの監視項目定義（グループの並び）
    /// </summary>
    public class BlockMonitorKisyuIni : SafetyList<BlockMonitorGroup>
    {
        private const string SECTION_MODEL = "Model";
        private const string SECTION_GROUP = "Group{0}";

        /// <summary>
        /// Defaults are the SINGLE command, no function-count limit, and tab names Block1, Block2
        /// and so on.
        /// </summary>
        private LoderCmd m_eLoderCmd = LoderCmd.SINGLE;
        private int m_nFuncCountLimit = int.MaxValue;
        private string m_strTabNameFormat = "Block{0}";

        public BlockMonitorKisyuIni()
        {
        }

        /// <summary>定義ファイルから読込</summary>
        public BlockMonitorKisyuIni(BlockDiagramInifile oIni)
        {
            // If the text is missing or is not a member name, Enum.TryParse overwrites the field
            // with default(LoderCmd), whose value is 0, whatever SINGLE's value is.
            Enum.TryParse(oIni.GetIniString(SECTION_MODEL, "LoderCmd"), out m_eLoderCmd);
            m_nFuncCountLimit = oIni.GetIniInt(SECTION_MODEL, "FuncCountLimit", m_nFuncCountLimit);
            string strTabName = oIni.GetIniString(SECTION_MODEL, "TabName");
            // An empty TabName keeps Block{0}. A format without {0} gives every tab the same name.
            if (!string.IsNullOrEmpty(strTabName)) m_strTabNameFormat = strTabName;

            int nGroupCount = oIni.GetIniInt(SECTION_MODEL, "GroupCount", 0);
            for (int i = 0; i < nGroupCount; i++)
            {
                // Sections are named Group1 to GroupN, while the stored index is 0-based.
                Add(new BlockMonitorGroup(oIni, string.Format(SECTION_GROUP, i + 1), i));
            }
        }

        /// <summary>グループ・項目の取得（範囲外はnull）</summary>
        public BlockMonitorItem this[int nGroupIndex, int nItemIndex]
        {
            get
            {
                BlockMonitorGroup oGroup = this[nGroupIndex];
                // A null group gives null; an out-of-range item index is left to the group's own
                // indexer.
                return oGroup == null ? null : oGroup[nItemIndex];
            }
        }

        /// <summary>機能コードの読出しコマンド</summary>
        public LoderCmd LoderCmd { get { return m_eLoderCmd; } }
        /// <summary>1タブで監視できる機能コード数</summary>
        public int FuncCountLimit { get { return m_nFuncCountLimit; } }

        /// <summary>タブ名が未設定の時のタブ名</summary>
        public string getDefaultTabName(int nTabIndex)
        {
            // The tab index is 0-based and shifted by one, so tab 0 with the default format is
            // Block1.
            return string.Format(m_strTabNameFormat, nTabIndex + 1);
        }
    }

    /// <summary>
    /// 監視項目のグループ
    /// </summary>
    public class BlockMonitorGroup : SafetyList<BlockMonitorItem>
    {
        private int m_nGroupIndex;
        private SignalKind m_eGroupKind = SignalKind.Undefine;
        private string m_strGroupName;

        /// <summary>定義ファイルの1グループ（Name, Kind, ItemCount, ItemN）を読込</summary>
        public BlockMonitorGroup(BlockDiagramInifile oIni, string strSection, int nGroupIndex)
        {
            m_nGroupIndex = nGroupIndex;
            m_strGroupName = oIni.GetIniString(strSection, "Name");
            // A missing or unknown Kind makes TryParse store default(SignalKind), whose value is
            // 0, in place of the Undefine initial value.
            Enum.TryParse(oIni.GetIniString(strSection, "Kind"), out m_eGroupKind);
            int nItemCount = oIni.GetIniInt(strSection, "ItemCount", 0);
            for (int i = 0; i < nItemCount; i++)
            {
                // A missing ItemN reads as an empty definition, which yields an item with no
                // function code; that item counts as not selected.
                Add(new BlockMonitorItem(this, i, oIni.GetIniString(strSection, "Item" + (i + 1))));
            }
        }

        public int GroupIndex { get { return m_nGroupIndex; } }
        public SignalKind GroupKind { get { return m_eGroupKind; } }
        public string GroupName { get { return m_strGroupName; } }
    }

    /// <summary>
    /// 監視項目。定義は「名称,機能コード,ビット,デジタル種別,最小値,最大値,データフォーマット,単位,R|RW[,同時に読む機能コード/...]」
    /// （機能コードが空の項目は「選択しない」）
    /// </summary>
    public class BlockMonitorItem
    {
        private BlockMonitorGroup m_oGroupRef;
        private int m_nItemIndex;
        private string[] m_astrFields;

        /// <summary>
        /// Example: "Out,X,3,,0,10,2,V,RW" gives Bit 3, DigitalKind Default, MinValue 0, MaxValue
        /// 10, Format 2, Unit V and IsWritable true.
        /// </summary>
        public BlockMonitorItem(BlockMonitorGroup oGroup, int nItemIndex, string strDefinition)
        {
            m_oGroupRef = oGroup;
            m_nItemIndex = nItemIndex;
            // Each field is trimmed, so spaces around the commas are ignored.
            m_astrFields = strDefinition.Split(',');
            for (int i = 0; i < m_astrFields.Length; i++) m_astrFields[i] = m_astrFields[i].Trim();
        }

        private string getField(int nIndex)
        {
            // Fields beyond the end of the definition read as empty, so short definitions are
            // allowed; a one-field line has an empty FuncNo.
            return nIndex < m_astrFields.Length ? m_astrFields[nIndex] : string.Empty;
        }
        private decimal toDecimal(int nIndex)
        {
            decimal decValue;
            // Parsed with the invariant culture, so 1.5 reads the same under any UI culture; empty
            // or invalid text gives 0.
            return decimal.TryParse(getField(nIndex), NumberStyles.Number, CultureInfo.InvariantCulture, out decValue) ? decValue : 0m;
        }

        public BlockMonitorGroup Group { get { return m_oGroupRef; } }
        public int ItemIndex { get { return m_nItemIndex; } }
        public string Name { get { return getField(0); } }
        public string FuncNo { get { return getField(1); } }
        /// <summary>ビット位置（-1:ビット指定なし）</summary>
        public int Bit { get { return ConversionFunc.toInt(getField(2), -1); } }
        public DigitalKind DigitalKind
        {
            // Empty or unknown names fall back to DigitalKind.Default.
            get { DigitalKind eKind; return Enum.TryParse(getField(3), out eKind) ? eKind : DigitalKind.Default; }
        }
        public decimal MinValue { get { return toDecimal(4); } }
        public decimal MaxValue { get { return toDecimal(5); } }
        /// <summary>
        /// In the default unchecked context the cast wraps, so -1 becomes 65535.
        /// </summary>
        public ushort Format { get { return (ushort)ConversionFunc.toInt(getField(6), 0); } }
        public string Unit { get { return getField(7); } }
        /// <summary>書込み可能な項目か</summary>
        public bool IsWritable { get { return string.Equals(getField(8), "RW", StringComparison.OrdinalIgnoreCase); } }
        /// <summary>「選択しない」項目か</summary>
        public bool IsNotSelection { get { return string.IsNullOrEmpty(FuncNo); } }
        /// <summary>この項目と一緒に読み出す機能コード</summary>
        public string[] SpecialFuncNo
        {
            // The tenth field is split on '/' because commas already separate fields. "A/B" gives
            // two codes, and an empty field gives an empty array.
            get { return string.IsNullOrEmpty(getField(9)) ? new string[0] : getField(9).Split('/'); }
        }
    }
}
