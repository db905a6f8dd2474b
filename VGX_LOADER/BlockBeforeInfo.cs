/*
 * Keeps one path, the block set info file, in an ini file whose location comes from
 * BlockDiagramPath.combine, with a single field between reads and writes. The field holds the path
 * in relative form: the BlockSetInfoPath setter converts a value to relative and the getter
 * converts it back to full. readFromFile and writeToFile move the stored text unchanged, so the
 * ini entry holds the relative form too.
 */
namespace VGX_LOADER
{
    /// <summary>
    /// ブロックセットアップ起動前情報セットクラス
    /// </summary>
    public class BlockBeforeInfo
    {
        #region 定数
        /// <summary>
        /// ブロックセットアップ起動前情報ファイル名
        /// </summary>
        private const string FILENAME = "BlockBeforeInfo.ini";

        // セクション
        private const string INI_SECTION_BLOCKSETIMFO = "BlockSetInfo";
        // エントリー
        private const string INI_ENTRY_FILEPATH = "FilePath";
        #endregion

        #region メンバ変数
        /// <summary>
        /// Relative form of the path, copied to and from the ini entry without conversion.
        /// </summary>
        private string m_strBlockSetInfoPath = string.Empty;
        #endregion

        #region プロパティ
        /// <summary>
        /// ファイルパス
        /// </summary>
        public string FilePath
        {
            get { return BlockDiagramPath.combine( FILENAME ); }
        }
        /// <summary>
        /// ブロックの設定情報ファイルのフルパス
        /// </summary>
        public string BlockSetInfoPath
        {
            get { return BlockDiagramPath.toFullPath( m_strBlockSetInfoPath ); }
            set { m_strBlockSetInfoPath = BlockDiagramPath.toRelativePath( value ); }
        }
        #endregion

        /// <summary>
        /// ファイルから読込
        /// </summary>
        public void readFromFile()
        {
            BlockDiagramInifile oFile = new BlockDiagramInifile( FilePath );

            // Replaces the field with the raw ini text; the text becomes a full path only when
            // BlockSetInfoPath is read.
            m_strBlockSetInfoPath = oFile.GetIniString( INI_SECTION_BLOCKSETIMFO, INI_ENTRY_FILEPATH );
        }
        /// <summary>
        /// ファイルに書込
        /// </summary>
        public void writeToFile()
        {
            BlockDiagramInifile oFile = new BlockDiagramInifile( FilePath );

            oFile.SetIniString( INI_SECTION_BLOCKSETIMFO, INI_ENTRY_FILEPATH, m_strBlockSetInfoPath );
        }
    }
}
