using System;
using System.Linq;
using System.Windows.Forms;
using VGX_LOADER.FormSource.ConnectionForm;
using Xunit;

namespace VGX_LOADER.Tests
{
    [Collection("SimInverter")]
    public class ConnectionTests
    {
        /// <summary>Runs act on the first shown form of type T (a modal dialog opened by a click).</summary>
        private static void WhenShown<T>(Action<T> act) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    timer.Dispose();
                    act(form);
                }
            };
            timer.Start();
        }

        private static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        [Fact]
        public void StationSetInConnectionFormIsStoredOnOk()
        {
            SimInverter.Station sim = SimInverter.Stations[0];
            try
            {
                using (ConnectionForm form = new ConnectionForm(false, true))
                {
                    form.Show();
                    DataGridView grid = (DataGridView)form.Controls["dataGridConnect"];
                    Assert.Equal(32, grid.Rows.Count);
                    Assert.Equal("SIM", grid.Rows[0].Cells[5].Value);
                    grid.CurrentCell = grid.Rows[1].Cells[4];
                    WhenShown<ConnectInputDialog>(d =>
                    {
                        d.Controls.OfType<TextBox>().Single().Text = "Line 2";
                        d.Controls.OfType<ComboBox>().Single().SelectedItem = "5";
                        ((Button)d.AcceptButton).PerformClick();
                    });
                    Click(form, "buttonSetting");
                    Assert.Equal("5", grid.Rows[1].Cells[5].Value);
                    Click(form, "buttonOK");
                }
                ConnectViewDataLine line = new ConnectionApi().getData().dataLines[1];
                Assert.Equal(5, line.nID);
                Assert.Equal("Line 2", line.szName);
            }
            finally
            {
                SimInverter.Stations[0] = sim;
                SimInverter.Stations[1] = null;
            }
        }
    }
}
