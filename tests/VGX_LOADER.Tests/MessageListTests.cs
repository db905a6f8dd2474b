/*
 * Checks that a message added to the shared message list appears as a grid row. It also checks
 * that the lock menu item sets the list's unlock flag and empties the switch-view label, and that
 * the clear item empties the grid.
 */
using System.Windows.Forms;
using Xunit;

namespace VGX_LOADER.Tests
{
    public class MessageListTests
    {
        [Fact]
        public void SharedMessageShowsAsRowAndMenuSetsUnlockAndClears()
        {
            // The list comes from ShareData.SubData rather than from the form, so the finally
            // block empties it and resets unlock for later tests.
            ShareData.MessageList list = ShareData.SubData.MsgList;
            try
            {
                using (MessageListForm form = new MessageListForm())
                {
                    form.Show();
                    DataGridView grid = (DataGridView)form.Controls["messageGridView"];
                    Label label = (Label)form.Controls["label_SwitchView"];
                    Assert.Equal(Properties.Resources.ViewChanger, label.Text);
                    list.MsgData.Rows.Add("Connected");
                    Assert.Equal("Connected", grid.Rows[0].Cells[0].Value);
                    form.MainMenuStrip.Items["lockToolSriptMenuItem"].PerformClick();
                    Assert.True(list.unlock);
                    Assert.Equal("", label.Text);
                    form.MainMenuStrip.Items["clearToolScriptMenuItem"].PerformClick();
                    Assert.Equal(0, grid.Rows.Count);
                }
            }
            finally
            {
                list.Clear();
                list.unlock = false;
            }
        }
    }
}
