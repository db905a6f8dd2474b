/*
 * Checks, for two UI cultures, that the typed resources, the main form's component resources and a
 * dialog's title set in its constructor all give that culture's text. The test switches the
 * thread's UI culture and restores it afterwards.
 */
using System.Globalization;
using System.ComponentModel;
using System.Threading;
using VGX_LOADER.Properties;
using VGX_RTM_Dialog;
using Xunit;

namespace VGX_LOADER.Tests
{
    public class LanguageTests
    {
        // MainForm sets the UI culture to ja-JP or en from the stored language; the satellite ja/ gives the Japanese texts.
        [Theory]
        [InlineData("ja-JP", "警告", "ファイル(&F)", "情報")]
        [InlineData("en", "Warning", "&File", "Information")]
        public void UiCultureChoosesTheTexts(string culture, string warning, string fileMenu, string dialogTitle)
        {
            CultureInfo old = Thread.CurrentThread.CurrentUICulture;
            try
            {
                // Set first, because each lookup and the dialog's constructor read the culture
                // current when they run.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
                Assert.Equal(warning, Resources.Str_Warning);
                var mainForm = new ComponentResourceManager(typeof(MainForm));
                Assert.Equal(fileMenu, mainForm.GetString("File_ToolStripMenuItem.Text"));
                using (var dialog = new ErrorDialog_MonitorOutside())
                {
                    Assert.Equal(dialogTitle, dialog.Text);
                }
            }
            finally
            {
                // Restored even when an assertion throws.
                Thread.CurrentThread.CurrentUICulture = old;
            }
        }
    }
}
