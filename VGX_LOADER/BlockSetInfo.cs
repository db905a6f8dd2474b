/*
 * Holds one MDI window's block diagram settings (a tab list plus the selected Kisyu and
 * generation) and moves them to and from an XML file. The constructor builds the tab list and then
 * calls initialize, which resets the tabs, gives the first tab the default bitmap when that file
 * exists, and clears the dirty state. writeToFile and readFromFile record the path only on
 * success, and they report any exception as false. readTemplateFile reads like readFromFile but
 * keeps the earlier save path and records the template path instead. The readProperty and
 * writeProperty overrides add the Kisyu, generation and tab list to the base class's properties.
 */
using System.Xml;
using System.IO;
using System.Windows.Forms;


namespace VGX_LOADER
{
    public class BlockSetInfo : BlockSetXmlRoot
    {
        public const string EXT = "xml";      //拡張子

        /// <summary>
        /// Format pattern filled with the MDI number by getDefaultFileName; for example, window 2
        /// gives "BlockSetInfo2.xml".
        /// </summary>
        private const string DEFAULT_FILENAME = "BlockSetInfo{0}.xml";	// デフォルトのファイル名

        // XMLのタグ
        public const string XML_TAG_BLOCK_SET_INFO = "BlockSetInfo";            // ブロックセット情報
        public const string XML_TAG_KISYU = "Kisyu";            // 機種
        public const string XML_TAG_GENERATION = "Generation";          // 世代

        /// <summary>
        /// Created in the constructor from the base class's MonitorInfo, and used by clear,
        /// initialize, the indexer and XML read/write.
        /// </summary>
        private BlockSetTabList m_oTabList;

        // メンバ変数
        private int m_nMDIFormNo = 1;		        // MDIの番号
        /// <summary>
        /// Stays empty until a read or write succeeds. While it is empty, FilePath falls back to
        /// the default file name for this MDI number.
        /// </summary>
        private string m_strFilePath = string.Empty;		    // ファイルパス
        /// <summary>
        /// Set only by a successful readTemplateFile; in this class it is read only by IsLoaded.
        /// </summary>
        private string m_strTemplateFilePath = string.Empty;    // テンプレートファイルパス

        public BlockSetInfo(int nMDIFormNo, BlockMonitorInfo oMonitorInfo)
            :base(oMonitorInfo)
        {
            this.m_nMDIFormNo = nMDIFormNo;

            // Must exist before initialize runs on the next line, because initialize resets the
            // tabs and may assign the first tab's bitmap.
            m_oTabList = new BlockSetTabList(MonitorInfo);

            initialize();
        }

        // プロパティ
        public override string XmlNodeTag
        {
            get { return XML_TAG_BLOCK_SET_INFO; }
        }

        public int MDIFormNo
        {
            get { return this.m_nMDIFormNo; }
        }

        public string DefaultFileName
        {
            get { return getDefaultFileName(this.m_nMDIFormNo); }
        }

        public string FilePath
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m_strFilePath))
                {
                    // フルパス指定の場合は、そのまま返す
                    return this.m_strFilePath;
                }
                // No path is held yet, so the default name for this window (for example
                // "BlockSetInfo1.xml") is passed to BlockDiagramPath.combine.
                return BlockDiagramPath.combine(DefaultFileName);
            }
        }

        public string FileName
        {
            get { return Path.GetFileName(FilePath); }
        }

        public bool IsLoaded
        {
            get
            {
                // True after a successful write, a normal read or a template read, because each of
                // these sets one of the two paths.
                return (!string.IsNullOrEmpty(this.m_strFilePath)
                    || !string.IsNullOrEmpty(this.m_strTemplateFilePath));
            }
        }

        public bool IsSaved
        {
            get
            {
                // A template read does not count, since it leaves m_strFilePath unchanged. A
                // recorded path whose file has since been deleted also gives false.
                return (!string.IsNullOrEmpty(this.m_strFilePath) && File.Exists(this.m_strFilePath));
            }
        }

        public BlockSetTab this[int nTabIndex]
        {
            get { return this.m_oTabList[nTabIndex]; }
        }

        // メソッド
        public override void clear()
        {
            // Only contents are cleared here; the file and template paths are kept.
            base.clear();
            this.m_oTabList.clear();
        }

        public override void initialize()
        {
            base.initialize();
            this.m_oTabList.initialize();
            // The default bitmap is assigned only when that file exists and there is at least one
            // tab to receive it.
            if ((File.Exists(MonitorInfo.DefaultBlock1BitmapFilePath) && this.m_oTabList.Count > 0))
            {
                this.m_oTabList[0].BitmapPath = MonitorInfo.DefaultBlock1BitmapFilePath;

            }
            // A freshly initialized set counts as unchanged, so no save prompt appears before the
            // user edits anything.
            resetDirty(false);
        }

        public bool writeToFile(string strFilePath)   // XMLファイルへ書き出し
        {
            bool bWrite = false;
            try
            {
                XmlDocument xmlDocument = writeXml();
                xmlDocument.Save(strFilePath);

                // Reached only after Save has not thrown, so a failed write keeps the previous
                // path. The dirty state is not reset here; BlockSetInfoAcs.save does that.
                this.m_strFilePath = strFilePath;
                bWrite = true;      // 書き出し成功
            }
            catch
            {
                //	書き出し失敗
            }
            // Any exception from building or saving the document ends up as false with no message;
            // the caller has to report it.
            return bWrite;
        }

        public bool readFromFile(string strFilePath) // XMLファイルから読み込み
        {
            bool bRead = false;
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                // With no resolver, the loader does not fetch external resources such as DTDs or
                // entities referenced by the file.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(strFilePath);
                readXml(xmlDocument);

                // On any load or parse exception this line is skipped, so the previous path is
                // kept.
                this.m_strFilePath = strFilePath;
                bRead = true;       // 読み込み成功
            }
            catch
            {
                //	読み込み失敗
            }
            return bRead;
        }

        public bool readTemplateFile(string strFilePath) // テンプレートとしてXMLファイルを読み込み
        {
            bool bRead = false;
            // 保存用ファイルパスは保持しておく
            string strSavePath = this.m_strFilePath;
            // readFromFile overwrites m_strFilePath on success, which is why it was saved first.
            // It is restored below whether or not the read worked.
            bRead = readFromFile(strFilePath);
            if (bRead)
            {
                // テンプレートファイルパス（読み込み時のパス）を記録しす。
                // テンプレートファイルを使った場合、編集領域を開くと強制的に名前を付けて保存が実行される
                this.m_strTemplateFilePath = strFilePath;
            }
            // 保存用ファイルパスは元に戻しておく
            this.m_strFilePath = strSavePath;

            return (bRead);
        }

        public void createClone(ref BlockSetInfo oCopyInfo)
        {
            // With a null target, a new instance is made for this MDI number. An existing target
            // is filled in place and keeps its own MDI number.
            if (oCopyInfo == null)
            {
                oCopyInfo = new BlockSetInfo(this.m_nMDIFormNo, MonitorInfo);
            }

            base.copyTo(oCopyInfo);
            // The file path is copied here because it is a private field of this class. The
            // template path is not copied.
            oCopyInfo.m_strFilePath = this.m_strFilePath;
        }

        public string getDisplayTabName(int nTabIndex)
        {
            string strName = this.m_oTabList[nTabIndex].TabName;
            // An empty or null tab name is replaced by the default name the selected INI gives for
            // that index.
            if (string.IsNullOrEmpty(strName)) strName = MonitorInfo.SelectedIni.getDefaultTabName(nTabIndex);

            return strName;
        }

        // static メソッドの定義
        public static string getDefaultFileName(int nMDIFormNo)
        {
            return string.Format(BlockSetInfo.DEFAULT_FILENAME, nMDIFormNo);
        }
        #region XML Read Write

        protected override void readProperty(XmlNode xmlItemNode)
        {
            base.readProperty(xmlItemNode);

            byte byKisyu = (byte)0;
            byte byGeneration = (byte)0;

            // 機種、世代を取得
            if (byte.TryParse(BlockDiagramFunc.XmlFunc.readTextNode(xmlItemNode, XML_TAG_KISYU), out byKisyu) &&
                byte.TryParse(BlockDiagramFunc.XmlFunc.readTextNode(xmlItemNode, XML_TAG_GENERATION), out byGeneration))
            {
                // Applied only when both values parse as bytes (0 to 255). If either tag is
                // missing or, for example, holds "300", the current selection is kept.
                MonitorInfo.selectKisyu(byKisyu, byGeneration);
            }

            this.m_oTabList.readXml(xmlItemNode, true);
        }

        protected override void writeProperty(XmlDocument xmlDocument, XmlNode xmlItemNode)
        {
            base.writeProperty(xmlDocument, xmlItemNode);

            // 機種情報を記録
            xmlItemNode.AppendChild(BlockDiagramFunc.XmlFunc.writeTextNode(xmlDocument, XML_TAG_KISYU, MonitorInfo.SelectedKisyu.ToString()));

            // 世代情報を記録
            xmlItemNode.AppendChild(BlockDiagramFunc.XmlFunc.writeTextNode(xmlDocument, XML_TAG_GENERATION, MonitorInfo.SelectedGeneration.ToString()));

            // The Kisyu and generation are written as decimal strings, which readProperty parses
            // back with byte.TryParse.
            xmlItemNode.AppendChild(this.m_oTabList.writeXml(xmlDocument));
        }

        #endregion

    }
}
