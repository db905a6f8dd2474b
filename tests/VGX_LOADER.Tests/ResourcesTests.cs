/*
 * Checks that the generated Properties.Resources accessors return the expected strings, format
 * templates and bitmaps. It also checks that ErrorDialog_MonitorOutside takes its caption, button
 * text and a layout without overlaps from its resources.
 */
using System.Linq;
using VGX_LOADER.Properties;
using VGX_RTM_Dialog;
using Xunit;

namespace VGX_LOADER.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void PropertiesResourcesGiveStringsFormatsAndImages()
        {
            Assert.Equal("Warning", Resources.Str_Warning);
            // The status-bar timers and the block diagram window format these with their arguments.
            Assert.Equal("Station 3: ", string.Format(Resources.Str_StatusHeader, 3));
            Assert.Contains("BlockMonitorInfo.ini", string.Format(Resources.WarnMsg_BlockDiagram_NumOfTabError, 1, 8, "BlockMonitorInfo.ini"));
            // The easy menu cuts 80x80 cells up to (240, 320); the main window makes the toolbar strip transparent.
            using (var sprite = Resources.EasyMenu_Whole)
            {
                // With 80x80 cells whose top-left corners reach (240, 320), the last cell ends at
                // 320 across and 400 down, which sets these lower bounds.
                Assert.True(sprite.Width >= 320 && sprite.Height >= 400);
            }
            // Makes the same call the main window makes on the toolbar strip, so a bitmap that
            // does not accept it fails here.
            Resources.Toolbar.MakeTransparent(System.Drawing.Color.Silver);
            Assert.Equal(32, Resources.idr_main.Width);
        }

        [Fact]
        public void ErrorDialogTakesItsTextsAndLayoutFromItsResx()
        {
            using (var dialog = new ErrorDialog_MonitorOutside())
            {
                Assert.Equal("Information", dialog.Text);
                // Controls are indexed by Name so the lines below can pick designer controls;
                // ToDictionary throws if two top-level controls share a name.
                var texts = dialog.Controls.Cast<System.Windows.Forms.Control>().ToDictionary(c => c.Name, c => c);
                Assert.Equal("OK", texts["button_OK"].Text);
                Assert.False(string.IsNullOrEmpty(texts["label1"].Text));
                // Comparing bounds catches resx layout values that would make the label cover the
                // button or the icon.
                Assert.False(texts["label1"].Bounds.IntersectsWith(texts["button_OK"].Bounds));
                Assert.False(texts["label1"].Bounds.IntersectsWith(texts["Icon_Box"].Bounds));
            }
        }
    }
}
