/*
 * Holds fixed-length lists of block settings that load from and save to XML, groups registered
 * settings by function number, reads block-monitor limits and colors from an INI reader, and
 * builds context menus for assigning monitor items. SafetyList returns default values for
 * out-of-range indexes, and BlockSetListBase pads or trims its items to a fixed count after
 * clearing or reading XML. BlockSetItemList adds 1-based numbering and the selection queries that
 * the menu strip uses, when CreateMenuSelectedItemOnly is set, to hide groups and items with no
 * registered setting. The menu strip must be filled by createSetMenuItem before it opens. On
 * opening, it asks subscribers which leaves to enable and then derives each parent's state from
 * its children.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml;
using System.Windows.Forms;

namespace VGX_LOADER
{
	/** セーフティリスト */ 
	public class SafetyList<T> : List<T>
	{
		/** コンストラクタ */ 
		public SafetyList()
		{
		}
		/** コンストラクタ */ 
		public SafetyList(int nCapacity)
			: base(nCapacity)
		{
		}
		/** コンストラクタ */ 
		public SafetyList(IEnumerable<T> collection)
			: base(collection)
		{
		}

		/** インデクサ */ 
		public T this[int nIndex] { get { return getListItemSafety(this, nIndex); } }

		/** 特定のインデックスの値を取得 */ 
		public bool tryGetListItem(int nIndex, out T value)
		{
			return tryGetListItem(this, nIndex, out value);
		}
		/** 特定のインデックスの値を取得 */ 
		public static bool tryGetListItem(IList<T> oList, int nIndex, out T value)
		{
			bool bResult = false;
			// value is set to default first, so callers get a defined out value when the index is
			// out of range and the method returns false.
			value = default(T);
			if(nIndex >= 0 && nIndex < oList.Count)
			{
				value = oList[nIndex];
				bResult = true;
			}
			return bResult;
		}
		/** 特定のインデックスの値を取得 */ 
		public static T getListItemSafety(IList<T> oList, int nIndex)
		{
			T value = default(T);
			// The success flag is ignored, so a stored default value and an out-of-range index
			// look the same to the caller; for example, index 5 on a 3-item list of a reference
			// type gives null.
			tryGetListItem(oList, nIndex, out value);
			return value;
		}
	}
	/** ブロックマルチセットリスト基底 */ 
	public abstract class BlockSetListBase<TBase> : SafetyList<TBase> where TBase : BlockSetBase
	{
		/// <summary>
		/// Shared monitor settings, exposed through MonitorInfo, for example to pass into newly
		/// created items.
		/// </summary>
		private BlockMonitorInfo m_oMonitorInfoRef;
		/// <summary>
		/// Target length that adjustList pads or trims to; a value of zero or less leaves the list
		/// empty.
		/// </summary>
		private int m_nFixedCount;

		/** Xml Nodeタグ */ 
		public abstract string XmlNodeTag { get; }
		/** リスト要素生成 */ 
		public abstract TBase createItem();

		/** コンストラクタ */ 
		public BlockSetListBase(BlockMonitorInfo oMonitorInfo, int nFixedCount)
		{
			m_oMonitorInfoRef = oMonitorInfo;
			m_nFixedCount = nFixedCount;
		}

		/** モニタ情報 */ 
		public BlockMonitorInfo MonitorInfo { get { return m_oMonitorInfoRef; } }

		/** クリア */ 
		public virtual void clear()
		{
			// Each item's own clear runs before the list itself is emptied.
			foreach (TBase oSetItem in this)
			{
				oSetItem.clear();
			}
			this.Clear();
		}

		/** 整理 */ 
		public virtual void adjustList()
		{
			// リスト要素数
			while (this.Count < int.MaxValue)
			{
				// Pads with fresh items from createItem; for example, a fixed count of 50 with 3
				// items adds 47.
				if (this.Count >= m_nFixedCount)
				{
					break;
				}
				this.Add(createItem());
			}
			// 余計なデータを削除
			while (this.Count > 0 && this.Count > m_nFixedCount)
			{
				// Drops surplus items from the end, so with a fixed count of 50 and 60 items the
				// last 10 go and the first 50 keep their order.
				this.RemoveAt(this.Count - 1);
			}
		}

		/** 初期化 */ 
		public virtual void initialize()
		{
			// クリア処理
			clear();
			// 整理
			adjustList();
			// インデックス初期化
			foreach (TBase oSetItem in this)
			{
				// Items are initialized after adjustList, so padded items are included too.
				oSetItem.initialize();;
			}
		}

		/** [VIRTUAL METHODS] XmlNodeから読込 */ 
		public virtual void readXml(XmlNode xmlNode, bool bNodeIsParent)
		{
			// Starts from empty, so the result holds only what this node supplies plus padding.
			clear();
			// When bNodeIsParent is true, the list element is the first child matching XmlNodeTag;
			// if that child is missing, the list ends up as fixed-count fresh items.
			XmlNode xmlListNode = bNodeIsParent ? xmlNode.SelectSingleNode(XmlNodeTag) : xmlNode;
			if (xmlListNode != null)
			{
				// プロパティ
				readProperty(xmlListNode);
				// リスト
				TBase oSetItem = createItem();
				// The first item only serves to learn the item tag and is never added; each
				// matching child node then gets its own new item.
				if (oSetItem != null)
				{
					XmlNodeList xmlNodeList = xmlListNode.SelectNodes(oSetItem.XmlNodeTag);
					foreach (XmlNode xmlItemNode in xmlNodeList)
					{
						oSetItem = createItem();
						oSetItem.readXml(xmlItemNode);
						Add(oSetItem);
					}
				}
			}
			// Pads or trims what was read, so XML with more entries than the fixed count loses the
			// later ones.
			adjustList();
		}
		/** [VIRTUAL METHODS] XmlNodeに保存 */ 
		public virtual XmlNode writeXml(XmlDocument xmlDocument)
		{
			// Items are written as child elements in list order, padded default items included.
			XmlNode xmlMultiSetsNode = xmlDocument.CreateElement(XmlNodeTag);
			// リスト
			foreach (TBase oSetItem in this)
			{
				xmlMultiSetsNode.AppendChild(oSetItem.writeXml(xmlDocument));
			}
			return xmlMultiSetsNode;
		}

		/** プロパティ読込 */ 
		protected virtual void readProperty(XmlNode xmlListNode)
		{
		}
		/** プロパティ保存 */ 
		protected virtual void writeProperty(XmlDocument xmlDocument, XmlNode xmlListNode)
		{
		}
	}
	/** ブロックセットアイテムリスト基底 */ 
	public abstract class BlockSetItemList<TSetItem> : BlockSetListBase<TSetItem> where TSetItem : BlockSetItem
	{
		/** 対象項目タイプ */ 
		private enum TargetItemType
		{
			Registed,
			RegistedAndLayouted,
		}
		/** Function番号マップ */ 
		public class FuncNoMap : ValueListDictionary<string, TSetItem> {}

		/** コンストラクタ */ 
		public BlockSetItemList(BlockMonitorInfo oMonitorInfo, int nFixedCount)
			: base(oMonitorInfo, nFixedCount)
		{}

		/** BindingSource */ 
		public BindingSource BindingSource { get { return new BindingSource(this, string.Empty); } }
		/** 登録Function件数 */ 
		public int RegistedCount { get { return getTargetFunction(TargetItemType.Registed).Count; } }
		/** Functionの入力設定状態 */ 
		public bool IsInputSetting { get { return 0 < RegistedCount; } }

		/** 整理 */ 
		public override void adjustList()
		{
			base.adjustList();
			// インデックス補正
			for(int i = 0; i < Count; i++)
			{
				// Renumbers every item from 1 after padding or trimming, so No matches position
				// after each call: index 0 gets 1 and index 49 gets 50.
				TSetItem oSetItem = this[i];
				oSetItem.No = (i + 1);
			}
		}

		/** グループが選択されているか */ 
		public bool isGroupSelected(int nGroupIndex)
		{
			// Only registered items count; an unregistered item with the same group index is
			// ignored.
			foreach (TSetItem oSetItem in this)
			{
				if (oSetItem.IsRegisted && oSetItem.GroupIndex == nGroupIndex)
				{
					return true;
				}
			}
			return false;
		}
		/** 項目が選択されているか */ 
		public bool isItemSelected(int nGroupIndex, int nItemIndex)
		{
			foreach (TSetItem oSetItem in this)
			{
				if (oSetItem.IsRegisted && oSetItem.GroupIndex == nGroupIndex && oSetItem.ItemIndex == nItemIndex)
				{
					return true;
				}
			}
			return false;
		}
		/** 項目が選択されているか */ 
		public bool isItemSelected(int nGroupIndex, int nItemIndex, BlockDiagramDef.DigitalLogic eDigitalLogic)
		{
			foreach (TSetItem oSetItem in this)
			{
				// Also requires matching digital logic, so an item registered only as Positive is
				// not selected when asked for Negative.
				if (oSetItem.IsRegisted && oSetItem.GroupIndex == nGroupIndex && oSetItem.ItemIndex == nItemIndex && oSetItem.DigitalLogic == eDigitalLogic)
				{
					return true;
				}
			}
			return false;
		}

		/** 監視対象Function取得 */ 
		public FuncNoMap getMonitorFunction()
		{
			// Items must be both registered and laid out, whereas RegistedCount uses registration
			// alone.
			return getTargetFunction(TargetItemType.RegistedAndLayouted);
		}
		/** 対象Function取得 */ 
		private FuncNoMap getTargetFunction(TargetItemType eTargetItemType)
		{
			// Groups items by FuncNo in list order, and RegistedCount counts the keys: registered
			// items with FuncNo A, A and B give a count of 2, while key A holds two items.
			FuncNoMap oFunctionMap = new FuncNoMap();
			foreach (TSetItem oSetItem in this)
			{
				if ( ! isTargetType(oSetItem, eTargetItemType))
				{
					continue;
				}
				// Function番号挿入
				oFunctionMap.add(oSetItem.FuncNo, oSetItem);
			}
			return oFunctionMap;
		}

		/** 対象Function番号の取得対象か */ 
		private bool isTargetType(TSetItem oSetItem, TargetItemType eTargetItemType)
		{
			bool bIsTarget = false;
			switch (eTargetItemType)
			{
				case TargetItemType.Registed:
					bIsTarget = oSetItem.IsRegisted; break;
				case TargetItemType.RegistedAndLayouted:
					bIsTarget = (oSetItem.IsRegisted && oSetItem.IsLayouted); break;
			}
			return bIsTarget;
		}
	}
	/** ValueList辞書<key, value> */ 
	public class ValueListDictionary<TKey, TValue> : Dictionary<TKey, SafetyList<TValue>>
	{
		/** コンストラクタ */ 
		public ValueListDictionary()
		{ }
		/** コンストラクタ */ 
		public ValueListDictionary(IEqualityComparer<TKey> comparer)
			: base(comparer)
		{ }

		/** 要素を追加 */ 
		public void add(TKey key, TValue value)
		{
			// キー追加
			if(! ContainsKey(key))
			{
				// The first value for a key creates its list, so each key maps to a non-empty list
				// in insertion order.
				this[key] = new SafetyList<TValue>();
			}
			// 値を追加
			this[key].Add(value);
		}
	}

	/** ブロック条件マルチセットリスト */ 
	public class BlockSetConditionItemList : BlockSetItemList<BlockSetConditionItem>
	{
		/** Xml Nodeタグ：複数設定項目 */ 
		public const string XML_TAG_CONDITIONS = "Conditions";

		/** コンストラクタ */ 
		public BlockSetConditionItemList(BlockMonitorInfo oMonitorInfo)
			: base(oMonitorInfo, oMonitorInfo.ConditionMonitor.MaxCount)
		{}

		/** Xml Nodeタグ */ 
		public override string XmlNodeTag { get { return XML_TAG_CONDITIONS; } }
		/** リスト要素生成 */ 
		public override BlockSetConditionItem createItem()
		{
			// Each new item gets this list's monitor info.
			return new BlockSetConditionItem(MonitorInfo);
		}
	}

	/** ブロックモニタ監視部 */ 
	public class BlockMonitorBlockMonitor
	{
		/// <summary>
		/// Default of 50 until readFromFile replaces it with the INI value or the same default.
		/// </summary>
		private int m_nMaxCount = 50;
		/** 最大件数 */ 
		public int MaxCount { get { return m_nMaxCount; } }
		
		/// <summary>
		/// Stays Color.Empty even after readFromFile when the entry is absent, since its INI
		/// default is also Empty.
		/// </summary>
		private System.Drawing.Color m_crControl_Selected = Color.Empty;
		/** 制御要素色：選択中 */ 
		public Color Control_SelectedColor { get { return m_crControl_Selected; } }
		
		private System.Drawing.Color m_crAnalog_Overflow = Color.Empty;
		/** アナログ要素色：あふれ */ 
		public Color Analog_OverflowColor { get { return m_crAnalog_Overflow; } }

		/// <summary>
		/// Holds on and off colors indexed by true and false plus an error color, all set in
		/// readFromFile.
		/// </summary>
		private BlockDiagramDigitalColor m_oDigitalColor = new BlockDiagramDigitalColor();
		/** デジタル要素色：ON */ 
		public BlockDiagramDigitalColor DigitalColor { get { return m_oDigitalColor; } }

		private System.Drawing.Color m_crDigital_Error = Color.Empty;

		/** INI情報も間：ブロックモニタ */ 
		private class IniSection
		{
			public const string BLOCKMONITOR = "BlockMonitor";
		}
		/** INI情報も間：ブロックモニタ */ 
		private class IniEntry
		{
			public const string MAXCOUNT					= "MaxCount";
			public const string CONTROL_SELECTEDCOLOR		= "Control_SelectedColor";
			public const string ANALOG_OVERFLOWCOLOR		= "Analog_OverflowColor";
			public const string DIGITAL_ONCOLOR				= "Digital_OnColor";
			public const string DIGITAL_OFFCOLOR			= "Digital_OffColor";
			public const string DIGITAL_ERRORCOLOR			= "Digital_ErrorColor";
		}
		/** 初期値：ブロックモニタ */ 
		private class Default
		{
			public const int MAXCOUNT						= 50;
		}

		/** iniファイルから取込 */ 
		internal void readFromFile(BlockDiagramInifile oIniReader)
		{
			// 最大件数
			m_nMaxCount = oIniReader.GetIniInt(
				IniSection.BLOCKMONITOR,
				IniEntry.MAXCOUNT,
				Default.MAXCOUNT
				);
			// 制御要素色：選択中
			m_crControl_Selected = oIniReader.GetIniColor(
				IniSection.BLOCKMONITOR,
				IniEntry.CONTROL_SELECTEDCOLOR,
				Color.Empty
				);
			// アナログ要素色：あふれ
			m_crAnalog_Overflow = oIniReader.GetIniColor(
				IniSection.BLOCKMONITOR,
				IniEntry.ANALOG_OVERFLOWCOLOR,
				Color.Yellow
				);

			// デジタル要素色：ON
			m_oDigitalColor[true] = oIniReader.GetIniColor(
				IniSection.BLOCKMONITOR,
				IniEntry.DIGITAL_ONCOLOR,
				Color.Blue
				);
			// デジタル要素色：OFF
			m_oDigitalColor[false] = oIniReader.GetIniColor(
				IniSection.BLOCKMONITOR,
				IniEntry.DIGITAL_OFFCOLOR,
				Color.White
				);
			// デジタル要素色：以上
			m_oDigitalColor.ErrorColor = oIniReader.GetIniColor(
				IniSection.BLOCKMONITOR,
				IniEntry.DIGITAL_ERRORCOLOR,
				Color.White
				);
		}
	}
	/** ブロックモニタ：Function割付メニュー基底 */ 
	public abstract class BlockSetMenuStrip<TSetItem> : ContextMenuStrip where TSetItem : BlockSetItem
	{
		/// <summary>
		/// メッセージ名「NeedEnabledItemMenu」に対するイベントハンドラです。
		/// </summary>
		/// <param name="sender">
		/// イベント発生日オブジェクトです。
		/// </param>
		/// <param name="e">
		/// イベント　データを格納しているBlockSetMenuStrip.NeedEnabledItemMenuEventArgsクラスのインスタンスです。
		/// </param>
		public delegate void NeedEnabledItemMenuEventHandler(object sender, NeedEnabledItemMenuEventArgs e);
		/// <summary>
		/// NeedEnabledItemMenuイベントデータクラスです。
		/// </summary>
		public class NeedEnabledItemMenuEventArgs
		{
			/// <summary>
			/// Tag of the leaf being asked about; handlers read it to decide enabling.
			/// </summary>
			private BlockSetMenuStripItemTag m_oMenuItemTag;
			/// <summary>
			/// Starts true, so a leaf stays enabled unless a handler clears it.
			/// </summary>
			private bool m_bEnabled = true;

			/// <summary>
			/// コンストラクタです。
			/// </summary>
			/// <param name="oMenuItemTag">
			/// メニュー項目が持つタグを渡して下さい。
			/// </param>
			public NeedEnabledItemMenuEventArgs(BlockSetMenuStripItemTag oMenuItemTag)
			{
				m_oMenuItemTag = oMenuItemTag;
			}
			/// <summary>
			/// メニュー項目が持つタグを返します。
			/// </summary>
			public BlockSetMenuStripItemTag MenuItemTag
			{
				get { return m_oMenuItemTag; }
			}
			public bool Enabled
			{
				get { return m_bEnabled; }
				set { m_bEnabled = value; }
			}
		}

		/** [EVENTS] リスト項目メニュー需要 */ 
		public event NeedEnabledItemMenuEventHandler NeedEnabledItemMenu;

		/// <summary>
		/// Set by createSetMenuItem; the isAdd checks read the set-item list, so that call must
		/// come before any of them.
		/// </summary>
		protected BlockMonitorInfo m_oMonitorInfoRef;
		protected BlockSetItemList<TSetItem> m_oSetItemListRef;
		/// <summary>
		/// When true, groups and items with no registered setting in the list are left out of the
		/// menu.
		/// </summary>
		private bool m_bCreateMenuSelectedItemOnly;
		/// <summary>
		/// Group menus from the last build, whose enabled state is derived from their children on
		/// opening.
		/// </summary>
		private List<ToolStripDropDownItem> m_oGroupMenuItems = new List<ToolStripDropDownItem>();
		/// <summary>
		/// Item menus that have logic submenus or were created disabled; their state is recomputed
		/// from children on opening.
		/// </summary>
		private List<ToolStripDropDownItem> m_oDigitalLogicParentMenuItems = new List<ToolStripDropDownItem>();
		
		/** コンストラクタ */ 
		public BlockSetMenuStrip()
		{
		}
		/** コンストラクタ */ 
		public BlockSetMenuStrip(System.ComponentModel.IContainer container)
			:base(container)
		{
		}

		/** [PROPERTIES] 選択済み項目のみメニュー作成 */ 
		public bool CreateMenuSelectedItemOnly { get { return m_bCreateMenuSelectedItemOnly; } set { m_bCreateMenuSelectedItemOnly = value; } }

		/** Function割付メニュー作成 */ 
		public void createSetMenuItem(
			BlockMonitorInfo oMonitorInfo,
			BlockSetItemList<TSetItem> oSetItemList,
			ToolStripMenuItem oRootMenuItem,
			EventHandler evtClickHandler)
		{
			// Stores references, then clears the tracking lists and the root's old submenus so a
			// rebuild keeps no stale items.
			m_oMonitorInfoRef = oMonitorInfo;
			m_oSetItemListRef = oSetItemList;
			m_oGroupMenuItems.Clear();
			m_oDigitalLogicParentMenuItems.Clear();
			oRootMenuItem.DropDownItems.Clear();
			foreach (BlockMonitorGroup oMonitorGroup in oMonitorInfo.SelectedIni)
			{
				if (isAddGroupMenu(oMonitorGroup) == false)
				{
					continue;
				}
				// グループメニュー
				ToolStripMenuItem oGroupMenuItem = createGroupMenu(oMonitorGroup);
				// The group is added before its items are checked, so a group can end up with no
				// submenus.
				oRootMenuItem.DropDownItems.Add(oGroupMenuItem);
				// アイテムメニュー
				foreach (BlockMonitorItem oMonitorItem in oMonitorGroup)
				{
					if (isAddItemMenu(oMonitorGroup, oMonitorItem) == false)
					{
						continue;
					}
					ToolStripMenuItem oItemMenuItem = createItemMenu(oMonitorGroup, oMonitorItem, evtClickHandler);
					oGroupMenuItem.DropDownItems.Add(oItemMenuItem);
				}
			}
		}
		/** [VIRTUAL] グループメニュー追加判定 */
		protected virtual bool isAddGroupMenu(BlockMonitorGroup oMonitorGroup)
		{
			// 選択項目のみメニュー作成で取得対象外はメニュー作成しない
			if (m_bCreateMenuSelectedItemOnly && m_oSetItemListRef.isGroupSelected(oMonitorGroup.GroupIndex) == false)
			{
				return false;
			}
			// 取得対象
			return true;
		}
		/** [VIRTUAL] アイテムメニュー追加判定 */
		protected virtual bool isAddItemMenu(BlockMonitorGroup oMonitorGroup, BlockMonitorItem oMonitorItem)
		{
			// 選択項目のみメニュー作成で取得対象外はメニュー作成しない
			if (m_bCreateMenuSelectedItemOnly && m_oSetItemListRef.isItemSelected(oMonitorGroup.GroupIndex, oMonitorItem.ItemIndex) == false)
			{
				return false;
			}
			// 取得対象
			return true;
		}
		/** [VIRTUAL] アイテムメニュー追加判定 */
		protected abstract bool isAddItemMenu(BlockMonitorGroup oMonitorGroup, BlockMonitorItem oMonitorItem, BlockDiagramDef.DigitalLogic eDigitalLogic);
		/** [VIRTUAL] グループメニュー作成 */
		protected virtual ToolStripMenuItem createGroupMenu(BlockMonitorGroup oMonitorGroup)
		{
			ToolStripMenuItem oGroupMenuItem = new ToolStripMenuItem(oMonitorGroup.GroupName);
			oGroupMenuItem.Tag = new BlockSetMenuStripGroupTag(oMonitorGroup);
			// Recorded so OnOpened can enable the group only when a child is enabled.
			m_oGroupMenuItems.Add(oGroupMenuItem);
			return oGroupMenuItem;
		}
		/** [VIRTUAL] アイテムメニュー作成 */
		protected virtual ToolStripMenuItem createItemMenu(
			BlockMonitorGroup oMonitorGroup,
			BlockMonitorItem oMonitorItem,
			EventHandler evtClickHandler
			)
		{
			ToolStripMenuItem oItemMenuItem = new ToolStripMenuItem(oMonitorItem.Name);
			oItemMenuItem.Enabled = ! oMonitorItem.IsNotSelection;			// 「選択しない」はメニューを使用不可
			// Tries a Positive submenu and then a Negative one; which of them appear depends on
			// the abstract isAddItemMenu overload.
			createItemMenuIfNeeded(oMonitorGroup, oMonitorItem, BlockDiagramDef.DigitalLogic.Positive, oItemMenuItem, evtClickHandler);
			createItemMenuIfNeeded(oMonitorGroup, oMonitorItem, BlockDiagramDef.DigitalLogic.Negative, oItemMenuItem, evtClickHandler);
			// With no logic submenus, the item itself becomes the clickable leaf and carries the
			// tag OnOpened checks; a disabled item gets neither a handler nor a tag.
			if (oItemMenuItem.Enabled && oItemMenuItem.DropDownItems.Count == 0)
			{
				oItemMenuItem.Click += evtClickHandler;
				oItemMenuItem.Tag = new BlockSetMenuStripItemTag(oMonitorItem);
			}
			else
			{
				// 論理別子メニューの持つ子メニュー状態で有効無効を切り替える
				m_oDigitalLogicParentMenuItems.Add(oItemMenuItem);
			}
			return oItemMenuItem;
		}
		/** [VIRTUAL] アイテムメニュー作成 */
		protected virtual ToolStripMenuItem createDigitalLogicMenu(
			BlockMonitorGroup oMonitorGroup,
			BlockMonitorItem oMonitorItem,
			BlockDiagramDef.DigitalLogic eDigitalLogic,
			EventHandler evtClickHandler
			)
		{
			ToolStripMenuItem oLogicMenuItem = new ToolStripMenuItem(BlockDiagramFunc.DisplayFunc.getLogicString(eDigitalLogic, false));
			oLogicMenuItem.Click += evtClickHandler;
			// The tag carries the logic, so the click handler can tell Positive from Negative.
			oLogicMenuItem.Tag = new BlockSetMenuStripItemTag(oMonitorItem, eDigitalLogic);
			return oLogicMenuItem;
		}

		/** 論理メニュー作成 */
		private ToolStripMenuItem createItemMenuIfNeeded(
			BlockMonitorGroup oMonitorGroup,
			BlockMonitorItem oMonitorItem,
			BlockDiagramDef.DigitalLogic eDigitalLogic,
			ToolStripMenuItem oParentMenuItem,
			EventHandler evtClickHandler
			)
		{
			ToolStripMenuItem oLogicMenuItem = null;
			if (isAddItemMenu(oMonitorGroup, oMonitorItem, eDigitalLogic))
			{
				oLogicMenuItem = createDigitalLogicMenu(oMonitorGroup, oMonitorItem, eDigitalLogic, evtClickHandler);
				oParentMenuItem.DropDownItems.Add(oLogicMenuItem);
			}
			return oLogicMenuItem;
		}

		/** [EVENT HANDLERS] ドロップダウン開始直前：メニュー項目有効無効設定 */ 
		protected override void OnOpened(EventArgs e)
		{
			// Order matters: leaves get their state from the event first, then item menus from
			// those leaves, then groups from item menus, and swapping the last two would judge
			// groups on stale item states. Only menus reachable from this strip's Items are
			// visited, so the root passed to createSetMenuItem must sit in that tree for its
			// leaves to be asked.
			setMenuItemEnabled(Items);
			setMenuItemEnabledByChildren(m_oDigitalLogicParentMenuItems);
			setMenuItemEnabledByChildren(m_oGroupMenuItems);
			base.OnOpened(e);
		}
		/** メニュー項目有効無効設定 */ 
		private void setMenuItemEnabled(ToolStripItemCollection oDropDownItems)
		{
			foreach (ToolStripItem oItem in oDropDownItems)
			{
				if (oItem is ToolStripMenuItem)
				{
					setMenuItemEnabled(oItem as ToolStripMenuItem);
				}
			}
		}
		/** メニュー項目有効無効設定 */ 
		private void setMenuItemEnabled(ToolStripDropDownItem oDropDownItem)
		{
			// Only items tagged with an item tag raise the event; other items keep their state,
			// but their children are still walked.
			if (oDropDownItem.Tag is BlockSetMenuStripItemTag)
			{
				NeedEnabledItemMenuEventArgs oEventArgs = new NeedEnabledItemMenuEventArgs(oDropDownItem.Tag as BlockSetMenuStripItemTag);
				OnNeedEnabledItemMenu(oEventArgs);
				oDropDownItem.Enabled = oEventArgs.Enabled;
			}
			setMenuItemEnabled(oDropDownItem.DropDownItems);
		}

		/** メニュー項目有効無効設定 */ 
		private void setMenuItemEnabledByChildren(List<ToolStripDropDownItem> oMenuItems)
		{
			foreach (ToolStripDropDownItem oMenuItem in oMenuItems)
			{
				setMenuItemEnabledByChildren(oMenuItem);
			}
		}
		/** メニュー項目有効無効設定：子の有効状態で親を切り替え */ 
		private void setMenuItemEnabledByChildren(ToolStripDropDownItem oDropDownItem)
		{
			// An item without submenus keeps its current state; for example, a disabled item with
			// no logic submenus stays disabled.
			if (oDropDownItem.HasDropDownItems == false)
			{
				return;
			}
			foreach (ToolStripItem oItem in oDropDownItem.DropDownItems)
			{
				// One enabled child is enough; the parent turns off only when every child is
				// disabled.
				if (oItem.Enabled)
				{
					oDropDownItem.Enabled = true;
					return;
				}
			}
			oDropDownItem.Enabled = false;
		}

		/** スパイ信号割付メニュー需要 */ 
		protected virtual void OnNeedEnabledItemMenu(NeedEnabledItemMenuEventArgs e)
		{
			// イベントデリゲートをローカル変数にコピーする
			// 理由は、EventHandler 型のイベント変数は nullを代入するとそのイベントデリゲート自体クリアされてしまう
			NeedEnabledItemMenuEventHandler oHandler = NeedEnabledItemMenu;
			// 利用者側のイベントハンドラをキック
			if (oHandler != null)
			{
				// All subscribers share one args object, so the last one to set Enabled decides.
				oHandler(this, e);
			}
		}
	}
	/** ブロックモニタ：Function割付メニュー条件設定 */ 
	public class BlockSetConditionMenuStrip : BlockSetMenuStrip<BlockSetConditionItem>
	{
		/** コンストラクタ */ 
		public BlockSetConditionMenuStrip()
		{
		}
		/** コンストラクタ */ 
		public BlockSetConditionMenuStrip(System.ComponentModel.IContainer container)
			:base(container)
		{
		}

		/** [VIRTUAL] グループメニュー追加判定 */ 
		protected override bool isAddGroupMenu(BlockMonitorGroup oMonitorGroup)
		{
			// 基本処理
			if (base.isAddGroupMenu(oMonitorGroup) == false)
			{
				return false;
			}
			// デジタル信号のみ
			if (oMonitorGroup.GroupKind != BlockDiagramDef.SignalKind.Digital)
			{
				// Only digital-signal groups are offered for conditions.
				return false;
			}
			// 上記以外は追加
			return true;
		}
		/** [VIRTUAL] アイテムメニュー追加判定 */
		protected override bool isAddItemMenu(BlockMonitorGroup oMonitorGroup, BlockMonitorItem oMonitorItem, BlockDiagramDef.DigitalLogic eDigitalLogic)
		{
			// Never adds logic submenus, so every enabled item is a direct clickable leaf with its
			// own tag.
			return false;
		}
	}
	/** ブロックモニタ：Function番号データ辞書 */ 
	public class BlockMonitorFunctionMap : Dictionary<string, BlockMonitorFunction>
	{
		/** 指定されたFunction番号を取得 */ 
		public BlockMonitorFunction getFunction(string strFuncNo)
		{
			BlockMonitorFunction oMonitorFunction = null;
			// Returns null when the function number is absent, instead of throwing.
			TryGetValue(strFuncNo, out oMonitorFunction);
			return oMonitorFunction;
		}
	}
}
