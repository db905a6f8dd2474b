/*
 * ブロック線図監視の共通関数（XML、表示文字列、コントロール、インバータ関連）。
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using BlockDiagramDef;
using VGX_LOADER;
using VGX_LOADER.Properties;

namespace BlockDiagramFunc
{
    /// <summary>XML関連</summary>
    public static class XmlFunc
    {
        /// <summary>子要素のテキストを取得（無ければ空文字）</summary>
        public static string readTextNode(XmlNode xmlParentNode, string strTag)
        {
            // strTag is evaluated as an XPath relative to the parent. A missing element and an
            // element with empty text both give an empty string, so callers cannot tell them
            // apart.
            XmlNode xmlNode = xmlParentNode.SelectSingleNode(strTag);
            return xmlNode == null ? string.Empty : xmlNode.InnerText;
        }

        /// <summary>テキストを持つ要素を作成</summary>
        public static XmlNode writeTextNode(XmlDocument xmlDocument, string strTag, string strText)
        {
            // The element is created by the given document but not appended anywhere; the caller
            // must insert it.
            XmlNode xmlNode = xmlDocument.CreateElement(strTag);
            xmlNode.InnerText = strText;
            return xmlNode;
        }
    }

    /// <summary>表示文字列関連</summary>
    public static class DisplayFunc
    {
        /// <summary>監視状態の文字列</summary>
        public static string getMonitorStateString(MonitorState eState)
        {
            // Any value other than Monitoring or Stopping, including Stop itself, maps to the stop
            // text.
            switch (eState)
            {
                case MonitorState.Monitoring: return Resources.BlockDiagram_Monitor_Monitoring;
                case MonitorState.Stopping: return Resources.BlockDiagram_Monitor_Stopping;
                default: return Resources.BlockDiagram_Monitor_Stop;
            }
        }

        /// <summary>タブの監視機能数が機種の上限を超えていれば警告してtrueを返す</summary>
        public static bool isFuncCountLimitOver(BlockMonitorKisyuIni oKisyuIni, BlockSetTab oSetTab)
        {
            int nCount = oSetTab.MonitorFunctionCount;
            // A count equal to the limit is allowed; for example, with a limit of 10, a count of
            // 10 returns false, while 11 shows the warning with 10 and 11 and returns true.
            if (nCount <= oKisyuIni.FuncCountLimit) return false;

            Common.dispWarning(string.Format(Resources.WarnMsg_BlockDiagram_NumOfFuncOverflow, oKisyuIni.FuncCountLimit, nCount));
            return true;
        }

        /// <summary>ビット位置の文字列（ビット指定なしは空文字）</summary>
        public static string getBitString(BlockMonitorItem oMonitorItem)
        {
            // A negative Bit means no bit is specified, while bit 0 gives the text 0.
            return (oMonitorItem == null || oMonitorItem.Bit < 0) ? string.Empty : oMonitorItem.Bit.ToString();
        }

        /// <summary>項目の論理の文字列（デジタル項目以外は空文字）</summary>
        public static string getLogicString(BlockMonitorItem oMonitorItem, DigitalLogic eLogic)
        {
            // For a null item or a non-digital group the eLogic argument is ignored and the result
            // is empty.
            if (oMonitorItem == null || oMonitorItem.Group.GroupKind != SignalKind.Digital) return string.Empty;
            return getLogicString(eLogic, true);
        }

        /// <summary>論理の文字列（bShort:短い表記）</summary>
        public static string getLogicString(DigitalLogic eLogic, bool bShort)
        {
            if (eLogic == DigitalLogic.Negative)
            {
                return bShort ? Resources.BlockDiagram_DigitalLogic_Negative_Short : Resources.BlockDiagram_DigitalLogic_Negative;
            }
            return bShort ? Resources.BlockDiagram_DigitalLogic_Positive_Short : Resources.BlockDiagram_DigitalLogic_Positive;
        }
    }

    /// <summary>その他</summary>
    public static class OtherFunc
    {
        /// <summary>親をたどって指定型のコントロールを探す（無ければnull）</summary>
        public static T findParentControl<T>(Control oControl) where T : Control
        {
            // The search starts at the parent, so the control itself is never returned even if it
            // is a T. The loop ends after the top-level control.
            for (Control oParent = oControl == null ? null : oControl.Parent; oParent != null; oParent = oParent.Parent)
            {
                if (oParent is T) return (T)oParent;
            }
            return null;
        }
    }

    /// <summary>インバータ関連</summary>
    public static class InvererFunc
    {
        /// <summary>項目と一緒に読み出す機能コード（項目定義のSpecialFuncNo）</summary>
        public static IEnumerable<string> getSpecialFuncNo(BlockMonitorItem oMonitorItem)
        {
            // A null item yields an empty array, so callers can enumerate the result without a
            // null check.
            return oMonitorItem == null ? new string[0] : oMonitorItem.SpecialFuncNo;
        }

        /// <summary>キャンセルコードの種別</summary>
        public static CancelFlag.Type getCancelFlagType(byte byCancel)
        {
            // Bits are tested in priority order: 0x85 gives CancelCom even though 0x04 and 0x01
            // are also set, and 0x06 gives CancelOFF.
            if ((byCancel & 0x80) != 0) return CancelFlag.Type.CancelCom;  // 通信値がキャンセル値
            if ((byCancel & 0x04) != 0) return CancelFlag.Type.CancelOFF;  // OFFキャンセル
            if ((byCancel & 0x02) != 0) return CancelFlag.Type.Jump0;      // 0ジャンプ
            if ((byCancel & 0x01) != 0) return CancelFlag.Type.NMax;       // 999キャンセル
            return CancelFlag.Type.none;
        }
    }
}
