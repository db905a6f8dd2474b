/*
 * Stores the 16-bit value read for one function number, together with a read-failed flag, and
 * renders the pair as "number,value" text. The flag starts as true, so the text shows "***" until
 * a caller stores a value and sets IsReadFailed to false. The map passed to the constructor is
 * only kept and handed back through AllFunctionMap. getOnOff reads single bits of the stored
 * value.
 */
namespace VGX_LOADER
{
    /// <summary>ブロックモニタファンクションクラス</summary>
    public class BlockMonitorFunction
    {
        /// <summary>ファンクション読み出し失敗の文字列表現</summary>
        public const string READ_FAILED_STRING = "***";

        /// <summary>値</summary>
        private ushort m_usValue;

        /// <summary>全ファンクションマップの参照</summary>
        private BlockMonitorFunctionMap m_oAllFunctionMapRef;

        /// <summary>ファンクションNo</summary>
        private string m_strFuncNo = string.Empty;

        /// <summary>ファンクション読み出し失敗チェック</summary>
        private bool m_bReadFailed = true;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strFuncNo">ファンクションNo</param>
        /// <param name="oAllFunctionMap">全ファンクションマップの参照</param>
        public BlockMonitorFunction(string strFuncNo, BlockMonitorFunctionMap oAllFunctionMap)
        {
            this.m_strFuncNo = strFuncNo;
            this.m_oAllFunctionMapRef = oAllFunctionMap;
        }

        /// <summary>
        /// ファンクションNo
        /// </summary>
        public string FuncNo
        {
            get { return this.m_strFuncNo; }
        }

        /// <summary>
        /// 値
        /// </summary>
        public ushort Value
        {
            get { return this.m_usValue; }
            set { this.m_usValue = value; }
        }

        /// <summary>
        /// 値の文字列表現
        /// </summary>
        private string ValueString
        {
            get
            {
                // A failed read hides the stored number but does not clear it, so Value can still
                // return a value that was set earlier.
                if (m_bReadFailed) return READ_FAILED_STRING; // 読み出し失敗

                return this.m_usValue.ToString();
            }
        }

        /// <summary>
        /// ファンクション読み出し失敗チェック
        /// </summary>
        public bool IsReadFailed
        {
            get { return this.m_bReadFailed; }
            set { this.m_bReadFailed = value; }
        }

        /// <summary>
        /// 全ファンクションマップの参照
        /// </summary>
        public BlockMonitorFunctionMap AllFunctionMap
        {
            get { return this.m_oAllFunctionMapRef; }
        }

        /// <summary>
        /// 文字列表記を取得します
        /// </summary>
        /// <returns>文字列表記</returns>
        public override string ToString()
        {
            // With number "12" and value 5 the result is "12,5"; if the read failed it is
            // "12,***".
            return string.Format("{0},{1}", this.m_strFuncNo, this.ValueString);
        }

        /// <summary>
        /// ONかOFFかを取得
        /// </summary>
        public bool getOnOff(int nBit)
        {
            // The value is shifted right by nBit and its lowest bit is tested. For a value of 5
            // (binary 101), bit 2 gives true and bit 1 gives false. Bits 16 to 31 are always zero,
            // so they give false.
            return ((this.m_usValue >> nBit) & 1) == 1 ? true : false;
        }
    }
}
