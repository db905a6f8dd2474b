/*
 * Drives the connection form, the communication form, the initialization dialog and the date-time
 * dialog through their real WinForms controls against the shared simulated inverter. Each test
 * then checks that what was entered lands in SimInverter state, or comes back through
 * ConnectionApi and PrdAdaptor. Modal dialogs opened by a button click are answered by WhenShown,
 * which must be armed before the click. Tests that change SimInverter.Stations, Settings or
 * ConnectType put them back in finally blocks. The "SimInverter" collection keeps xUnit from
 * running these tests in parallel with other classes using the same simulator.
 */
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
            // A WinForms timer ticks through the UI message loop, so it keeps firing while a modal
            // dialog's own loop is running; it polls every 50 ms until the dialog appears.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // The Visible filter skips forms of type T that exist but are not yet on screen,
                // so act never runs against a half-built dialog.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null)
                {
                    // The timer is disposed before act runs, so a tick raised while act pumps
                    // messages (for example when accepting the dialog) cannot call act a second
                    // time.
                    timer.Dispose();
                    act(form);
                }
            };
            // PerformClick on the opening button blocks until the modal dialog closes, so this
            // must be called before that click.
            timer.Start();
        }

        /// <summary>
        /// The search includes nested containers and takes the first match; it throws when no
        /// control has that name, and the cast fails if the match is not a Button.
        /// </summary>
        private static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        /// <summary>A user's click on a row's Check box (the grid's own mouse handling), then the focus leaves the grid.</summary>
        private static void ClickCheck(DataGridView grid, int row)
        {
            // Column 0 is the row's check box column; the cell's displayed rectangle gives the
            // point to click.
            System.Drawing.Rectangle box = grid.GetCellDisplayRectangle(0, row, false);
            // The click lands in the middle of the cell: one left click with no wheel delta.
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, box.X + box.Width / 2, box.Y + box.Height / 2, 0);
            foreach (string step in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
            {
                // The protected grid handlers are invoked through reflection in down, up, click
                // order, so the grid's own logic toggles the check box rather than the test
                // setting the cell value.
                typeof(DataGridView).GetMethod(step, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(grid, new object[] { click });
            }
            // Without EndEdit the toggled value would stay uncommitted in the edit control and
            // would not be saved.
            grid.EndEdit();
        }

        [Fact]
        public void StationSetInConnectionFormIsStoredOnOk()
        {
            // Station 0 is saved so the finally block can restore it; station 1 is simply cleared
            // there.
            SimInverter.Station sim = SimInverter.Stations[0];
            try
            {
                using (ConnectionForm form = new ConnectionForm(false, true))
                {
                    form.Show();
                    DataGridView grid = (DataGridView)form.Controls["dataGridConnect"];
                    // The grid always shows 32 rows; row 0 is the simulator, whose column 5 shows
                    // "SIM".
                    Assert.Equal(32, grid.Rows.Count);
                    Assert.Equal("SIM", grid.Rows[0].Cells[5].Value);
                    // The current cell picks the row that buttonSetting edits, here row 1.
                    grid.CurrentCell = grid.Rows[1].Cells[4];
                    // The dialog handler is armed first; it enters the name, chooses "5" and
                    // accepts, and the click below then blocks until that happens.
                    WhenShown<ConnectInputDialog>(d =>
                    {
                        d.Controls.OfType<TextBox>().Single().Text = "Line 2";
                        d.Controls.OfType<ComboBox>().Single().SelectedItem = "5";
                        ((Button)d.AcceptButton).PerformClick();
                    });
                    Click(form, "buttonSetting");
                    Assert.Equal("5", grid.Rows[1].Cells[5].Value);
                    // Ticking row 1 makes OK store it as checked.
                    ClickCheck(grid, 1);
                    Click(form, "buttonOK");
                }
                // A fresh ConnectionApi reads what OK stored: the ticked state, the ID parsed from
                // "5", and the typed name.
                ConnectViewDataLine line = new ConnectionApi().getData().dataLines[1];
                Assert.True(line.bCheck);
                Assert.Equal(5, line.nID);
                Assert.Equal("Line 2", line.szName);
                // The displayed "Unknown" state is not written back: the simulator stays online.
                Assert.True(SimInverter.IsOnline(SimInverter.SIM_ID));
            }
            finally
            {
                SimInverter.Stations[0] = sim;
                SimInverter.Stations[1] = null;
            }
        }
        [Fact]
        public void SpeedChosenInCommunicationFormComesBackWhenReopened()
        {
            // A copy of the settings dictionary is kept so the finally block can refill the same
            // dictionary instance.
            var saved = new System.Collections.Generic.Dictionary<int, SPrdSupData_View>(SimInverter.Settings);
            int type = SimInverter.ConnectType;
            // With connect type 0 the baud rate list has five entries.
            SimInverter.ConnectType = 0;
            try
            {
                using (CommunicationForm form = new CommunicationForm(true))
                {
                    form.Show();
                    ComboBox speed = (ComboBox)form.Controls.Find("Baudrate_comboBox", true)[0];
                    Assert.Equal(5, speed.Items.Count);
                    // Index 3 is the entry that reads "19200bps" when the form is reopened.
                    speed.SelectedIndex = 3;
                    Click(form, "OK_button");
                }
                // A second form instance reads the stored setting, not anything left in the first
                // form.
                using (CommunicationForm form = new CommunicationForm(true))
                {
                    form.Show();
                    ComboBox speed = (ComboBox)form.Controls.Find("Baudrate_comboBox", true)[0];
                    Assert.Equal("19200bps", speed.SelectedItem);
                }
            }
            finally
            {
                SimInverter.ConnectType = type;
                SimInverter.Settings.Clear();
                foreach (var pair in saved)
                {
                    SimInverter.Settings[pair.Key] = pair.Value;
                }
            }
        }
        [Fact]
        public void InitializationDialogListsTheShippedModelsVoltagesAndCapacities()
        {
            using (var dialog = new VGX_Dialog.Dialog_Initialization())
            {
                // The type combo has to be filled before InitDialog, which then picks a definition
                // file whose name starts with VGX_FuncDef_1300_.
                dialog.AddComboBox_Type(0);
                Assert.True(dialog.InitDialog());
                Assert.StartsWith("VGX_FuncDef_1300_", System.IO.Path.GetFileName(dialog.FilePath));
                // The combos are taken in control order: index 3 holds voltages, index 4
                // capacities.
                ComboBox[] combos = dialog.Controls.OfType<ComboBox>().ToArray();
                Assert.Equal(new object[] { "200", "400" }, combos[3].Items.Cast<object>());
                combos[3].SelectedIndex = 1;
                Assert.Equal(new object[] { "0.75", "1.5", "2.2", "3.7" }, combos[4].Items.Cast<object>());
                combos[4].SelectedIndex = 2;
                // After choosing "400" and "2.2", VoltageIndex and CapacityIndex report the
                // selected indexes 1 and 2.
                Assert.Equal(1, dialog.VoltageIndex);
                Assert.Equal(2, dialog.CapacityIndex);
            }
        }

        [Fact]
        public void DateTimeDialogWritesThePcClockToTheInverter()
        {
            // Writing succeeds, and X01 then reads the year 2026 and X06 the seconds 7.
            Assert.True(VGX_Dialog.Dialog_InvDateTime.SendDateTime(new DateTime(2026, 12, 18, 13, 5, 7)));
            Assert.Equal(2026, PrdAdaptor.ReadFuncCode("X01"));
            Assert.Equal(7, PrdAdaptor.ReadFuncCode("X06"));
        }
        [Fact]
        public void ConnectionCheckShowsTheSimulatorOnlineAndAnAbsentStationInError()
        {
            // Station 1 gets ID 5, which the simulator does not answer.
            SimInverter.Stations[1] = new SimInverter.Station { nid = 5, szName = "Absent" };
            try
            {
                using (ConnectionForm form = new ConnectionForm(false, true))
                {
                    form.Show();
                    // The simulator is shown ticked: a click unticks it; the absent station is ticked by a click.
                    ClickCheck((DataGridView)form.Controls["dataGridConnect"], 0);
                    ClickCheck((DataGridView)form.Controls["dataGridConnect"], 1);
                    Click(form, "buttonConnectCheck");
                    // After the first check, the stored ticks follow the clicks: the simulator 0,
                    // the absent station 1.
                    Assert.Equal(new[] { 0, 1 }, new[] { SimInverter.Stations[0].bCheck, SimInverter.Stations[1].bCheck });
                    // Ticking the simulator again makes the second check cover both rows.
                    ClickCheck((DataGridView)form.Controls["dataGridConnect"], 0);
                    Click(form, "buttonConnectCheck");
                    DataGridViewRowCollection rows = ((DataGridView)form.Controls["dataGridConnect"]).Rows;
                    Assert.Equal(new object[] { "Online", "SIM-VG" }, new[] { rows[0].Cells[2].Value, rows[0].Cells[3].Value });
                    // The absent station ends in Error with the unknown-model text from the
                    // resources.
                    Assert.Equal(new object[] { "Error", Properties.Resources.Str_KisyuUnknown }, new[] { rows[1].Cells[2].Value, rows[1].Cells[3].Value });
                }
            }
            finally
            {
                SimInverter.Stations[1] = null;
            }
        }
        [Fact]
        public void DeletedStationIsGoneAtOnceAndBackOnCancel()
        {
            // Station 1 is added so there is something to delete; the finally block clears it
            // again.
            SimInverter.Stations[1] = new SimInverter.Station { nid = 5, szName = "Spare" };
            try
            {
                using (ConnectionForm form = new ConnectionForm(false, true))
                {
                    form.Show();
                    DataGridView grid = (DataGridView)form.Controls["dataGridConnect"];
                    grid.CurrentCell = grid.Rows[1].Cells[4];
                    Click(form, "buttonDelete");
                    // Delete removes the station from the simulator at once, before OK or Cancel.
                    Assert.Null(SimInverter.Stations[1]);
                    Click(form, "buttonCancel");
                }
                // Cancel writes the earlier list back, so a fresh ConnectionApi sees "Spare"
                // again.
                Assert.Equal("Spare", new ConnectionApi().getData().dataLines[1].szName);
            }
            finally
            {
                SimInverter.Stations[1] = null;
            }
        }
    }
}
