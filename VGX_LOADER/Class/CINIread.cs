/*
 * Reads and writes string values in an INI file through the Windows profile functions. cIni holds
 * the file name that every read and write uses, and the outer CINIread class only nests cIni.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;


namespace VGX_LOADER.Class
{
    class CINIread
    {



    public class cIni
    {

        /// <summary>
        /// Size of the read buffer; GetPrivateProfileString cuts longer values to fit.
        /// </summary>
        private const int BUFF_LEN = 256;

        #region DLLインポート 
        [DllImport("kernel32.dll")]
        private static extern UInt32 GetPrivateProfileString(
               string lpApplicationName,
               string lpKeyName,
               string lpDefault,
               StringBuilder StringBuilder,
               UInt32 nSize,
               string lpFileName);

        [DllImport("kernel32.dll")]
        private static extern UInt32 WritePrivateProfileString(
            string lpApplicationName,
            string lpEntryName,
            string lpEntryString,
            string lpFileName);
        #endregion

        private string m_strIniFileName;    // ファイル名


        public cIni(string strIniFileName)
        {
            m_strIniFileName = strIniFileName;
        }

        ~cIni()
        {
        }

        public string GetIniString(string lpszSection, string lpszEntry, string lpszDefault)
        {
            // The capacity, not the length, is passed as nSize, so Windows writes at most 256
            // characters including the terminating null.
            StringBuilder sb = new StringBuilder(BUFF_LEN);

            // The returned character count is ignored. When the section or key is missing,
            // lpDefault is copied into the buffer, and the buffer content is what the method
            // returns.
            GetPrivateProfileString
                   (
                        lpszSection,                // キーが入っているセクションの名前
                        lpszEntry,                  // 取り出したいキーの名前
                        lpszDefault,                // 取り出したいキー名が見つからない時に戻す文字列
                        sb,                         // 取り出した文字列を代入する変数
                        System.Convert.ToUInt32(sb.Capacity),      // 上記変数のサイズ
                        m_strIniFileName);          // ini ファイル名

            return sb.ToString();
        }


        public string GetIniString(string lpszSection, string lpszEntry)
        {
            // A null default makes a missing key come back as an empty string.
            string strDefault = null;

            return GetIniString(lpszSection, lpszEntry, strDefault);
        }

        public bool SetIniString(string lpszSection, string lpszEntry, string lpszString)
        {
            UInt32 result = WritePrivateProfileString(
                lpszSection,        // セクション名
                lpszEntry,          // キー名
                lpszString,         // 指定するキーの値
                m_strIniFileName    // ini ファイル
            );

            // WritePrivateProfileString returns zero on failure and nonzero on success, so false
            // means the file was not written.
            if (result > 0)
            {
                return true;
            }
            return false;
        }

    }
        
    }
}
