/*
 * The factory destination passwords (encoded) that VgxPasswordChecker registers on construction.
 * Their source is not part of this build, so the list is empty and only the passwords added
 * through VgxPasswordChecker.AddAllPassword are accepted.
 */
using System.Collections.Generic;

namespace VGX_LOADER.Password
{
    public class AcsInfo
    {
        private List<string> m_oEncodedPasswords = new List<string>();

        public int InfoNum
        {
            get { return m_oEncodedPasswords.Count; }
        }

        public string this[int nIndex]
        {
            get { return m_oEncodedPasswords[nIndex]; }
        }
    }
}
