/*
 * Base of the loader's sub windows. A sub window reports its name in English, the key that is
 * independent of the display language.
 */
using System.Windows.Forms;

namespace VGX_LOADER
{
    public class FormSub : Form
    {
        /// <summary>
        /// 英語のフォーム名 (既定はコントロール名)
        /// </summary>
        public virtual string GetFormNameOfEnglish()
        {
            return Name;
        }
    }
}
