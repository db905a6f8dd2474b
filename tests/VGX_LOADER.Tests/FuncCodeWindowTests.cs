/*
 * Drives the function-code window inside a real MainForm against the simulated inverter, using the
 * same handlers, buttons and dialogs a user reaches. The constructor shows MainForm and starts a
 * 50 ms WinForms timer. The timer runs on the UI thread, so it keeps firing inside every modal
 * loop, and its handler answers open modal forms with the steps queued by Answer. Each test
 * therefore queues its answers before the call that opens a dialog. Helpers find controls by name,
 * find grid rows by the code in column 1, and reach private handlers and fields through
 * reflection. Unexpected message boxes and forms left open are recorded in messages, which several
 * tests assert empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VGX_Dialog;
using Xunit;

namespace VGX_LOADER.Tests
{
    /// <summary>Jobs F1-F17: the function-code window as MainForm opens it, against the simulated inverter.</summary>
    [Collection("SimInverter")]
    public class FuncCodeWindowTests : IDisposable
    {
        private const short SIM = SimInverter.SIM_ID;
        // MainForm sets the definition files' language; it is put back for the tests that run next.
        private readonly int country = API.TargetCountry;
        /// <summary>
        /// xUnit creates a new instance for each test, so every test gets its own MainForm, timer
        /// and step queue.
        /// </summary>
        private readonly MainForm main = new MainForm(new string[0], 0);
        private readonly Timer timer = new Timer { Interval = 50 };
        private readonly List<Func<Form, bool>> steps = new List<Func<Form, bool>>();
        /// <summary>Texts of message boxes no step expected (closed with OK), names of other forms left open 5 s (cancelled).</summary>
        private readonly List<string> messages = new List<string>();
        /// <summary>
        /// Counts how many ticks each unmatched modal form has stayed open.
        /// </summary>
        private readonly Dictionary<Form, int> waiting = new Dictionary<Form, int>();

        public FuncCodeWindowTests()
        {
            main.Show();
            // Answers the modal forms the job opens (each step once); progress dialogs close by themselves.
            timer.Tick += (s, e) =>
            {
                // Works on a snapshot, because answering a form can close it or open another and
                // so change OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    // The first queued step that accepts the form handles it and is used up. Steps
                    // that match no open form stay queued.
                    var step = steps.FirstOrDefault(a => a(f));
                    if (step != null)
                    {
                        steps.Remove(step);
                    }
                    else if (f.GetType().Name == "MessageBoxForm")
                    {
                        // Reads the box's private text so tests can compare it with resource
                        // strings, then closes the box with OK.
                        messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
                        f.DialogResult = DialogResult.OK;
                    }
                    else if ((waiting[f] = waiting.TryGetValue(f, out int n) ? n + 1 : 1) > 100)
                    {
                        messages.Add(f.GetType().Name);
                        f.DialogResult = DialogResult.Cancel;
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
            main.Dispose();
            // Restores the definition language that MainForm changed.
            API.TargetCountry = country;
        }

        private void Answer(params Func<Form, bool>[] answers)
        {
            steps.AddRange(answers);
        }

        private static Func<Form, bool> On<T>(Action<T> act) where T : Form
        {
            // The predicate tests and acts in one call: it returns true only after running the
            // action on a form of type T.
            return f => { if (!(f is T)) return false; act((T)f); return true; };
        }

        private static Func<Form, bool> Box(DialogResult result)
        {
            return f => { if (f.GetType().Name != "MessageBoxForm") return false; f.DialogResult = result; return true; };
        }

        /// <summary>
        /// Clicks the first control with that name anywhere below parent; it throws if there is
        /// none.
        /// </summary>
        private static void Click(Control parent, string name)
        {
            ((IButtonControl)parent.Controls.Find(name, true)[0]).PerformClick();
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        private static object Call(object target, string method, params object[] args)
        {
            // Looks the method up by name alone, so it expects a single method of that name.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        private static T Field<T>(object target, string name)
        {
            // Always reads the field as declared on FuncCodeForm, whatever the target's runtime
            // type.
            return (T)typeof(FuncCodeForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        private static TreeNode Node(FuncCodeForm w, string name)
        {
            return Find<TreeView>(w, "LET_treeView_FuncCode").Nodes.Find(name, true)[0];
        }

        private static DataGridView Grid(FuncCodeForm w)
        {
            return Find<DataGridView>(w, "LET_dataGridView");
        }

        private static DataGridViewRow Row(FuncCodeForm w, string code)
        {
            // Column 1 holds the code. First also searches hidden rows and throws when no row has
            // the code.
            return Grid(w).Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == code);
        }

        private static string[] Shown(FuncCodeForm w)
        {
            // Only visible rows count, so the result reflects the tree node and search filters.
            return Grid(w).Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => (string)r.Cells[1].Value).ToArray();
        }

        private FuncCodeForm Active()
        {
            // The last function-code child in MdiChildren, taken as the window just opened.
            return main.MdiChildren.OfType<FuncCodeForm>().Last();
        }

        /// <summary>File > New with the initial choices of Dialog_Initialization.</summary>
        private FuncCodeForm NewWindow()
        {
            // The answer is queued before the click, because the click blocks in the dialog's
            // modal loop.
            Answer(On<Dialog_Initialization>(d => d.AcceptButton.PerformClick()));
            Call(main, "New_ToolStripButton_Click", main, EventArgs.Empty);
            return Active();
        }

        /// <summary>A parameter file of the simulated model with the given values, saved by the data layer.</summary>
        private static string ParameterFile(params object[] codeValues)
        {
            var collection = new WrapFuncCodeCollection();
            Assert.Equal(0, collection.init(API.DefineFiles()[0].Path, API.ToModelIndex(6), 0, 0, 0, 0));
            // Arguments come in code/value pairs, e.g. ("F03", 1800, "F07", 12.5).
            for (int i = 0; i < codeValues.Length; i += 2)
            {
                collection.getFuncCode((string)codeValues[i]).setValue(Convert.ToDouble(codeValues[i + 1]));
            }
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".FN1");
            Assert.Equal(0, collection.writeToFile(path));
            return path;
        }

        /// <summary>Sets a value through the window's set dialog (the Setting button).</summary>
        private static void SetValue(FuncCodeWindowTests t, FuncCodeForm w, string code, string value)
        {
            // Column 3 holds the setting value that the Setting button edits.
            Grid(w).CurrentCell = Row(w, code).Cells[3];
            t.Answer(On<Dialog_FuncCodeSet>(d => { d.SetVal(value); Click(d, "button_OK"); }));
            Click(w, "LET_button_Setting");
        }

        /// <summary>Types a value into a code's setting cell and leaves the cell, as a user does.</summary>
        private static void GridEdit(FuncCodeForm w, string code, string typed)
        {
            DataGridView grid = Grid(w);
            grid.CurrentCell = Row(w, code).Cells[3];
            grid.BeginEdit(true);
            grid.EditingControl.Text = typed;
            grid.EndEdit();
            // Moving to F08 leaves the edited cell so its edit is committed; because of this, the
            // helper cannot edit F08 itself.
            grid.CurrentCell = Row(w, "F08").Cells[3];
        }

        [Fact]
        public void F01_NewWindowShowsTheDefinitionFilesCodesAtTheirFactoryValues()
        {
            FuncCodeForm w = NewWindow();
            // 51 codes are shown. y98 stays hidden until a secret level is decoded (see F15).
            Assert.Equal(51, Shown(w).Length);
            Assert.DoesNotContain("y98", Shown(w));
            // Columns 1, 3, 7, 8 and 9 hold the code, the setting, the factory value, and the
            // lower and upper limits 50 and 30000.
            Assert.Equal(new object[] { "F03", "1500", "1500", "50", "30000" }, new[] { 1, 3, 7, 8, 9 }.Select(c => Row(w, "F03").Cells[c].Value));
        }

        [Fact]
        public void F02_OpeningAParameterFileFillsTheGrid()
        {
            Assert.True(main.FuncCodeForm_Making_Inv_OpenFile(ParameterFile("F03", 1800, "F07", 12.5)));
            FuncCodeForm w = Active();
            // Column 0 holds "*" for a value that differs from factory.
            Assert.Equal(new object[] { "*", "1800", "1500" }, new[] { 0, 3, 7 }.Select(c => Row(w, "F03").Cells[c].Value));
            Assert.Equal("12.5", Row(w, "F07").Cells[3].Value);
        }

        [Fact]
        public void F03_ReadFromTheInverterShowsItsFactoryValues()
        {
            // 0 is the target inverter. false is the flag that F17 sets to true to open trace-back
            // data read-only.
            main.CreateFuncCodeFormByInverterRead(0, false);
            Assert.Equal(new object[] { "1500", "5.0" }, new[] { "F03", "F07" }.Select(c => Row(Active(), c).Cells[3].Value));
        }

        [Fact]
        public void F04_EditUndoAndFactoryValue()
        {
            FuncCodeForm w = NewWindow();
            SetValue(this, w, "F07", "7.5");
            Assert.Equal(new object[] { 7.5, "7.5", "*" }, new object[] { w.getFuncCodeCollection().getFuncCode("F07").getValue(), Row(w, "F07").Cells[3].Value, Row(w, "F07").Cells[0].Value });
            // Undo restores F07's factory 5.0; after the second edit, the factory-value command
            // resets it and clears the "*" mark.
            w.LET_DataGridView_Undo();
            Assert.Equal(5.0, w.getFuncCodeCollection().getFuncCode("F07").getValue());
            SetValue(this, w, "F07", "9.0");
            w.LET_SetFactoryValue();
            Assert.Equal(new object[] { 5.0, "" }, new object[] { w.getFuncCodeCollection().getFuncCode("F07").getValue(), Row(w, "F07").Cells[0].Value });
        }

        [Theory]
        [InlineData("1700", 1700.0)]
        [InlineData("99999", 1500.0)]     // out of range: warned and kept
        public void F04_GridEditTakesValuesInsideTheRangeOnly(string typed, double value)
        {
            FuncCodeForm w = NewWindow();
            GridEdit(w, "F03", typed);
            // The cell shows value.ToString(), so the rejected case still reads "1500".
            Assert.Equal(new object[] { value, value.ToString() }, new object[] { w.getFuncCodeCollection().getFuncCode("F03").getValue(), Row(w, "F03").Cells[3].Value });
            // The cell shows the kept value and can be edited again.
            GridEdit(w, "F03", "1600");
            Assert.Equal(1600.0, w.getFuncCodeCollection().getFuncCode("F03").getValue());
        }

        [Fact]
        public void F04_GridEditsAreUndoneOneByOne()
        {
            FuncCodeForm w = NewWindow();
            GridEdit(w, "F03", "1700");
            GridEdit(w, "F07", "6.5");
            // Each undo reverts one grid edit, newest first: F07 back to 5.0, then F03 back to
            // 1500.
            w.LET_DataGridView_Undo();
            Assert.Equal(new object[] { 1700.0, 5.0, "5.0" }, new object[] { w.getFuncCodeCollection().getFuncCode("F03").getValue(), w.getFuncCodeCollection().getFuncCode("F07").getValue(), Row(w, "F07").Cells[3].Value });
            w.LET_DataGridView_Undo();
            Assert.Equal(new object[] { 1500.0, "1500" }, new object[] { w.getFuncCodeCollection().getFuncCode("F03").getValue(), Row(w, "F03").Cells[3].Value });
        }

        [Fact]
        public void F05_WriteOfTheChangedCodesReadsBackFromTheInverter()
        {
            FuncCodeForm w = NewWindow();
            SetValue(this, w, "F08", "4.2");
            // Two answers in order: the write-select dialog, then the message box after the write.
            // 4.2 reaches the inverter as word 42.
            Answer(On<Dialog_FuncWriteSelect>(d => Click(d, "button_OK")), Box(DialogResult.OK));
            Click(w, "LET_button_Writ");
            Assert.Equal(42, PrdAdaptor.ReadFuncCode("F08"));
        }

        [Fact]
        public void F06_ComparisonWithTheInverterShowsTheDifferences()
        {
            PrdAdaptor.WriteFuncCode(SIM, "F03", 1600);
            FuncCodeForm w = NewWindow();
            Answer(On<Dialog_Comp>(d => Click(d, "button_Inv")));
            Click(w, "LET_button_Comp");
            Assert.Contains("F03", Shown(w));
            // Column 4 shows the inverter's value for a differing code.
            Assert.Equal("1600", Row(w, "F03").Cells[4].Value);
        }

        [Fact]
        public void F07_InitialisationWritesTheFactoryValues()
        {
            PrdAdaptor.WriteFuncCode(SIM, "F07", 99);
            FuncCodeForm w = NewWindow();
            // F07 goes from 99 back to word 50, which reads as 5.0.
            Answer(On<Dialog_FuncInit>(d => Click(d, "button_OK")), Box(DialogResult.OK));
            Click(w, "LET_button_Init");
            Assert.Equal(50, PrdAdaptor.ReadFuncCode("F07"));
        }

        [Fact]
        public void F08_SaveWritesTheEditedValueToTheFile()
        {
            string path = ParameterFile();
            main.FuncCodeForm_Making_Inv_OpenFile(path);
            FuncCodeForm w = Active();
            SetValue(this, w, "F07", "3.3");
            // Saves over the file the window was opened from.
            w.OverwriteSaveFuncCode(w.SaveFilePath);
            var saved = new WrapFuncCodeCollection();
            Assert.Equal(0, saved.readFromFile(path, 0));
            Assert.Equal(3.3, saved.getFuncCode("F07").getValue());
        }

        [Fact]
        public void F08_CloseWritesTheEditToTheInverterAndCloses()
        {
            FuncCodeForm w = NewWindow();
            SetValue(this, w, "F08", "4.4");
            // Only the inverter box is checked, so closing writes F08 to the inverter and nothing
            // to a file.
            Answer(On<Dialog_SaveConfirmation>(d => { d.CheckBox_Inv = true; d.CheckBox_File = false; Click(d, "button_Yes"); }));
            w.Close();
            Assert.Equal(44, PrdAdaptor.ReadFuncCode("F08"));
            Assert.True(w.IsDisposed);
        }

        [Fact]
        public void F09_CompactPrintOfTheListOnATallPage()
        {
            FuncCodeForm w = NewWindow();
            // PrintFlg 1 selects the compact print before the print handlers are called directly.
            Answer(On<Dialog_DetailsSet>(d => { d.PrintFlg = 1; d.Close(); }));
            Click(w, "LET_button_Detailed");
            using (var bitmap = new Bitmap(850, 1600))
            using (var g = Graphics.FromImage(bitmap))
            {
                // A 750 × 1500 printable area on an 850 × 1600 page; the whole list must fit on
                // this one page.
                var page = new PrintPageEventArgs(g, new Rectangle(50, 50, 750, 1500), new Rectangle(0, 0, 850, 1600), new PageSettings());
                // BeginPrint runs first, as a real print job calls it before any page.
                Call(w, "pd_BeginPrint", null, new PrintEventArgs());
                Call(w, "pd_PrintPage", new PrintDocument { PrintController = new PreviewPrintController() }, page);
                Assert.False(page.HasMorePages);
            }
            // Each PrintItem's _text lists the row texts: the code first, then the set value.
            var items = Field<List<PrintItem>>(w, "_dataItems");
            Assert.Contains(items, i => i._text[0] == "F03" && i._text[1] == "1500");
        }

        // F9 through the printer (README: CUPS with cups-pdf, which writes ~/PDF): the detailed list's page holds the values.
        [Fact]
        public void F09_DetailedListPrintedOnThePrinterHoldsTheValues()
        {
            FuncCodeForm w = NewWindow();
            string folder = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF");
            // Files already in the folder are left out, so only the PDF of this job counts.
            string[] before = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
            Answer(f => { if (f.GetType().Name != "DialogForm") return false; ((Button)f.AcceptButton).PerformClick(); return true; });
            Call(main, "Print_ToolStripMenuItem_Click", main, EventArgs.Empty);
            string pdf = null;
            // Polls every 100 ms, for at most 30 s.
            for (int i = 0; i < 300 && pdf == null; i++)
            {
                System.Threading.Thread.Sleep(100);
                pdf = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf").Except(before).FirstOrDefault() : null;
            }
            Assert.NotNull(pdf);
            System.Threading.Thread.Sleep(1000);   // cups-pdf finishes the file
            // The text of page 1 that lies on the A4 page (595 x 842 points).
            var text = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "-layout -f 1 -l 1 -x 0 -y 0 -W 595 -H 842 \"" + pdf + "\" -")
                { RedirectStandardOutput = true, UseShellExecute = false });
            // pdftotext crops page 1 to the A4 area at the origin and writes the text to standard
            // output. The output is read before WaitForExit so a full pipe cannot stall the
            // process.
            string page = text.StandardOutput.ReadToEnd();
            text.WaitForExit();
            Assert.Matches(@"\n\s*F03\s+Maximum speed\s+1500\s+1500\s*\n", page);   // code, name, set value, factory setting
        }

        [Fact]
        public void F10_GroupNodeAndSearchFilterTheList()
        {
            FuncCodeForm w = NewWindow();
            // The P group node is found by the first letter of its text.
            Find<TreeView>(w, "LET_treeView_FuncCode").SelectedNode = Node(w, "GroupNode").Nodes.Cast<TreeNode>().First(n => n.Text.StartsWith("P"));
            Assert.Equal(new[] { "P01", "P02", "P03", "P04", "P05", "P06", "P07", "P08" }, Shown(w));
            Answer(On<Dialog_Retrieval>(d => { d.TextBoxRetrieval = "F0"; d.AcceptButton.PerformClick(); }));
            // The search matches "F0" anywhere in the code, so SF00 and SF01 appear along with
            // F00-F08, and the P group filter no longer applies.
            w.Retrieval_Preparation_FuncCodeForm();
            Assert.Equal(new[] { "F00", "F01", "F03", "F07", "F08", "SF00", "SF01" }, Shown(w));
        }

        [Fact]
        public void F10_ChangedFromFactoryNodeListsTheCodesWrittenToTheInverter()
        {
            // 75 differs from F07's factory word 50, so F07 alone is listed under the
            // changed-from-factory node.
            PrdAdaptor.WriteFuncCode(SIM, "F07", 75);
            main.CreateFuncCodeFormByInverterRead(0, false);
            FuncCodeForm w = Active();
            Find<TreeView>(w, "LET_treeView_FuncCode").SelectedNode = Node(w, "ShipmentNode");
            Assert.Equal(new[] { "F07" }, Shown(w));
        }

        [Fact]
        public void F10_ErrorNodeListsTheCodesInError()
        {
            // F03 = 99999 is out of range, so opening the file shows the read-error dialog, which
            // this step closes; no other message may appear.
            Answer(On<ErrorDialog_WriteReadErr>(d => d.Close()));
            main.FuncCodeForm_Making_Inv_OpenFile(ParameterFile("F03", 99999));
            FuncCodeForm w = Active();
            Assert.Empty(messages);
            Find<TreeView>(w, "LET_treeView_FuncCode").SelectedNode = Node(w, "InvErrNode");
            Assert.Equal(new[] { "F03" }, Shown(w));
            // Alpha 255 shows that a colour was set on the cell's own style; an unset style colour
            // is Color.Empty, with alpha 0.
            Assert.Equal(255, Row(w, "F03").Cells[3].Style.ForeColor.A);
        }

        [Fact]
        public void F10_CompatibleModeShowsOnlyTheCompatibleGroups()
        {
            string[] compatible = { "ACode", "HCode" };
            Func<FuncCodeForm, string[]> groups = f => Node(f, "GroupNode").Nodes.Cast<TreeNode>().Select(n => n.Name).ToArray();
            Assert.Empty(groups(NewWindow()).Intersect(compatible));
            // n80 = 2 in the file opens compatible mode, which leaves only the A and H groups,
            // with nine codes. A normal new window has neither group.
            main.FuncCodeForm_Making_Inv_OpenFile(ParameterFile("n80", 2));
            FuncCodeForm w = Active();
            Assert.Equal(compatible, groups(w));
            Assert.Equal(9, Shown(w).Length);
        }

        [Fact]
        public void F11_UserSetCollectsCodesAndWritesOnlyThem()
        {
            FuncCodeForm w = NewWindow();
            SetValue(this, w, "F07", "6.6");
            SetValue(this, w, "F08", "6.7");
            // Only F07 is selected, so User1 collects F07 alone, although F08 was edited too.
            Grid(w).ClearSelection();
            Row(w, "F07").Selected = true;
            Field<ToolStripMenuItem>(w, "User1ToolStripMenuItem").PerformClick();
            Find<TreeView>(w, "LET_treeView_FuncCode").SelectedNode = Node(w, "User1");
            Assert.Equal(new[] { "F07" }, Shown(w));
            // F08 is set to 50 on the inverter. Sending the user set writes F07's 6.6 as word 66
            // and leaves F08 at 50.
            PrdAdaptor.WriteFuncCode(SIM, "F08", 50);
            Answer(Box(DialogResult.OK));
            Field<ToolStripMenuItem>(w, "SendUserDef_MToolStripMenuItem").PerformClick();
            Assert.Equal(new ushort[] { 66, 50 }, new[] { PrdAdaptor.ReadFuncCode("F07"), PrdAdaptor.ReadFuncCode("F08") });
        }

        [Fact]
        public void F12_ParameterInfoShowsTheCurrentCodesRange()
        {
            FuncCodeForm w = NewWindow();
            // Any cell of the F03 row makes it the current code.
            Grid(w).CurrentCell = Row(w, "F03").Cells[2];
            Click(w, "LET_button_FuncInfo");
            Assert.Contains("30000", Find<TextBox>(Dialog_PrmInfo.Instance, "textBox_Info").Text);
            // The info dialog is a shared instance, so it is closed here and does not stay open
            // into the next test.
            Dialog_PrmInfo.Instance.Close();
        }

        [Fact]
        public void F12_ChosenFontShowsInTheCellsAndHeaders()
        {
            FuncCodeForm w = NewWindow();
            Answer(f =>
            {
                if (f.GetType().Name != "DialogForm") return false;
                // The open font dialog appears as a DialogForm whose private owner field holds the
                // FontDialog. Setting its Font before accepting acts as the user's choice.
                var dialog = (FontDialog)f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                dialog.Font = new Font(Grid(w).Font.FontFamily, 11, FontStyle.Bold);
                ((IButtonControl)f.AcceptButton).PerformClick();
                return true;
            });
            w.LET_DataGridView_SetFontSize();
            // Both the setting cell and its column header must take size 11 bold.
            foreach (Font font in new[] { Row(w, "F03").Cells[3].InheritedStyle.Font, Grid(w).Columns[3].HeaderCell.InheritedStyle.Font })
            {
                Assert.Equal(new object[] { 11f, true }, new object[] { font.Size, font.Bold });
            }
        }

        [Fact]
        public void F13_ChangeOfDefinitionFileAndRegionOpensTheDataUnderThem()
        {
            FuncCodeForm w = NewWindow();
            string current = w.getFuncCodeCollection().getOpenDspFile();
            // The other language's file of the same definition: _J and _E swap.
            string other = current.EndsWith("_J.csv") ? current.Replace("_J.csv", "_E.csv") : current.Replace("_E.csv", "_J.csv");
            bool okEnabled = false;
            // BeginInvoke lets this step return at once, so the timer removes it before the clicks
            // open the file dialog. Run inline, the still-queued step would match the selection
            // dialog again on the nested ticks.
            Answer(On<Dialog_FuncCode_SettingSelect>(d => d.BeginInvoke((Action)(() =>
            {
                Click(d, "FIT_button_Change");
                // Index 1 selects region 1, checked below.
                Find<ComboBox>(d, "comboBox_Select").SelectedIndex = 1;
                okEnabled = Find<Button>(d, "button_OK").Enabled;
                Click(d, "button_OK");
            }))), f =>
            {
                // The file dialog is answered through its private file-name box and open button.
                if (f.GetType().Name != "DialogForm") return false;
                var dialog = (FileDialog)f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = other;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
                return true;
            }, Box(DialogResult.OK));
            // The Setting button is on the file information tab, so that tab is selected first.
            Find<TabControl>(w, "FuncCode_tabControl").SelectedTab = Find<TabPage>(w, "FIT_TabPage");
            Click(w, "FIT_button_Setting");
            Assert.Empty(messages);
            Assert.True(okEnabled);
            Assert.Equal(new object[] { other, 1 }, new object[] { w.getFuncCodeCollection().getOpenDspFile(), w.getFuncCodeCollection().getRegion() });
            // The name column (2) must now come from F03's row in the new file.
            Assert.Equal(API.DefineFile.Read(other, false).Rows.First(r => r[0] == "F03")[2], Row(w, "F03").Cells[2].Value);
        }

        [Fact]
        public void F13_CommentOfTheFileInfoTabIsSaved()
        {
            string path = ParameterFile();
            main.FuncCodeForm_Making_Inv_OpenFile(path);
            FuncCodeForm w = Active();
            // The comment box's text is saved with the file.
            Find<RichTextBox>(w, "FIT_richTextBox_Comment").Text = "line A";
            w.OverwriteSaveFuncCode(path);
            var saved = new WrapFuncCodeCollection();
            saved.readFromFile(path, 0);
            Assert.Equal("line A", saved.getComment());
        }

        [Fact]
        public void F14_AutoTuningStartsAndShowsTheResults()
        {
            // P02 is preset on the inverter before the window opens.
            PrdAdaptor.WriteFuncCode(SIM, "P02", 37);
            FuncCodeForm w = NewWindow();
            Find<TabControl>(w, "FuncCode_tabControl").SelectedTab = Find<TabPage>(w, "ATT_tabPage");
            // The progress dialog closes by itself once the inverter's tuning ends; the motor constants keep their values.
            Answer(Box(DialogResult.OK), Box(DialogResult.OK));
            Click(w, "ATT_button_Start");
            DataGridView results = Find<DataGridView>(w, "ATT_dataGridView");
            // Three result rows have a first cell; the remaining rows are empty.
            Assert.Equal(3, results.Rows.Cast<DataGridViewRow>().Count(r => r.Cells[0].Value != null));
            Assert.Equal("1.50", results.Rows[0].Cells[2].Value);
            Assert.Empty(messages);
        }

        [Fact]
        public void F15_DecodedSecretLevelShowsItsCodes()
        {
            // The secret level is set on MainForm before the window opens, so the new window is
            // built with it.
            main.SetGetMain_stateSecretDecode = FuncCodeForm.SECRET_DECODE_STATE.DECODE_1;
            FuncCodeForm w = NewWindow();
            Assert.Contains("y98", Shown(w));
            Assert.DoesNotContain("y99", Shown(w));
        }

        [Fact]
        public void F16_FunctionSafetyCodesChangeOnlyWhenUnlocked()
        {
            // With a function safety password set on the simulated inverter, SF01 starts locked.
            SimInverter.FuncSafePassword = "abc";
            FuncCodeForm w = NewWindow();
            Grid(w).CurrentCell = Row(w, "SF01").Cells[3];
            // Records the message count so the read-only warning is found at that index.
            int warned = messages.Count;
            w.LET_SetFactoryValue();
            Assert.Equal(Properties.Resources.WarnMsg_ReadOnly, messages[warned]);
            Answer(On<Dialog_FuncSafeUnlock>(d => { Find<TextBox>(d, "textBox_Password").Text = "abc"; Click(d, "button_OK"); }));
            // After unlocking with the right password, the factory value is set with no new
            // message.
            w.FuncSafeUnlock();
            w.LET_SetFactoryValue();
            Assert.Equal(warned + 1, messages.Count);
        }

        [Fact]
        public void F17_TraceBackFunctionCodesOpenReadOnly()
        {
            PrdAdaptor.WriteFuncCode(SIM, "F03", 2100);
            // true opens the read data as trace-back codes: the grid is read-only and the write
            // button is disabled.
            main.CreateFuncCodeFormByInverterRead(0, true);
            FuncCodeForm w = Active();
            Assert.Equal(new object[] { "2100", true, false }, new object[] { Row(w, "F03").Cells[3].Value, Grid(w).ReadOnly, Find<Button>(w, "LET_button_Writ").Enabled });
            // A list code's row keeps its columns: the value under the setting, the factory value under its header.
            DataGridViewRow list = Row(w, "F00");
            Assert.Equal(new object[] { Grid(w).ColumnCount, "0", "0" }, new object[] { list.Cells.Count, list.Cells[3].Value, list.Cells[7].Value });
        }

        [Fact]
        public void F17_NewWindowCopiesTheValues()
        {
            FuncCodeForm w = NewWindow();
            SetValue(this, w, "F07", "8.8");
            // New Window copies the active window, including its unsaved edit.
            Call(main, "NewWindowToolStripMenuItem_Click", main, EventArgs.Empty);
            FuncCodeForm copy = Active();
            Assert.NotSame(w, copy);
            Assert.Equal("8.8", Row(copy, "F07").Cells[3].Value);
        }
    }
}
