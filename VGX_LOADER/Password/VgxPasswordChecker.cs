/*
 * Checks entered text against two PasswordChecker lists. Passwords added at run time through
 * AddAllPassword are tried first, and on any other result the passwords decoded from the AcsInfo
 * entries at construction decide the outcome.
 */
namespace VGX_LOADER.Password
{
	//==============================Class VgxPasswordChecker===================================
	// TASK : パスワードチェックの肩代わりをするクラス
	// CODE : 
	//=====================================================================================
    public class VgxPasswordChecker
    {
        /// <summary>
        /// Filled once by the constructor from AcsInfo; ReadIniPassword clears it first, so reading
        /// again does not pile up entries.
        /// </summary>
        private PasswordChecker m_oIniPassword = new PasswordChecker();
        /// <summary>
        /// Empty until AddAllPassword is called.
        /// </summary>
        private PasswordChecker m_oAllPassword = new PasswordChecker();

        //=================================================================================
        // TASK : コンストラクタ
        // PARM : なし
        // RETN : なし
        // NOTE : 
        //=================================================================================
        public VgxPasswordChecker()
        {
            // INIファイルに格納されているパスワードを読み込む
            ReadIniPassword();
        }

        //=================================================================================
        // TASK : 全体用パスワードを追加する
        // PARM : strPassword - [I]パスワード文字列(""は無効)
        // RETN : 登録結果
        // NOTE : 
        //=================================================================================
        public PasswordChecker.AddPasswordResult AddAllPassword(string strPassword)
        {
            // The result of the underlying AddPassword is returned unchanged.
            return m_oAllPassword.AddPassword(strPassword);
        }

        //=================================================================================
        // TASK : パスワードのチェック
        // PARM : strTarget - [I]入力文字列
        // RETN : 
        // NOTE : 
        //=================================================================================
        public PasswordChecker.AttestsResult Attests(string strTarget)
        {
            // パスワードチェック(全体設定)
            PasswordChecker.AttestsResult eResult = m_oAllPassword.Attests(strTarget);
            
            // Success from the run-time list returns at once. Otherwise its result is dropped and
            // the INI list's result is returned, whatever it is.
            if (eResult == PasswordChecker.AttestsResult.Succeeded) 
            {
                return eResult;
            }
            else
            {
                // パスワードチェック(工場出荷設定)
                eResult = m_oIniPassword.Attests(strTarget);
                return eResult;
            }
        }


        //=================================================================================
        // TASK : パスワードチェッカにINIファイルからの読み込んだパスワードを登録する
        // PARM : なし
        // RETN : なし
        // NOTE : 
        //=================================================================================
        void ReadIniPassword()
        {
            m_oIniPassword.ClearPassword();

            // 工場用仕向けチェック機能
            AcsInfo oAcsInfo = new AcsInfo();

            // Each of the InfoNum entries is an encoded string passed to the single-string
            // overload.
            for (int i = 0; i < oAcsInfo.InfoNum; i++)
            {
                ReadIniPassword(oAcsInfo[i]);
            }
        }

        void ReadIniPassword(string strEncodePass)
        {
            string strDecodePass = string.Empty;

            // Entries that fail to decode are skipped. An input too short to decode still succeeds
            // with an empty string, which is then passed to AddPassword.
            if (PasswordDecoder.TryDecode(strEncodePass,out strDecodePass))
            {
                m_oIniPassword.AddPassword(strDecodePass);
            }
        }
    }
}
