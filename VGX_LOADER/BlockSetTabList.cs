/*
 * Keeps the list of tab entries of a block diagram and names its XML element "Tabs". The monitor
 * info and its NumOfTab count go to the base list, and createItem makes each new tab bound to that
 * same monitor info.
 */
namespace VGX_LOADER
{
	/// <summary>
	/// タブ情報のリスト
	/// </summary>
	public class BlockSetTabList : BlockSetListBase<BlockSetTab>
	{
		/// <summary>
		/// 文章/タブ情報格納タグ名
		/// </summary>
		public const string XML_TAG_TABS = "Tabs";

		/// <summary>
		/// タブ情報リストクラスのコンストラクタ
		/// </summary>
		/// <param name="oMonitorInfo">ブロック線図監視情報クラスのインスタンス</param>
		public BlockSetTabList( BlockMonitorInfo oMonitorInfo )
			:base( oMonitorInfo, oMonitorInfo.NumOfTab )
		{

		}


		/// <summary>
		/// XML name for the tab list.
		/// </summary>
		public override string XmlNodeTag
		{
			get
			{
				return XML_TAG_TABS;
			}
		}


		/// <summary>
		/// Creates a new <see cref="BlockSetTab"/> instance.
		/// </summary>
		/// <returns>A new <see cref="BlockSetTab"/> instance.</returns>
		public override BlockSetTab createItem()
		{
			return new BlockSetTab( this.MonitorInfo );
		}
	}
}
