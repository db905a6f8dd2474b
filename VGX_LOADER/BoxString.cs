/*
 * Extracts the text between a start character and an end character, and keeps the source with that
 * span cut out. Each findString call overwrites the fields that the read-only properties return;
 * before any call the positions are NPOS and the strings are empty.
 */
using System;

namespace VGX_LOADER
{
    public class BoxString
    {
        public const int NPOS = -1;
        private char m_szStartToken = ' ';
        private char m_szEndToken = ' ';
        private int m_nStartPos = BoxString.NPOS;
        private int m_nEndPos = BoxString.NPOS;
        private string m_strSource = string.Empty;
        private string m_strFind = string.Empty;
        private string m_strRest = string.Empty;

        public BoxString(char szStartToken, char szEndToken)
        {
            this.m_szStartToken = szStartToken;
            this.m_szEndToken = szEndToken;
        }

        /// <summary>
        /// Both tokens are searched the same way, either first or last occurrence. For "ab[cd]ef"
        /// with '[' and ']', the positions are 2 and 5, Find is "cd" and Rest is "abef".
        /// </summary>
        public bool findString(string strSource, bool bFindLast)
        {
            bool bFind = false;
            this.m_strSource = strSource;

            // 先頭と終端を探し、その位置の配列を記録
            this.m_nStartPos = bFindLast ? strSource.LastIndexOf(this.m_szStartToken) : strSource.IndexOf(this.m_szStartToken);
            this.m_nEndPos = bFindLast ? strSource.LastIndexOf(this.m_szEndToken) : strSource.IndexOf(this.m_szEndToken);

            // The end must come after the start. An end token before the start token fails, and so
            // does using one character for both tokens, since both searches return the same index.
            if ((this.m_nStartPos != BoxString.NPOS) && (this.m_nEndPos > this.m_nStartPos))
            {
                // 中央の文字列を取得
                this.m_strFind = strSource.Substring(this.m_nStartPos + 1, this.m_nEndPos - this.m_nStartPos - 1);

                // 左右の文字列を取得
                this.m_strRest = strSource.Substring(0, this.m_nStartPos) + strSource.Substring(this.m_nEndPos + 1);

                bFind = true;
            }
            else
            {
                // On failure both positions are reset, and Rest holds the whole source.
                this.m_nStartPos = BoxString.NPOS;
                this.m_nEndPos = BoxString.NPOS;
                this.m_strFind = string.Empty;
                this.m_strRest = strSource;
            }
            return (bFind);
        }


        public int StartPos
        {
            get { return this.m_nStartPos; }
        }

        public int EndPos
        {
            get { return this.m_nEndPos; }
        }

        public string Source
        {
            get { return this.m_strSource; }
        }

        public string Find
        {
            get { return this.m_strFind; }
        }

        public string FindWithToken
        {
            // Rebuilds the span from the stored tokens, so it is only meaningful after a
            // successful find.
            get { return string.Format("{0}{1}{2}", this.m_szStartToken, this.m_strFind, this.m_szEndToken); }
        }

        public string Rest
        {
            get { return this.m_strRest; }
        }
    }
}
