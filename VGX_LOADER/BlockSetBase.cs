/*
 * Defines settings objects that round-trip through XML. BlockSetBase fixes the read and write
 * sequence: readXml clears and then calls the virtual readProperty, while writeXml creates an
 * element named by XmlNodeTag and fills it through writeProperty. BlockSetXmlRoot works on whole
 * documents and keeps a snapshot of the last loaded or accepted state; IsDirty compares the
 * current serialized text with that snapshot, and resetDirty either retakes or restores it.
 * BlockSetTab is a root that holds a tab name, a background bitmap path, an all-select flag and
 * block and condition lists, and it clears, initializes and serializes the lists together with its
 * own fields.
 */
using System.Xml;

namespace VGX_LOADER
{
    /// <summary>
    /// ブロックセットアップ情報基本クラス
    /// </summary>
    public abstract class BlockSetBase
    {
        #region メンバ変数
        private BlockMonitorInfo m_oMonitorInfoRef = null;
        #endregion

        #region プロパティ
        /// <summary>
        /// システム情報
        /// </summary>
        public BlockMonitorInfo MonitorInfo
        {
            get { return m_oMonitorInfoRef; }
        }
        /// <summary>
        /// XMLタグ
        /// </summary>
        public abstract string XmlNodeTag
        {
            get;
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BlockSetBase( BlockMonitorInfo oMonitorInfo )
        {
            m_oMonitorInfoRef = oMonitorInfo;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 初期化
        /// </summary>
        public virtual void clear()
        {
        }
        /// <summary>
        /// 初期化
        /// </summary>
        public virtual void initialize()
        {
            // Calls the virtual clear, so in BlockSetTab initialize first clears both lists and
            // then the override initializes them.
            clear();
        }
        /// <summary>
        /// XMLから読込
        /// </summary>
        /// <param name="xmlItemNode"></param>
        public void readXml( System.Xml.XmlNode xmlItemNode )
        {
            // 初期化
            clear();
            // 各プロパティの設定を読込
            readProperty( xmlItemNode );
        }
        /// <summary>
        /// XMLに書込
        /// </summary>
        /// <param name="xmlDocument"></param>
        public System.Xml.XmlNode writeXml( System.Xml.XmlDocument xmlDocument )
        {
            // ブロックセットアップ情報の最上位タグを作成
            XmlNode xmlItemNode = xmlDocument.CreateElement( XmlNodeTag );

            // 各プロパティの設定を書込
            writeProperty( xmlDocument, xmlItemNode );

            // The element is returned detached; the caller appends it where it belongs, as
            // writeXml() does with the root.
            return xmlItemNode;
        }
        #endregion

        #region ローカルメソッド
        /// <summary>
        /// XMLから各プロパティを読込
        /// </summary>
        /// <param name="xmlItemNode"></param>
        protected virtual void readProperty( System.Xml.XmlNode xmlItemNode )
        {
        }
        /// <summary>
        /// XMLに各プロパティを書込
        /// </summary>
        /// <param name="xmlItemNode"></param>
        protected virtual void writeProperty( System.Xml.XmlDocument xmlDocument, System.Xml.XmlNode xmlItemNode )
        {
        }
        #endregion
    };

    /// <summary>
    /// ブロックセットアップ情報ルート基底クラス
    /// </summary>
    public abstract class BlockSetXmlRoot : BlockSetBase
    {
        #region メンバ変数
        /// <summary>
        /// Snapshot that IsDirty compares against and that resetDirty(true) restores;
        /// resetDirty(false) replaces it after each successful document read.
        /// </summary>
        private XmlDocument m_xmlOrgSetting = new XmlDocument();
        #endregion

        #region プロパティ
        /// <summary>
        /// ファイルに保存されたデータから変更されているかどうかを返します。
        /// </summary>
        public virtual bool IsDirty
        {
            // Each call serializes the whole tree again and compares it as text with the snapshot,
            // so element order and value formatting count as well as values.
            get { return writeXml().OuterXml != m_xmlOrgSetting.OuterXml; }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BlockSetXmlRoot( BlockMonitorInfo oMonitorInfo )
            : base( oMonitorInfo )
        {
        }
        #endregion

        #region メソッド
        /// <summary>
        /// ブロックセットアップ情報をXMLから読込
        /// </summary>
        /// <param name="xmlDocument"></param>
        public virtual void readXml( XmlDocument xmlDocument )
        {
            // Any exception during the read falls back to initialize, which clears the values; the
            // snapshot is then not retaken, so IsDirty keeps comparing against the earlier one.
            try
            {
                // ブロックセットアップ情報の最上位タグを取得
                XmlNode xmlItemNode = xmlDocument.SelectSingleNode( XmlNodeTag );

                // ブロックセットアップ情報の最上位タグが見つかれば
                if ( xmlItemNode != null )
                {
                    // XMLから読込
                    base.readXml( xmlItemNode );
                }

                // 変更されていないので、設定を保存
                resetDirty( false );
            }
            catch
            {
                // 読込中にエラーがあれば
                
                // 初期化
                initialize();
            }
        }
        /// <summary>
        /// ブロックセットアップ情報をXMLから読込
        /// </summary>
        /// <param name="strXml"></param>
        public virtual void readXml( string strXml )
        {
            try
            {
                // XMLファイルを読込
                XmlDocument xmlDocument = new XmlDocument();
                // Parse errors from LoadXml also end in initialize, so malformed text leaves a
                // cleared object instead of an exception.
                xmlDocument.LoadXml( strXml );

                // XMLから読込
                readXml( xmlDocument );
            }
            catch
            {
                // 読込中にエラーがあれば

                // 初期化
                initialize();
            }
        }
        /// <summary>
        /// ブロックセットアップ情報をXMLに書込
        /// </summary>
        public virtual XmlDocument writeXml()
        {
            // 戻り値を初期化
            XmlDocument xmlDocument = new XmlDocument();

            // Exceptions while writing are swallowed; the returned document may then be empty, and
            // IsDirty, copyTo and resetDirty use it as it is.
            try
            {
                // XMLに書込
                XmlNode xmlItemNode = writeXml( xmlDocument );
                // The detached root element becomes the document element here.
                xmlDocument.AppendChild( xmlItemNode );
            }
            catch
            {
            }

            return xmlDocument;
        }
        /// <summary>
        /// 指定したブロックセットアップ情報にコピーします。
        /// </summary>
        /// <param name="dest"></param>
        public virtual void copyTo( BlockSetXmlRoot dest )
        {
            // Copies by serializing this object and reading the result into dest; with the base
            // readXml, dest's snapshot is also reset, so dest reports no changes afterwards.
            dest.readXml( writeXml() );
        }
        /// <summary>
        /// ブロックセットアップ情報の「変更したかどうか」をリセットします。
        /// </summary>
        /// <param name="bResetSettng">true に設定すると、ファイルに保存された設定に戻します。</param>
        public void resetDirty( bool bResetSettng )
        {
            // true reads the snapshot back, and that read ends in resetDirty(false), which retakes
            // the snapshot from the restored values; false only takes a new snapshot of the
            // current state.
            if ( bResetSettng )
            {
                // 設定をファイルに保存した内容に戻す
                readXml( m_xmlOrgSetting );
            }
            else
            {
                // 現在の設定を保存
                m_xmlOrgSetting = writeXml();
            }
        }
        #endregion
    };

    /// <summary>
    /// タブ設定情報セットクラス
    /// </summary>
    public class BlockSetTab : BlockSetXmlRoot
    {
        #region 定数
        /// <summary>
        /// タブのXMLタグ
        /// </summary>
        public const string XML_TAG_TAB = "Tab";
        /// <summary>
        /// タブ名のXMLタグ
        /// </summary>
        public const string XML_TAG_TAB_NAME = "TabName";
        /// <summary>
        /// ビットマップパスのXMLタグ
        /// </summary>
        public const string XML_TAG_BITMAP_PATH = "BitmapPath";
        /// <summary>
        /// 全機能選択のXMLタグ
        /// </summary>
        public const string XML_TAG_ALL_SELECT = "AllSelect";
        #endregion

        #region メンバ変数
        private string m_strTabName = string.Empty;
        private string m_strBitmapPath = string.Empty;
        private bool m_bAllSelect = false;
        /// <summary>
        /// Both lists are created once in the constructor and never reassigned, so references from
        /// BlockList and ConditionList stay valid across clear, initialize and readXml.
        /// </summary>
        private BlockSetBlockItemList m_oBlockList = null;
        private BlockSetConditionItemList m_oConditionList = null;
        #endregion

        #region プロパティ
        /// <summary>
        /// XMLタグ
        /// </summary>
        public override string XmlNodeTag
        {
            get { return XML_TAG_TAB; }
        }
        /// <summary>
        /// タブ名称
        /// </summary>
        public string TabName
        {
            get { return m_strTabName; }
            set { m_strTabName = value; }
        }
        /// <summary>
        /// 背景画像ビットマップのパス
        /// </summary>
        public string BitmapPath
        {
            // Stored in relative form and returned as a full path; readProperty and writeProperty
            // move the stored form unchanged.
            get { return BlockDiagramPath.toFullPath( m_strBitmapPath ); }
            set { m_strBitmapPath = BlockDiagramPath.toRelativePath( value ); }
        }
        /// <summary>
        /// 「全機能を選択する」設定がされているかどうか
        /// </summary>
        public bool AllSelect
        {
            get { return m_bAllSelect; }
            set { m_bAllSelect = value; }
        }
        /// <summary>
        /// ブロック情報一覧
        /// </summary>
        public BlockSetBlockItemList BlockList
        {
            get { return m_oBlockList; }
        }
        /// <summary>
        /// 条件情報一覧
        /// </summary>
        public BlockSetConditionItemList ConditionList
        {
            get { return m_oConditionList; }
        }
        /// <summary>
        /// 各入力項目が設定されているかどうか
        /// </summary>
        public bool IsInputSetting
        {
            // True when any one of three conditions holds: a bitmap path is stored, or either list
            // reports input. All three are evaluated every time.
            get
            {
                // 戻り値を初期化
                bool bRet = false;

                // 背景画像が選択されている
                bRet |= !string.IsNullOrEmpty( m_strBitmapPath );
                // ブロック情報一覧が「入力している」
                bRet |= m_oBlockList.IsInputSetting;
                // 条件情報一覧が「入力している」
                bRet |= m_oConditionList.IsInputSetting;

                // 戻り値を返します。
                return bRet;
            }
        }
        /// <summary>
        /// 機能数
        /// </summary>
        public int MonitorFunctionCount
        {
            // Computed on every access by getTargetFunctionCount over this tab.
            get { return BlockMonitorInerface.getTargetFunctionCount( this ); }
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BlockSetTab( BlockMonitorInfo oMonitorInfo )
            : base( oMonitorInfo )
        {
            // Both lists receive the same system info this tab was given.
            m_oBlockList = new BlockSetBlockItemList( MonitorInfo );
            m_oConditionList = new BlockSetConditionItemList( MonitorInfo );
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 初期化
        /// </summary>
        public override void clear()
        {
            // Resets the two lists; the name, bitmap path and flag are replaced when readProperty
            // runs.
            base.clear();
            m_oBlockList.clear();
            m_oConditionList.clear();
        }
        /// <summary>
        /// 初期化
        /// </summary>
        public override void initialize()
        {
            base.initialize();
            m_oBlockList.initialize();
            m_oConditionList.initialize();
        }
        /// <summary>
        /// XMLから各プロパティを読込
        /// </summary>
        /// <param name="xmlItemNode"></param>
        protected override void readProperty( System.Xml.XmlNode xmlItemNode )
        {
            base.readProperty( xmlItemNode );

            // Missing child tags yield whatever readTextNode returns; AllSelect falls back to
            // false when its text does not convert.
            m_strTabName = BlockDiagramFunc.XmlFunc.readTextNode( xmlItemNode, XML_TAG_TAB_NAME );
            m_strBitmapPath = BlockDiagramFunc.XmlFunc.readTextNode( xmlItemNode, XML_TAG_BITMAP_PATH );
            m_bAllSelect = ConversionFunc.toBool( BlockDiagramFunc.XmlFunc.readTextNode( xmlItemNode, XML_TAG_ALL_SELECT ), false );
            m_oBlockList.readXml( xmlItemNode, true );
            m_oConditionList.readXml( xmlItemNode, true );
        }
        /// <summary>
        /// XMLに各プロパティを書込
        /// </summary>
        /// <param name="xmlItemNode"></param>
        protected override void writeProperty( System.Xml.XmlDocument xmlDocument, System.Xml.XmlNode xmlItemNode )
        {
            base.writeProperty( xmlDocument, xmlItemNode );

            // Child order is fixed by this sequence; because IsDirty compares text, two writes of
            // unchanged values produce the same XML only while this order stays the same.
            xmlItemNode.AppendChild( BlockDiagramFunc.XmlFunc.writeTextNode( xmlDocument, XML_TAG_TAB_NAME, m_strTabName ) );
            xmlItemNode.AppendChild( BlockDiagramFunc.XmlFunc.writeTextNode( xmlDocument, XML_TAG_BITMAP_PATH, m_strBitmapPath ) );
            // bool.ToString writes True or False, which is the text readProperty later passes to
            // ConversionFunc.toBool.
            xmlItemNode.AppendChild( BlockDiagramFunc.XmlFunc.writeTextNode( xmlDocument, XML_TAG_ALL_SELECT, m_bAllSelect.ToString() ) );
            xmlItemNode.AppendChild( m_oBlockList.writeXml( xmlDocument ) );
            xmlItemNode.AppendChild( m_oConditionList.writeXml( xmlDocument ) );
        }
        #endregion
    };
}
