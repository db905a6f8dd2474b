/*
 * Wraps one CINIread.cIni opened on the given path and adds typed reads over its string get and
 * set. Every getter reads the raw entry with an empty-string default. The int and Color getters
 * pass that text, together with the caller's default, on to ConversionFunc.
 */
using System.Drawing;
using VGX_LOADER.Class;

namespace VGX_LOADER
{
    /// <summary>
    /// ブロック線図監視のINIファイル読み書き（cIniを使用）
    /// </summary>
    public class BlockDiagramInifile
    {
        private CINIread.cIni m_oIni;

        public BlockDiagramInifile(string strFilePath)
        {
            m_oIni = new CINIread.cIni(strFilePath);
        }

        /// <summary>文字列を取得（無ければ空文字）</summary>
        public string GetIniString(string strSection, string strEntry)
        {
            return m_oIni.GetIniString(strSection, strEntry, string.Empty);
        }

        /// <summary>文字列を書込</summary>
        public bool SetIniString(string strSection, string strEntry, string strValue)
        {
            return m_oIni.SetIniString(strSection, strEntry, strValue);
        }

        /// <summary>整数を取得</summary>
        public int GetIniInt(string strSection, string strEntry, int nDefault)
        {
            return ConversionFunc.toInt(GetIniString(strSection, strEntry), nDefault);
        }

        /// <summary>色を取得（カラー名 | R,G,B | R,G,B,A）</summary>
        public Color GetIniColor(string strSection, string strEntry, Color crDefault)
        {
            string strValue = GetIniString(strSection, strEntry);
            // A missing or empty entry returns crDefault without calling toColor; any other text
            // goes to toColor with the same default.
            return string.IsNullOrEmpty(strValue) ? crDefault : ConversionFunc.toColor(strValue, crDefault);
        }
    }
}
