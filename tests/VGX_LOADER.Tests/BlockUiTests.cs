/*
 * WinForms tests of the block diagram readouts, which are fed by BlockDiagramMonitorWorker reading
 * the simulated inverter, and of the set-value and setting dialogs. The tests call the helpers in
 * a fixed pattern. start launches the worker so that its progress reports arrive on pool threads.
 * pump then runs the message loop until an expected state shows up, or fails after a bounded wait.
 * closingMessageBoxes counts and closes the modal boxes that a dialog's OK button raises.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace VGX_LOADER.Tests
{
    public class BlockUiTests
    {
        private static BlockMonitorItem item(BlockMonitorInfo info, string funcNo, int bit = -1)
        {
            return info.SelectedIni.SelectMany(g => g).First(i => i.FuncNo == funcNo && i.Bit == bit);
        }

        // The readout's value label (added after the function-code label).
        private static Label value(Control readout)
        {
            return readout.Controls.OfType<Label>().Last();
        }

        // Runs the message loop until the condition holds (the worker reports through it).
        private static void pump(Func<bool> until)
        {
            // Up to 500 rounds of about 10 ms each, so roughly 5 seconds; the final assert turns a
            // timeout into a test failure.
            for (int i = 0; i < 500 && !until(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(until());
        }

        private static T find<T>(Control parent, string name = null) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                // A depth-first search that returns the first match in Controls order, or null
                // when nothing in the subtree matches.
                if (c is T && (name == null || c.Name == name)) return (T)c;
                T found = find<T>(c, name);
                if (found != null) return found;
            }
            return null;
        }

        // Closes each message box the action shows (they are modal) and counts them.
        private static int closingMessageBoxes(Action action)
        {
            int count = 0;
            // A WinForms Timer ticks from the message loop, and a modal message box runs its own
            // loop, so the ticks still fire while action is blocked inside the box.
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // ToList copies the matches first, because closing a form changes
                    // Application.OpenForms during the loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        count++;
                        f.Close();
                    }
                };
                timer.Start();
                action();
            }
            return count;
        }

        // Reports on the thread pool: under Mono the WinForms context may post them to another test's thread.
        private static void start(BlockDiagramMonitorWorker worker, BlockMonitorInerface monitor)
        {
            var context = SynchronizationContext.Current;
            // BackgroundWorker captures the current SynchronizationContext when RunWorkerAsync is
            // called. A plain context makes ProgressChanged run on the thread pool, and the
            // caller's context is put back right after. Handlers therefore run off the test
            // thread; the failure test collects its results in a ConcurrentQueue for this reason.
            SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
            worker.RunWorkerAsync(monitor);
            SynchronizationContext.SetSynchronizationContext(context);
        }

        [Fact]
        public void WorkerReadsTheSimulatedInverterIntoTheReadouts()
        {
            // Output frequency M09 with data format 3 (two decimals on this model).
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // Edits M09's line in a temp copy of the item file, changing the format field from 0
            // to 3. The info ini is then pointed at that copy.
            File.WriteAllText(Path.Combine(dir, "items.ini"), File.ReadAllText(BlockDiagramPath.combine("BlockMonitorItem_1_3.ini")).Replace("M09,,,0,500,0,", "M09,,,0,500,3,"));
            File.WriteAllText(Path.Combine(dir, "info.ini"), File.ReadAllText(BlockDiagramPath.combine(BlockMonitorInfo.FILENAME)).Replace("BlockMonitorItem_1_3.ini", Path.Combine(dir, "items.ini")));
            var info = new BlockMonitorInfo(Path.Combine(dir, "info.ini"));
            var tab = new BlockSetInfo(1, info)[0];
            // Blocks 0 and 2 watch the same bit, M14 bit 1, one with Positive logic and one with
            // Negative.
            tab.BlockList[0].selectItem(item(info, "M14", 1));
            tab.BlockList[1].selectItem(item(info, "M09"));
            tab.BlockList[1].Threshold = "25";
            tab.BlockList[2].selectItem(item(info, "M14", 1));
            tab.BlockList[2].DigitalLogic = BlockDiagramDef.DigitalLogic.Negative;
            var digital = (BlockDiagramDigitalMonitorControl)tab.BlockList[0].createControl(false);
            var analog = (BlockDiagramAnalogMonitorControl)tab.BlockList[1].createControl(false);
            var negative = (BlockDiagramDigitalMonitorControl)tab.BlockList[2].createControl(false);
            // The blocks are marked laid out only after their controls exist; pickupTargetFunction
            // collects laid-out blocks only.
            foreach (var block in tab.BlockList.Take(3)) block.IsLayouted = true;
            // 0x0002 sets bit 1 of M14. M09 = 3000 shows as "30.00" with two decimals, which is
            // above the threshold of 25 and so gives the overflow colour.
            PrdAdaptor.WriteFuncCode(SimInverter.SIM_ID, "M14", 0x0002);
            PrdAdaptor.WriteFuncCode(SimInverter.SIM_ID, "M09", 3000);

            var monitor = new BlockMonitorInerface();
            monitor.pickupTargetFunction(tab);
            var worker = new BlockDiagramMonitorWorker { MonitorInterval = 10, TargetKyoku = SimInverter.SIM_ID, PluralityRead = true };
            // The readouts are refreshed only on a Succeeded report.
            worker.ProgressChanged += (s, e) => { if (e.ProgressPercentage == (int)BlockDiagramMonitorWorker.ReadResult.Succeeded) monitor.updateData(); };
            start(worker, monitor);

            // With bit 1 on, the Positive readout shows the active colour and the Negative one
            // shows the inactive colour.
            pump(() => value(digital).BackColor == info.BlockMonitor.DigitalColor[true] && value(negative).BackColor == info.BlockMonitor.DigitalColor[false]
                && value(analog).Text == "30.00" && value(analog).BackColor == info.BlockMonitor.Analog_OverflowColor);
            Assert.Equal(30.0, analog.SetValue);
            // 0x0001 clears bit 1, so the Positive readout must turn inactive on a later read.
            PrdAdaptor.WriteFuncCode(SimInverter.SIM_ID, "M14", 0x0001);
            pump(() => value(digital).BackColor == info.BlockMonitor.DigitalColor[false]);
            // Waits for the worker to finish so that it does not keep reading into the next test.
            BlockDiagramMonitorWorker.cancelAsyncSafety(worker);
            pump(() => !worker.IsBusy);
        }

        [Fact]
        public void WorkerReportsFailedAndStopsWhenTheInverterDoesNotAnswer()
        {
            var info = new BlockMonitorInfo();
            var tab = new BlockSetInfo(1, info)[0];
            tab.BlockList[0].selectItem(item(info, "M09"));
            tab.BlockList[0].IsLayouted = true;
            var monitor = new BlockMonitorInerface();
            monitor.pickupTargetFunction(tab);
            // Station 5 does not answer in this setup, so the first read fails.
            var worker = new BlockDiagramMonitorWorker { MonitorInterval = 10, TargetKyoku = 5, PluralityRead = false };
            var results = new System.Collections.Concurrent.ConcurrentQueue<int>();
            worker.ProgressChanged += (s, e) => results.Enqueue(e.ProgressPercentage);
            start(worker, monitor);
            pump(() => !worker.IsBusy && results.Count > 0);
            // Exactly one report, Failed, and the worker has stopped by itself.
            Assert.Equal(new[] { (int)BlockDiagramMonitorWorker.ReadResult.Failed }, results.ToArray());
        }

        [Fact]
        public void SetValueDialogRefusesAValueOutsideTheLimitsAndReturnsAnAcceptedOne()
        {
            var info = new BlockMonitorInfo();
            using (var dlg = new Dialog_BlockDiagramSetValue(info, item(info, "F07")))
            {
                dlg.Show();
                var upDown = find<NumericUpDown>(dlg, "upDown");
                var ok = find<Button>(dlg, "button_OK");
                // 5000 is outside F07's limits. OK then shows exactly one message box and leaves
                // DialogResult unset.
                upDown.Text = "5000";
                Assert.Equal(1, closingMessageBoxes(() => ok.PerformClick()));
                Assert.NotEqual(DialogResult.OK, dlg.DialogResult);
                upDown.Text = "120";
                ok.PerformClick();
                Assert.Equal(DialogResult.OK, dlg.DialogResult);
                // An accepted value is given back as the ushort ComValue.
                Assert.Equal((ushort)120, dlg.ComValue);
            }
        }

        [Fact]
        public void SettingsDialogRegistersAnItemOnATabAndSavesAFileThatReadsBack()
        {
            var info = new BlockMonitorInfo();
            var set = new BlockSetInfo(1, info);
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            using (var dlg = new Dialog_BlockDiagramSetting(info, set, 1))
            {
                dlg.Show();
                find<TextBox>(dlg, "textBox_TabName").Text = "Drive";
                var grid = find<BlockSetBlockDataGridView>(dlg.Controls.OfType<TabControl>().Single().SelectedTab);
                grid.Rows[0].Selected = true;
                // The registration menu is two levels deep: top items open groups, and the groups
                // open the item entries. The entries are told apart by their
                // BlockSetMenuStripItemTag.
                var items = grid.ContextMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<ToolStripMenuItem>()).SelectMany(g => g.DropDownItems.OfType<ToolStripMenuItem>());
                items.First(m => (m.Tag as BlockSetMenuStripItemTag)?.Data.FuncNo == "M09").PerformClick();
                Assert.True(dlg.saveFile(path));
                // The set passed to the dialog is left unchanged by the registration and the save,
                // yet the saved file holds the registered M09, as the read-back below shows.
                Assert.False(set[1].BlockList[0].IsRegisted);
            }
            var read = new BlockSetInfo(1, new BlockMonitorInfo());
            Assert.True(read.readFromFile(path));
            Assert.Equal("Drive", read.getDisplayTabName(1));
            Assert.Equal("M09", read[1].BlockList[0].FuncNo);
        }
    }
}
