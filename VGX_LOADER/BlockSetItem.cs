/*
 * Links one block-diagram item to a monitor group and item, kept only as two indexes, plus a
 * number, a digital logic value and a layout flag. The Selected* properties resolve those indexes
 * against the monitor info's selected table on every read. The name, function and display strings
 * come from what they resolve to, or are empty when nothing resolves. selectItem sets the indexes,
 * and readProperty and writeProperty store them with the other settings under fixed XML tags,
 * after the base class's own properties.
 */
using System;
using System.Xml;
using BlockDiagramDef;
using BlockDiagramFunc;

namespace VGX_LOADER {
    public abstract class BlockSetItem : BlockSetBase
    {
        /// <summary>
        /// readProperty and writeProperty both use these tag names, so renaming one makes
        /// readProperty look for a tag that files saved earlier do not contain.
        /// </summary>
        public const string XML_TAG_GROUP_INDEX = "GroupIndex";
        public const string XML_TAG_ITEM_INDEX = "ItemIndex";
        public const string XML_TAG_LAYOUTED = "Layouted";
        public const string XML_TAG_DIGITAL_LOGIC = "DigitalLogic";

        private int m_nNo;
        /// <summary>
        /// -1 in either index means no item is selected, and selectItem(null) resets both to -1.
        /// </summary>
        private int m_nGroupIndex = -1;
        private int m_nItemIndex = -1;
        private DigitalLogic m_eDigitalLogic;
        private bool m_bLayouted = false;

        public BlockSetItem(BlockMonitorInfo oMonitorInfo) : base(oMonitorInfo)
        {}

        /*************************************/
        /* InitIni 선택의 Group/Item 정보 */
        /*************************************/
        public BlockMonitorGroup SelectedGroup {
            get {
                // Returns null when there is no monitor info or no selected table. Otherwise the
                // group is looked up by GroupIndex on every read, so it follows whichever table is
                // selected at that moment.
                return MonitorInfo == null ? null : MonitorInfo.SelectedIni == null ? null : MonitorInfo.SelectedIni[GroupIndex];
            }
        }

        public BlockMonitorItem SelectedItem {
            get {
                return MonitorInfo == null ? null : MonitorInfo.SelectedIni == null ? null : MonitorInfo.SelectedIni[GroupIndex, ItemIndex];
            }
        }

        public bool IsRegisted {
            get {
                // True only when both lookups succeed in the current table, so it can become false
                // after the selected table changes even though the indexes stay the same.
                return SelectedGroup != null && SelectedItem != null;
            }
        }

        public SignalKind SignalKind {
            get {
                return SelectedGroup == null ? SignalKind.Undefine : SelectedGroup.GroupKind;
            }
        }

        /**********************/
        /* 설정값 */
        /**********************/
        public int No {
            get {
                return m_nNo;
            }
            set {
                m_nNo = value;
            }
        }

        public int GroupIndex {
            get {
                return m_nGroupIndex;
            }
        }

        public int ItemIndex {
            get {
                return m_nItemIndex;
            }
        }

        public bool IsLayouted {
            get {
                return m_bLayouted;
            }
            set {
                m_bLayouted = value;
            }
        }

        /**********************/
        /* 설정값(리턴문자열) */
        /**********************/
        public String GroupName {
            get {
                return SelectedGroup == null ? string.Empty : SelectedGroup.GroupName;
            }
        }

        public String ItemName {
            get {
                return SelectedItem == null ? string.Empty : SelectedItem.Name;
            }
        }

        public String FuncNo {
            get {
                return SelectedItem == null ? string.Empty : SelectedItem.FuncNo;
            }
        }

        public String BitDisplay {
            get {
                return DisplayFunc.getBitString(SelectedItem);
            }
        }

        public DigitalLogic DigitalLogic {
            get {
                return m_eDigitalLogic;
            }
            set {
                m_eDigitalLogic = value;
            }
        }

        public String DigitalLogicDisplay {
            get {
                return DisplayFunc.getLogicString(SelectedItem, m_eDigitalLogic);
            }
        }

        /*****************************/
        /* Item 등록/취소 */
        /*****************************/
        public virtual void selectItem(BlockMonitorItem oMonitorItem) {
            // Passing null clears both indexes to -1 and drops the layout flag. A non-null item
            // gives its own index and its group's index, and IsLayouted keeps its value.
            m_nGroupIndex = oMonitorItem == null ? -1 : oMonitorItem.Group.GroupIndex;
            m_nItemIndex = oMonitorItem == null ? -1 : oMonitorItem.ItemIndex;

            if (oMonitorItem == null) {
                IsLayouted = false;
            }
        }

        /******************/
        /* Xml Read/Write */
        /******************/
        protected override void readProperty(XmlNode xmlItemNode) {
            base.readProperty(xmlItemNode);
            m_nGroupIndex = ConversionFunc.toInt(XmlFunc.readTextNode(xmlItemNode, XML_TAG_GROUP_INDEX), -1);
            m_nItemIndex = ConversionFunc.toInt(XmlFunc.readTextNode(xmlItemNode, XML_TAG_ITEM_INDEX), -1);
            // The logic is stored as its integer value, so renumbering DigitalLogic members
            // changes how saved files are read.
            m_eDigitalLogic = (DigitalLogic)ConversionFunc.toInt(XmlFunc.readTextNode(xmlItemNode, XML_TAG_DIGITAL_LOGIC), 0);
            m_bLayouted = ConversionFunc.toBool(XmlFunc.readTextNode(xmlItemNode, XML_TAG_LAYOUTED), false);
        }

        protected override void writeProperty(XmlDocument xmlDocument, XmlNode xmlItemNode) {
            base.writeProperty(xmlDocument, xmlItemNode);
            // Each value is written as text: the indexes as decimals, the logic as its integer and
            // the flag as bool.ToString(). An unselected item is therefore saved with -1 indexes.
            xmlItemNode.AppendChild(XmlFunc.writeTextNode(xmlDocument, XML_TAG_GROUP_INDEX, m_nGroupIndex.ToString()));
            xmlItemNode.AppendChild(XmlFunc.writeTextNode(xmlDocument, XML_TAG_ITEM_INDEX, m_nItemIndex.ToString()));
            xmlItemNode.AppendChild(XmlFunc.writeTextNode(xmlDocument, XML_TAG_DIGITAL_LOGIC, ((int)m_eDigitalLogic).ToString()));
            xmlItemNode.AppendChild(XmlFunc.writeTextNode(xmlDocument, XML_TAG_LAYOUTED, m_bLayouted.ToString()));
        }
    }
}
