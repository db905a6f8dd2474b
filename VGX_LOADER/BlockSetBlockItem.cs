/*
 * ブロック（背景画像上に配置する監視項目）の設定。配置座標としきい値を持つ。
 */
using System.Drawing;
using System.Xml;
using BlockDiagramDef;
using BlockDiagramFunc;
using VGX_LOADER.Properties;

namespace VGX_LOADER
{
    /// <summary>
    /// ブロック設定項目
    /// </summary>
    public class BlockSetBlockItem : BlockSetItem, IBlockDiagramMonitorControl
    {
        /// <summary>
        /// Element names for one block in the settings XML: the block node holds Location and
        /// Threshold children after the base item's own content.
        /// </summary>
        public const string XML_TAG_BLOCK = "Block";
        public const string XML_TAG_LOCATION = "Location";
        public const string XML_TAG_THRESHOLD = "Threshold";

        /// <summary>
        /// Stays Point.Empty until it is set or read from XML.
        /// </summary>
        private Point m_ptLocation = Point.Empty;
        private string m_strThreshold = string.Empty;
        /// <summary>表示中の監視コントロール（監視画面がcreateControlで作成する）</summary>
        private BlockDiagramMonitorControl m_oControl = null;

        public BlockSetBlockItem(BlockMonitorInfo oMonitorInfo) : base(oMonitorInfo)
        {}

        public override string XmlNodeTag { get { return XML_TAG_BLOCK; } }

        /// <summary>配置座標</summary>
        public Point Location
        {
            get { return m_ptLocation; }
            set { m_ptLocation = value; }
        }

        /// <summary>配置座標（一覧表示用、未配置は空）</summary>
        public string LocationDisplay
        {
            // Blank unless the item is both registered and laid out, even though Location still
            // holds a point.
            get { return IsRegisted && IsLayouted ? ConversionFunc.toString(m_ptLocation) : string.Empty; }
        }

        /// <summary>しきい値（空は指定なし）</summary>
        public string Threshold
        {
            get { return m_strThreshold; }
            // Null is stored as an empty string.
            set { m_strThreshold = value == null ? string.Empty : value; }
        }

        /// <summary>単位</summary>
        public string Unit
        {
            // With no selected item the unit is empty.
            get { return SelectedItem == null ? string.Empty : SelectedItem.Unit; }
        }

        /// <summary>読込専用／読み書きの表示</summary>
        public string ModeDisplay
        {
            get
            {
                if (SelectedItem == null) return string.Empty;
                return SelectedItem.IsWritable ? Resources.BlockDiagram_Mode_ReadWrite : Resources.BlockDiagram_Mode_ReadOnly;
            }
        }

        /// <summary>しきい値を編集できるか（アナログ項目のみ）</summary>
        public bool IsThresholdEditable
        {
            // True only for a registered item whose SignalKind is Analog; digital items have no
            // threshold.
            get { return IsRegisted && SignalKind == SignalKind.Analog; }
        }

        /// <summary>監視中に値を設定できるか（書込み可能なアナログ項目のみ）</summary>
        public bool IsValueEditable
        {
            // Short-circuit evaluation means SelectedItem is read only for a registered analog
            // item.
            get { return IsThresholdEditable && SelectedItem.IsWritable; }
        }

        /// <summary>
        /// 表示コントロールを作成（未登録はnull）。アナログ項目は値、デジタル項目はON/OFF色で表示する
        /// </summary>
        public BlockDiagramMonitorControl createControl(bool bLayoutMode)
        {
            // Unregistered items give null, which callers must check before adding the control.
            if (!IsRegisted) return null;

            if (SignalKind == SignalKind.Analog)
            {
                // Each call replaces the remembered control, so setMonitorControlValue updates
                // only the most recently created one.
                m_oControl = new BlockDiagramAnalogMonitorControl(this, bLayoutMode);
            }
            else
            {
                m_oControl = new BlockDiagramDigitalMonitorControl(this, bLayoutMode);
            }
            m_oControl.Location = m_ptLocation;
            return m_oControl;
        }

        /// <summary>読み出した値を表示中のコントロールに反映</summary>
        public void setMonitorControlValue(BlockMonitorFunction oMonitorFunction)
        {
            // Values that arrive before any control is created are dropped.
            if (m_oControl != null)
            {
                m_oControl.setValue(oMonitorFunction);
            }
        }

        protected override void readProperty(XmlNode xmlItemNode)
        {
            // Base properties are read first, then this item's Location and Threshold.
            base.readProperty(xmlItemNode);
            // Point.Empty is passed as the fallback for a missing or unreadable Location.
            m_ptLocation = ConversionFunc.toPoint(XmlFunc.readTextNode(xmlItemNode, XML_TAG_LOCATION), Point.Empty);
            m_strThreshold = XmlFunc.readTextNode(xmlItemNode, XML_TAG_THRESHOLD);
        }

        protected override void writeProperty(XmlDocument xmlDocument, XmlNode xmlItemNode)
        {
            base.writeProperty(xmlDocument, xmlItemNode);
            // Written in the same order readProperty reads them: base content, then Location, then
            // Threshold.
            xmlItemNode.AppendChild(XmlFunc.writeTextNode(xmlDocument, XML_TAG_LOCATION, ConversionFunc.toString(m_ptLocation)));
            xmlItemNode.AppendChild(XmlFunc.writeTextNode(xmlDocument, XML_TAG_THRESHOLD, m_strThreshold));
        }
    }

    /** ブロックマルチセットリスト */
    public class BlockSetBlockItemList : BlockSetItemList<BlockSetBlockItem>
    {
        /** Xml Nodeタグ：複数設定項目 */
        public const string XML_TAG_BLOCKS = "Blocks";

        /** コンストラクタ */
        public BlockSetBlockItemList(BlockMonitorInfo oMonitorInfo)
            : base(oMonitorInfo, oMonitorInfo.BlockMonitor.MaxCount)
        {}

        /** Xml Nodeタグ */
        public override string XmlNodeTag { get { return XML_TAG_BLOCKS; } }
        /** リスト要素生成 */
        public override BlockSetBlockItem createItem()
        {
            // Each new item shares the list's MonitorInfo. The list itself was built with
            // BlockMonitor.MaxCount from that same info passed to its base.
            return new BlockSetBlockItem(MonitorInfo);
        }
    }
}
