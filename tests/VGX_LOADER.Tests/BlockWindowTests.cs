/*
 * End-to-end tests that open the block diagram window from MainForm's menu and drive it the way a
 * user would. They reach private fields, handlers and WndProc by reflection. Modal dialogs block
 * the code that opens them, so the steps for a dialog are queued with WhenShown before the button
 * that opens it is pressed. A timer answers them once they are shown, and dialogs opened from
 * inside a dialog nest the same way. The window records its last setting file beside the exe. Each
 * test instance saves that file when it is built and puts it back in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace VGX_LOADER.Tests
{
    /// <summary>
    /// Block diagram jobs B2, B3, B5 through the window as MainForm opens it. They build the main window, so they run in
    /// its collection (apart from all other tests, the simulated inverter's among them).
    /// </summary>
    [Collection("MainWindow")]
    public class BlockWindowTests : IClassFixture<ProgramFiles>, IDisposable
    {
        /// <summary>
        /// Public and private instance members, so the tests can reach the forms' private fields
        /// and protected handlers.
        /// </summary>
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
        // The window records its last setting file beside the exe: put back what was there.
        private static readonly string Before = BlockDiagramPath.combine("BlockBeforeInfo.ini");
        /// <summary>
        /// Read when each test's class instance is built, which happens before WithWindow deletes
        /// the file. A null value means the file did not exist.
        /// </summary>
        private readonly string before = File.Exists(Before) ? File.ReadAllText(Before) : null;

        public void Dispose()
        {
            // Puts back the old text, or deletes the file if there was none before the test.
            if (before == null) File.Delete(Before); else File.WriteAllText(Before, before);
        }

        /// <summary>
        /// Looks the field up on the runtime type; a private field declared on a base class is not
        /// found this way.
        /// </summary>
        private static T Field<T>(object o, string name) => (T)o.GetType().GetField(name, Any).GetValue(o);

        /// <summary>
        /// The runtime types of the arguments select the overload, so an argument cannot be null.
        /// </summary>
        private static void Call(object o, string method, params object[] args) => o.GetType().GetMethod(method, Any, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(o, args);

        /// <summary>
        /// Raises Click through the protected OnClick, so it works for any Control field, including
        /// the start/stop CheckBox.
        /// </summary>
        private static void Press(object f, string button) => Call(Field<Control>(f, button), "OnClick", EventArgs.Empty);

        private static void Pump(int ms = 300)
        {
            // ms/10 rounds of 10 ms each; the default 300 gives 30 rounds.
            for (int i = 0; i < ms / 10; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        /// <summary>Runs act once on the first visible form of type T (a modal dialog), from a timer.</summary>
        private static void WhenShown<T>(Action<T> act, Func<Form, bool> match = null) where T : Form
        {
            // The tick fires inside a modal dialog's own message loop. The timer is disposed
            // before act runs, so act runs once even if it opens another modal dialog.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (match == null || match(f)));
                if (form != null) { timer.Dispose(); act(form); }
            };
            timer.Start();
        }

        private static void WhenFileDialog(string path) => WhenShown<Form>(f =>
        {
            // The file dialog form shows up as type "DialogForm". Its "owner" field,
            // "fileNameComboBox" and "openSaveButton" are private members of the WinForms runtime
            // in use, so another implementation breaks this helper.
            FileDialog dialog = Field<FileDialog>(f, "owner");
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = path;
            ((Button)typeof(FileDialog).GetField("openSaveButton", Any).GetValue(dialog)).PerformClick();
        }, f => f.GetType().Name == "DialogForm");

        /// <summary>
        /// Walks the whole control tree. The (T)(object) cast is needed because c is typed as
        /// Control.
        /// </summary>
        private static IEnumerable<T> All<T>(Control parent) => parent.Controls.Cast<Control>().SelectMany(c => (c is T ? new[] { (T)(object)c } : new T[0]).Concat(All<T>(c)));

        private static BlockDiagramMonitorControl Readout(Control parent, string funcNo) => All<BlockDiagramMonitorControl>(parent).First(c => c.FuncNo == funcNo);

        /// <summary>
        /// Two menu levels, the same layout as the registration menu in the setting dialog; First
        /// throws if no entry has that function code.
        /// </summary>
        private static ToolStripMenuItem MenuItem(ToolStripMenuItem root, string funcNo) => root.DropDownItems.OfType<ToolStripMenuItem>()
            .SelectMany(g => g.DropDownItems.OfType<ToolStripMenuItem>()).First(m => (m.Tag as BlockSetMenuStripItemTag)?.Data.FuncNo == funcNo);

        /// <summary>A right click (WM_CONTEXTMENU) at the point of the control, with the mouse moved there.</summary>
        private static void RightClick(Control c, Point at)
        {
            // The cursor is moved to the same screen point that goes into lParam, with y in the
            // high word and x in the low word of message 0x7B, so handlers that read
            // Cursor.Position see the click point.
            Point p = Cursor.Position = c.PointToScreen(at);
            typeof(Control).GetMethod("WndProc", Any).Invoke(c, new object[] { Message.Create(c.Handle, 0x7B, c.Handle, (IntPtr)((p.Y << 16) | p.X)) });
        }

        /// <summary>A block diagram window opened by the main window's menu (message boxes answered OK).</summary>
        private static void WithWindow(Action<BlockDiagramForm> act)
        {
            using (Timer boxes = new Timer { Interval = 50 })
            {
                boxes.Tick += (s, e) =>
                {
                    // Presses OK on a visible message box if it has an OK button, and otherwise
                    // closes it.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToArray())
                    {
                        Button ok = box.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "OK");
                        if (ok != null) ok.PerformClick(); else box.Close();
                    }
                };
                boxes.Start();
                // Deletes the recorded last setting so that the window starts from the default
                // setting, not from a file left by an earlier test.
                File.Delete(Before);
                MainForm main = new MainForm(new string[0], 0);
                try
                {
                    main.Show();
                    ((ToolStripMenuItem)main.GetType().GetField("BlockDiagramMonitor_ToolStripMenuItem", Any).GetValue(main)).PerformClick();
                    // Gives the window time to open. Single then requires exactly one block
                    // diagram child.
                    Pump();
                    act(main.MdiChildren.OfType<BlockDiagramForm>().Single());
                }
                finally
                {
                    // Runs even when act fails, so the main window never outlives its test.
                    main.Close();
                    main.Dispose();
                }
            }
        }

        // B2: in the settings dialog opened from the window, blocks and a condition are registered on a tab, a threshold set,
        // the grid sorted, the tab named and given a picture; Save As writes a file that reads back; OK hands it all to the
        // window; Open reads a setting file back in.
        [Fact]
        public void B2_SettingsDialogRegistersSavesAndOpensIntoTheWindow()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "set.xml"), picture = Path.Combine(dir, "tab.bmp");
            new Bitmap(40, 30).Save(picture);
            WithWindow(form =>
            {
                // Queued first because pressing button_Setting below blocks until this dialog
                // closes.
                WhenShown<Dialog_BlockDiagramSetting>(d =>
                {
                    var tabs = Field<BlockDiagramSettingTabControl>(d, "tabControl");
                    tabs.SelectedIndex = 1;
                    Field<TextBox>(d, "textBox_TabName").Text = "Drive";
                    BlockDiagramSettingTabPage page = tabs[1];
                    Field<TextBox>(page, "textBox_BitmapPath").Text = picture;
                    var grid = Field<BlockSetBlockDataGridView>(page, "dataGridView_BlockMonitor");
                    // M11 goes into row 0 and M09 into row 1. The threshold is set on row 1 (M09).
                    // Sorting by FuncNo then puts M09 first, which is why the asserts expect M09
                    // and threshold "50" at index 0.
                    foreach (var (row, funcNo) in new[] { (0, "M11"), (1, "M09") })
                    {
                        grid.ClearSelection();
                        grid.Rows[row].Selected = true;
                        MenuItem(Field<ToolStripMenuItem>(page, "menuItem_Block_Regist"), funcNo).PerformClick();
                    }
                    var conditions = Field<BlockSetConditionDataGridView>(page, "dataGridView_ConditionMonitor");
                    conditions.Rows[0].Selected = true;
                    MenuItem(Field<ToolStripMenuItem>(page, "menuItem_Condition_Regist"), "M13").PerformClick();
                    // The value is typed through the grid's editing control, so the grid's own
                    // commit path stores it.
                    grid.CurrentCell = grid.Rows[1].Cells["Column_Block_Threshold"];
                    grid.BeginEdit(false);
                    grid.EditingControl.Text = "50";
                    grid.EndEdit();
                    Call(grid, "OnColumnHeaderMouseClick", new DataGridViewCellMouseEventArgs(grid.Columns["Column_Block_FuncNo"].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                    // Queued before Save As, which opens the modal file dialog.
                    WhenFileDialog(path);
                    Press(d, "button_SaveAs");
                    Press(d, "button_OK");
                });
                Press(form, "button_Setting");
                BlockSetInfo set = Field<BlockSetInfo>(form, "m_oSetInfo");
                Assert.Equal(new[] { "M09", "M11" }, set[1].BlockList.Take(2).Select(b => b.FuncNo));
                Assert.Equal("50", set[1].BlockList[0].Threshold);
                Assert.Equal("M13", set[1].ConditionList[0].FuncNo);
                BlockDiagramTabPage shown = Field<BlockDiagramTabControl>(form, "tabControl")[1];
                // The tab name is shown as the Text of the tab page that holds the readout page.
                Assert.Equal("Drive", shown.Parent.Text);
                Assert.Equal(new Size(40, 30), Field<PictureBox>(shown, "pictureBox").Image.Size);
                var read = new BlockSetInfo(9, new BlockMonitorInfo());
                Assert.True(read.readFromFile(path));
                // The file saved from the dialog matches the setting that the window holds after
                // OK.
                Assert.Equal(set.writeXml().OuterXml, read.writeXml().OuterXml);
                Assert.Equal(picture, read[1].BitmapPath);

                WhenShown<Dialog_BlockDiagramSetting>(d =>
                {
                    // The second round opens the shipped default file instead. After OK, block 0
                    // of tab 1 is no longer registered.
                    WhenFileDialog(BlockDiagramPath.combine("DefaultBlock1.xml"));
                    Press(d, "button_Open");
                    Press(d, "button_OK");
                });
                Press(form, "button_Setting");
                Assert.False(Field<BlockSetInfo>(form, "m_oSetInfo")[1].BlockList[0].IsRegisted);
            });
        }

        // B3: the layout editor opened from the settings dialog places a readout where the menu opened, drags one,
        // moves the chosen one by keys and removes one; the window shows the result.
        [Fact]
        public void B3_LayoutEditorPlacesDragsAndRemovesReadouts()
        {
            WithWindow(form =>
            {
                Point m09 = Point.Empty;
                WhenShown<Dialog_BlockDiagramSetting>(d =>
                {
                    BlockDiagramSettingTabPage page = Field<BlockDiagramSettingTabControl>(d, "tabControl")[0];
                    // Nested: this is queued inside the setting dialog's step, before
                    // button_Layout opens the layout editor.
                    WhenShown<Dialog_BlockDiagramLayout>(l =>
                    {
                        var picture = Field<Control>(l, "pictureBox");
                                                // Right-clicking M11 and choosing Remove takes it
                                                // off the picture.
                                                RightClick(Readout(picture, "M11"), new Point(5, 5));
                        Field<ToolStripMenuItem>(l, "menuItem_Remove").PerformClick();
                        // Right-clicking the empty picture at (150, 170) and assigning M11 puts
                        // M11 back at that point, as the assert below checks.
                        RightClick(picture, new Point(150, 170));
                        MenuItem(Field<ToolStripMenuItem>(l, "menuItem_Assign"), "M11").PerformClick();
                        var readout = Readout(picture, "M09");
                        // The drag from (5, 5) to (25, 15) moves M09 by (20, 10), and Ctrl+Right
                        // on the chosen readout adds 10 to x, so the expected shift is (30, 10).
                        m09 = readout.Location + new Size(30, 10);
                        Call(readout, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                        Call(readout, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 25, 15, 0));
                        Call(readout, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 25, 15, 0));
                        Call(l, "OnKeyDown", new KeyEventArgs(Keys.Right | Keys.Control));
                        Press(l, "button_OK");
                    });
                    Press(page, "button_Layout");
                    Press(d, "button_OK");
                });
                Press(form, "button_Setting");
                Control shown = Field<BlockDiagramTabControl>(form, "tabControl")[0];
                Assert.Equal(new Point(150, 170), Readout(shown, "M11").Location);
                Assert.Equal(m09, Readout(shown, "M09").Location);
                // Still 4 readouts, because M11 was removed and then placed again.
                Assert.Equal(4, All<BlockDiagramMonitorControl>(shown).Count());
            });
        }

        // B5: while the window monitors, a double-click on a writable readout opens the set-value dialog; the accepted value
        // is written to the simulated inverter and comes back through the monitor.
        [Fact]
        public void B5_SetValueFromTheMonitoringWindowReachesTheInverter()
        {
            // Kept so that F07 can be written back at the end.
            ushort old = PrdAdaptor.ReadFuncCode("F07");
            WithWindow(form =>
            {
                // Starts monitoring, then waits for reads to begin.
                Press(form, "checkBox_StartStop");
                Pump(500);
                var readout = Readout(Field<BlockDiagramTabControl>(form, "tabControl")[0], "F07");
                int inkLeftOfSpinButtons = 0;
                WhenShown<Dialog_BlockDiagramSetValue>(d =>
                {
                    NumericUpDown box = Field<NumericUpDown>(d, "upDown");
                    box.Text = "123";
                    // Screenshots the box after a short pump and counts dark pixels in its left
                    // half, staying 2 pixels inside the edge.
                    using (var shot = new Bitmap(box.Width, box.Height))
                    {
                        Pump(200);
                        using (Graphics g = Graphics.FromImage(shot)) g.CopyFromScreen(box.PointToScreen(Point.Empty), Point.Empty, box.Size);
                        for (int x = 2; x < box.Width / 2; x++)
                            for (int y = 2; y < box.Height - 2; y++) if (shot.GetPixel(x, y).GetBrightness() < 0.5f) inkLeftOfSpinButtons++;
                    }
                    Press(d, "button_OK");
                });
                // Opens the modal set-value dialog; the call returns after the queued step presses
                // OK.
                Call(readout, "OnDoubleClick", EventArgs.Empty);
                Assert.NotEqual(0, inkLeftOfSpinButtons);   // the typed value is drawn where it can be read
                // The accepted value is written to the inverter, and a later read shows it in the
                // readout.
                Assert.Equal(123, PrdAdaptor.ReadFuncCode("F07"));
                Pump(500);
                Assert.Equal("123", readout.Controls.OfType<Label>().Last().Text);
                // Stops monitoring before F07 is restored.
                Press(form, "checkBox_StartStop");
                Pump(500);
                PrdAdaptor.WriteFuncCode(SimInverter.SIM_ID, "F07", old);
            });
        }
    }
}
