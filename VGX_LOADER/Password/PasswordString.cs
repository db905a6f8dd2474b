/*
 * Rules for password strings. '@' in a registered password is a wildcard that matches any one
 * character (PasswordDecoder.RestoreWildcard writes it); an entered password may not contain it.
 */
namespace VGX_LOADER.Password
{
    public static class PasswordString
    {
        public const char WILDCARD = '@';

        /** 使用可能か (追加用ならワイルドカード可) */
        public static bool IsEnable(string strPassword, bool isForAdd)
        {
            if (string.IsNullOrEmpty(strPassword))
            {
                return false;
            }
            return isForAdd || strPassword.IndexOf(WILDCARD) < 0;
        }

        /** 登録パスワードと入力が一致するか */
        public static bool IsMatch(string strPassword, string strTarget)
        {
            if (strPassword.Length != strTarget.Length)
            {
                return false;
            }
            for (int i = 0; i < strPassword.Length; i++)
            {
                if (strPassword[i] != WILDCARD && strPassword[i] != strTarget[i])
                {
                    return false;
                }
            }
            return true;
        }
    }
}
