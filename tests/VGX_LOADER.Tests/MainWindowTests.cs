using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using VGX_Dialog;
using VGX_LOADER.FormSource.ConnectionForm;
using VGX_LOADER.FormSource.DriveMonitor;
using VGX_LOADER.FormSource.MainForm.SettingFile;
using Wrap;
using Xunit;

namespace VGX_LOADER.Tests
{
    /// <summary>
    /// Under the test host Application.StartupPath is the host's folder: the program's INI files are put there, as they
    /// lie beside the exe. They stay (test runs of other checkouts share the folder); a changed file is replaced whole.
    /// </summary>
    public sealed class ProgramFiles
    {
        public ProgramFiles()
        {
            foreach (string name in new[] { "XLoader.INI", "DriveMonitor_J.ini", "DriveMonitor_E.ini" })
            {
                string from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), to = Path.Combine(Application.StartupPath, name);
                if (!File.Exists(to) || File.ReadAllText(to) != File.ReadAllText(from))
                {
                    string temp = to + "." + Path.GetRandomFileName();
                    File.Copy(from, temp);
                    if (File.Exists(to)) File.Replace(temp, to, null); else File.Move(temp, to);
                }
            }
        }
    }

    /// <summary>The main window switches the process's language and definition files: its tests run apart from all others.</summary>
    [CollectionDefinition("MainWindow", DisableParallelization = true)]
    public class MainWindowCollection { }

    /// <summary>The jobs of the main window, driven through MainForm as Program.Main builds it, against the stand-ins.</summary>
    [Collection("MainWindow")]
    public class MainWindowTests : IClassFixture<ProgramFiles>, IDisposable
    {
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>Texts of the message boxes shown (and answered) while a test runs.</summary>
        private readonly List<string> messages = new List<string>();
        /// <summary>The answer given to a message box.</summary>
        private DialogResult answer = DialogResult.OK;

        private static T Field<T>(object o, string name, Type type = null) => (T)(type ?? o.GetType()).GetField(name, Any).GetValue(o);

        private static void Click(object f, string item) => Field<ToolStripItem>(f, item).PerformClick();

        private static void Press(object f, string button) => typeof(Control).GetMethod("OnClick", Any).Invoke(Field<Control>(f, button), new object[] { EventArgs.Empty });

        private static void Pump(int ms = 300)
        {
            for (int i = 0; i < ms / 10; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(10); }
        }

        private static string TempFile(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        /// <summary>Runs act once on the first visible form of type T (a modal dialog opened by a click).</summary>
        private static void WhenShown<T>(Action<T> act, Func<Form, bool> match = null) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (match == null || match(f)));
                if (form != null) { timer.Dispose(); act(form); }
            };
            timer.Start();
        }

        /// <summary>Answers the next file dialog with the path.</summary>
        private static void WhenFileDialog(string path)
        {
            WhenShown<Form>(f =>
            {
                FileDialog dialog = Field<FileDialog>(f, "owner");
                Field<ComboBox>(dialog, "fileNameComboBox", typeof(FileDialog)).Text = path;
                Field<Button>(dialog, "openSaveButton", typeof(FileDialog)).PerformClick();
            }, f => f.GetType().Name == "DialogForm");
        }

        /// <summary>Answers every message box with `answer` and keeps its text.</summary>
        private Timer AnswerMessages()
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    messages.Add(Field<string>(box, "msgbox_text"));
                    Button button = box.Controls.OfType<Button>().FirstOrDefault(b => b.DialogResult == answer || b.Text == answer.ToString());
                    if (button != null) button.PerformClick(); else box.Close();
                }
            };
            timer.Start();
            return timer;
        }

        private static readonly string[] Saved = Enumerable.Range(1, 6).Select(n => "LatestFile_" + n).Concat(new[] { "SelectLanguage", "Language", "TouchPanelFlg" }).ToArray();
        private readonly object[] settings = Saved.Select(k => MainSetting.Default[k]).ToArray();
        private readonly System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
        private readonly int country = API.TargetCountry;
        private readonly bool check = SimInverter.ConnectCheck;

        /// <summary>Puts back the language, recent files, definition files and connection check the main window changes.</summary>
        public void Dispose()
        {
            for (int i = 0; i < Saved.Length; i++) MainSetting.Default[Saved[i]] = settings[i];
            System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
            API.TargetCountry = country;
            SimInverter.ConnectCheck = check;
        }

        /// <summary>The main window as Program.Main builds it (mode 0), shown, with message boxes answered.</summary>
        private void WithMain(Action<MainForm> act, params string[] args)
        {
            using (AnswerMessages())
            {
                MainForm main = new MainForm(args, 0);
                try
                {
                    main.showOpeningDialog();
                    main.Show();
                    Pump();
                    act(main);
                }
                finally
                {
                    foreach (FuncCodeForm f in main.MdiChildren.OfType<FuncCodeForm>()) f.IsSaveFile = false;   // no save prompt on close
                    main.Close();
                    main.Dispose();
                }
            }
        }

        /// <summary>The start file rows that put the simulated inverter into an alarm (README): M142 bit 8, present alarm 2.</summary>
        private const string AlarmRows = "M142=0x0100\nM160=2\n";

        /// <summary>Runs act on a simulated inverter started with rows added to its start file (the shipped file is put back).</summary>
        private static void WithStartFile(string rows, Action act)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, SimInverter.START_FILE), shipped = File.ReadAllText(path);
            File.AppendAllText(path, rows);
            try
            {
                typeof(SimInverter).TypeInitializer.Invoke(null, null);
                act();
            }
            finally
            {
                File.WriteAllText(path, shipped);
            }
        }

        /// <summary>A parameter file of the simulated model (model code 6), as the function-code window saves it.</summary>
        private static unsafe string ParameterFile()
        {
            byte[] define = new byte[500];
            fixed (byte* p = define)
            {
                API.Loader_Func_File_Search_Get(API.ToModelIndex(6), (char*)p);
            }
            var collection = new WrapFuncCodeCollection();
            collection.init(Encoding.GetEncoding(932).GetString(define).Split('\0')[0], API.ToModelIndex(6), 0, 0, 0, 0);
            collection.getFuncCode("F07").setValue(12.3);
            string path = TempFile("P1.FN1");
            Assert.Equal(0, collection.writeToFile(path));
            return path;
        }

        // M1: Program.Main reads the mode and opens the main window with its easy menu; an argument file opens.
        [Fact]
        public void M1_ProgramMainShowsMainWindowEasyMenuAndArgumentFile()
        {
            Type[] children = null;
            int mode = 99;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                MainForm main = Application.OpenForms.OfType<MainForm>().FirstOrDefault(f => f.Visible);
                if (main == null) return;
                timer.Dispose();
                children = main.MdiChildren.Select(c => c.GetType()).ToArray();
                mode = main.GetMode();
                main.Close();
            };
            timer.Start();
            typeof(MainForm).Assembly.EntryPoint.Invoke(null, new object[] { new[] { ParameterFile() } });
            Assert.Equal(0, mode);
            Assert.Contains(typeof(EasyMenuForm), children);
            Assert.Contains(typeof(FuncCodeForm), children);
        }

        // M2: the easy menu's buttons open the windows, the connection button the connection list.
        [Fact]
        public void M2_EasyMenuButtonsOpenTheWindows()
        {
            WithMain(main =>
            {
                EasyMenuForm easy = main.MdiChildren.OfType<EasyMenuForm>().Single();
                int shown = 0;
                WhenShown<ConnectionForm>(f => { shown++; f.Close(); });
                Press(easy, "ConnectSet_button");
                WhenShown<Dialog_FileOrAmp>(f => { shown++; f.Close(); });
                Press(easy, "FuncCode_button");
                Assert.Equal(2, shown);
                Press(easy, "OprMonitor_button");
                Press(easy, "RealTimer_button");
                Assert.Single(main.MdiChildren.OfType<DriveMonitorForm>());
                Assert.Single(main.MdiChildren.OfType<RealTimeTraceForm>());
            });
        }

        // F1 from the main window: File > New and the touch panel's Create make the window with the INV capacity chosen.
        [Fact]
        public void NewAndTouchPanelCreateUseTheChosenInvCapacity()
        {
            WithMain(main =>
            {
                Action<VGX_Dialog.Dialog_Initialization> choose = d =>
                {
                    Field<ComboBox>(d, "comboBox_INVCapa").SelectedIndex = 2;
                    Field<Button>(d, "button_OK").PerformClick();
                };
                WhenShown(choose);
                Click(main, "New_ToolStripMenuItem");
                MainSetting.Default.TouchPanelFlg = true;
                WhenShown<Dialog_FileOrTouch>(d => { WhenShown(choose); d.Controls.OfType<Button>().First(b => 0.Equals(b.Tag)).PerformClick(); });
                Click(main, "FuncCodeSet_ToolStripMenuItem");
                Assert.Equal(new[] { 2, 2 }, main.MdiChildren.OfType<FuncCodeForm>().Select(f => f.NINVCapa));
            });
        }

        // M3: SetUp > Comm stores the pre-check flag, which the toolbar then shows; its button opens the connection list.
        [Fact]
        public void M3_CommunicationSettingsStoreThePreCheck()
        {
            WithMain(main =>
            {
                bool list = false, was = Field<ToolStripButton>(main, "ConnectedCheck_ToolStripButton").Checked;
                WhenShown<CommunicationForm>(f =>
                {
                    WhenShown<ConnectionForm>(c => { list = true; c.Close(); });
                    Press(f, "ConnectionSetup_button");
                    Field<CheckBox>(f, "ConnectedCheckcheckBox").Checked = !was;
                    Press(f, "OK_button");
                });
                Click(main, "CommSet_ToolStripMenuItem");
                Assert.True(list);
                Assert.Equal(!was, Field<ToolStripButton>(main, "ConnectedCheck_ToolStripButton").Checked);
            });
        }

        // M4: SetUp > Connect shows the connection list with the simulated station.
        [Fact]
        public void M4_ConnectionListShowsTheSimulatedStation()
        {
            WithMain(main =>
            {
                object station = null;
                WhenShown<ConnectionForm>(f => { station = ((DataGridView)f.Controls["dataGridConnect"]).Rows[0].Cells[5].Value; f.Close(); });
                Click(main, "MenuConnect_toolStripMenuItem");
                Assert.Equal("SIM", station);
            });
        }

        // M5: with the connection check on, the status bar shows the station online and the main window warns of the
        // alarm the start file sets; switching the check off warns.
        [Fact]
        public void M5_StatusBarShowsOnlineWarnsOfTheAlarmAndCheckOffWarns()
        {
            WithStartFile(AlarmRows, () => WithMain(main =>
            {
                Label status = Field<Label>(main, "label_OnlineStatus");
                Pump(1500);
                string unchecked_ = status.Text;
                Assert.Empty(messages);
                Click(main, "ConnectedCheck_ToolStripButton");
                Pump(2500);
                Assert.Equal(string.Format(Properties.Resources.Str_StatusHeader, 1) + new ConnectViewDataLine { nState = 2 }.getDispState(), status.Text);
                Assert.NotEqual(unchecked_, status.Text);
                Assert.Equal(new[] { string.Format(Properties.Resources.WarnMsg_AlarmFound, SimInverter.SIM_ID) }, messages);
                Click(main, "ConnectedCheck_ToolStripButton");
                Assert.Equal(2, messages.Count);
            }));
        }

        /// <summary>A first start of the program on this machine: no settings stored yet.</summary>
        private static void FirstStart()
        {
            string stored = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserSettings");
            if (Directory.Exists(stored)) Directory.Delete(stored, true);
            MainSetting.Default.Reload();
        }

        /// <summary>The settings a next start of the program reads: those stored when the main window closed.</summary>
        private static void NextStart() => MainSetting.Default.Reload();

        // M6: the language chosen is stored and the next start shows it; never chosen, the next start is English in every window.
        [Fact]
        public void M6_LanguageChoiceAppliesAtTheNextStart()
        {
            FirstStart();
            WithMain(main => { });
            NextStart();
            WithMain(main =>
            {
                Assert.True(Field<ToolStripMenuItem>(main, "English_ToolStripMenuItem").Checked);
                main.DriveMonitorForm_Making();
                Assert.EndsWith("DriveMonitor_E.ini", Field<string>(main.MdiChildren.OfType<DriveMonitorForm>().Single(), "driveIniPath"));
                Click(main, "English_ToolStripMenuItem");
            });
            NextStart();
            Assert.Equal("us", MainSetting.Default.SelectLanguage);
            Assert.Single(messages);
            WithMain(main =>
            {
                Assert.Equal("en", System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
                Assert.True(Field<ToolStripMenuItem>(main, "English_ToolStripMenuItem").Checked);
                Click(main, "Japanese_ToolStripMenuItem");
            });
            NextStart();
            Assert.Equal("ja", MainSetting.Default.SelectLanguage);
            WithMain(main => Assert.Equal("ファイル(&F)", Field<ToolStripMenuItem>(main, "File_ToolStripMenuItem").Text));
        }

        // M7: the next start lists the recent files made; one reopens and moves to the top; a missing one is dropped with a warning.
        [Fact]
        public void M7_RecentFilesReopenMoveToTopAndDropMissing()
        {
            string file = ParameterFile(), missing = TempFile("gone.FN1");
            FirstStart();
            MainSetting.Default.LatestFile_1 = missing;
            MainSetting.Default.LatestFile_2 = file;
            WithMain(main => { });
            NextStart();
            WithMain(main =>
            {
                Assert.Equal(new[] { true, true, false, false, false, false },
                    Enumerable.Range(1, 6).Select(n => Field<ToolStripMenuItem>(main, "LatestFile" + n + "_toolStripMenuItem").Available));
                Click(main, "LatestFile2_toolStripMenuItem");
                Assert.Single(main.MdiChildren.OfType<FuncCodeForm>());
                Assert.Equal(new[] { file, missing }, new[] { MainSetting.Default.LatestFile_1, MainSetting.Default.LatestFile_2 });
                Click(main, "LatestFile2_toolStripMenuItem");
                Assert.Equal(new[] { file, "NoFile" }, new[] { MainSetting.Default.LatestFile_1, MainSetting.Default.LatestFile_2 });
                Assert.NotEmpty(messages);
            });
        }

        // M8: SetUp > Date/Time sends the PC clock to the inverter.
        [Fact]
        public void M8_DateTimeIsSentToTheInverter()
        {
            PrdAdaptor.WriteFuncCode(SimInverter.SIM_ID, "X01", 0);
            WithMain(main =>
            {
                WhenShown<Dialog_InvDateTime>(d => { d.Controls.OfType<Button>().First(b => b.Text == "Send").PerformClick(); d.Close(); });
                Click(main, "DateTime_ToolStripMenuItem");
            });
            Assert.Equal(DateTime.Now.Year, PrdAdaptor.ReadFuncCode("X01"));
            Assert.Single(messages);
        }

        // M9: View hides toolbar and status bar, Window arranges, Help shows About.
        [Fact]
        public void M9_ViewWindowAndAbout()
        {
            WithMain(main =>
            {
                Click(main, "Main_ToolStripMenuItem");
                Click(main, "StatusBar_ToolStripMenuItem");
                Assert.False(Field<ToolStrip>(main, "ToolStrip").Visible);
                Assert.False(Field<StatusStrip>(main, "statusStrip").Visible);
                main.DriveMonitorForm_Making();
                Click(main, "CasCadeToolStripMenuItem");
                Assert.Equal(2, main.MdiChildren.Length);
                Click(main, "About_ToolStripMenuItem");
                Assert.Single(messages);
            });
        }

        // M10: a dropped parameter file opens the function-code window; File > Open of a block setting file the block diagram, and keeps its folder; dropped, it opens too.
        [Fact]
        public void M10_DropAndOpenPickTheWindowByFileKind()
        {
            WithMain(main =>
            {
                typeof(MainForm).GetMethod("MainForm_DragDrop", Any).Invoke(main, new object[] { main,
                    new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { ParameterFile() }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
                Assert.Equal(12.3, main.MdiChildren.OfType<FuncCodeForm>().Single().getFuncCodeCollection().getFuncCode("F07").getValue());
                string xml = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DefaultBlock1.xml");
                WhenFileDialog(xml);
                Click(main, "Open_ToolStripMenuItem");
                Assert.Single(main.MdiChildren.OfType<BlockDiagramForm>());
                Assert.Equal(Path.GetDirectoryName(xml) + Path.DirectorySeparatorChar, MainSetting.Default.OpenDirectory);
                typeof(MainForm).GetMethod("MainForm_DragDrop", Any).Invoke(main, new object[] { main,
                    new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { xml }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
                Assert.Equal(2, main.MdiChildren.OfType<BlockDiagramForm>().Count());   // a dropped setting file opens as by Open
            });
        }

        // M11: Save As (titled with the file name, its folder kept; one that cannot write warns and keeps the old file) and Save of the active function-code window write the file; Print preview shows the list.
        [Fact]
        public void M11_SaveAsSaveAndPreviewOfTheActiveWindow()
        {
            WithMain(main =>
            {
                main.GetType().GetMethod("FileOpen", Any).Invoke(main, new object[] { ParameterFile() });
                FuncCodeForm func = main.MdiChildren.OfType<FuncCodeForm>().Single();
                func.Activate();
                string saved = TempFile("P2.FN1");
                WhenFileDialog(saved);
                Click(main, "SaveAs_ToolStripMenuItem");
                Assert.EndsWith(" - P2.FN1", main.Text);
                string unwritable = Path.Combine(Path.GetDirectoryName(saved), new string('x', 300) + ".FN1");   // past the name limit
                WhenFileDialog(unwritable);
                Click(main, "SaveAs_ToolStripMenuItem");
                Assert.Contains(Properties.Resources.WarnMsg_FileSaveErr, messages);
                Assert.EndsWith(" - P2.FN1", main.Text);
                Assert.Equal(saved, func.SaveFilePath);
                string start = null;
                WhenShown<Form>(f => { start = Field<FileDialog>(f, "owner").InitialDirectory; f.Close(); }, f => f.GetType().Name == "DialogForm");
                Click(main, "Open_ToolStripMenuItem");
                Assert.Equal(Path.GetDirectoryName(saved) + Path.DirectorySeparatorChar, start);   // the next Open starts in the folder saved to
                func.getFuncCodeCollection().getFuncCode("F07").setValue(20.0);
                Click(main, "Save_ToolStripMenuItem");
                var read = new WrapFuncCodeCollection();
                Assert.Equal(0, read.readFromFile(saved, 0));
                Assert.Equal(20.0, read.getFuncCode("F07").getValue());
                bool preview = false;
                WhenShown<PrintPreviewDialog>(d => { preview = true; d.Close(); });
                Click(main, "PrintPreview_ToolStripMenuItem");
                Assert.True(preview);
            });
        }

        // D1, D2: with the alarm rows of the start file the drive monitor shows the alarm (a second click brings the same
        // window back); Reset alarm clears it there and in the main window's status bar.
        [Fact]
        public void D1_D2_DriveMonitorShowsTheAlarmAndResetClearsIt()
        {
            WithStartFile(AlarmRows, () => WithMain(main =>
            {
                Click(main, "ConnectedCheck_ToolStripButton");
                Click(main, "DrivingMonitor_ToolStripMenuItem");
                Click(main, "DrivingMonitor_ToolStripMenuItem");
                DriveMonitorForm drive = main.MdiChildren.OfType<DriveMonitorForm>().Single();
                Field<TabControl>(drive, "tabControl").SelectedIndex = 2;
                Label status = Field<Label>(main, "label_AlarmStatus");
                Func<string[]> statusTexts = () => Enumerable.Range(0, 4).Select(i => { Pump(600); return status.Text; }).ToArray();
                Assert.Contains(string.Format(Properties.Resources.Str_StatusAlarmExist, 1), statusTexts());
                TextBox alarm = Field<TextBox>(drive, "textBox_AlarmStatus");
                Assert.Equal(new AlarmMonitorDataCollection(Field<string>(drive, "driveIniPath")).Format[2], alarm.Text);
                Press(drive, "button_ResetAlarm");
                Pump(1500);
                Assert.Equal(Properties.Resources.Str_NoAlarm, alarm.Text);
                Assert.All(statusTexts(), t => Assert.Equal("", t));
            }));
        }

        // D2 and D3: alarm-history initialisation writes the inverter once confirmed; the alarm tab saves as CSV.
        [Fact]
        public void D2_D3_AlarmHistoryInitAndCsvSave()
        {
            PrdAdaptor.WriteFuncCode(SimInverter.SIM_ID, "H98", 0);
            WithMain(main =>
            {
                main.DriveMonitorForm_Making();
                DriveMonitorForm drive = main.MdiChildren.OfType<DriveMonitorForm>().Single();
                answer = DialogResult.Cancel;
                Press(drive, "button_InitAlarmHistory");
                Assert.Equal(0, PrdAdaptor.ReadFuncCode("H98"));
                answer = DialogResult.OK;
                Press(drive, "button_InitAlarmHistory");
                Assert.Equal(1, PrdAdaptor.ReadFuncCode("H98"));

                Field<TabControl>(drive, "tabControl").SelectedIndex = 2;
                Pump(1000);
                string csv = TempFile("alarm.csv");
                WhenFileDialog(csv);
                Press(drive, "button_SaveAlmMonCSV");
                Assert.StartsWith(Properties.Resources.GridCol_Item + ",", File.ReadAllText(csv, Encoding.GetEncoding(932)));
            });
        }

        // B1, B4: the block diagram opens on the default setting file and monitors the simulated inverter, one window at a time.
        [Fact]
        public void B1_B4_BlockDiagramOpensAndMonitorsOneWindowAtATime()
        {
            WithMain(main =>
            {
                Click(main, "BlockDiagramMonitor_ToolStripMenuItem");
                Click(main, "BlockDiagramMonitor_ToolStripMenuItem");
                BlockDiagramForm[] forms = main.MdiChildren.OfType<BlockDiagramForm>().ToArray();
                Assert.Equal(2, forms.Length);
                Pump();
                Press(forms[0], "checkBox_StartStop");
                Pump(500);
                Assert.True(forms[0].IsMonitoring);
                Press(forms[1], "checkBox_StartStop");
                Assert.False(forms[1].IsMonitoring);
                Press(forms[0], "checkBox_StartStop");
                Pump(500);
                Assert.False(forms[0].IsMonitoring);
            });
        }

        // B6: the settings dialog copies one tab's settings, its all-select tick included, onto another.
        [Fact]
        public void B6_SettingsCopyOneTabOntoAnother()
        {
            WithMain(main =>
            {
                main.BlockDiagramForm_Making();
                BlockDiagramForm form = main.MdiChildren.OfType<BlockDiagramForm>().Single();
                Pump();
                WhenShown<Dialog_BlockDiagramSetting>(d =>
                {
                    var tabs = Field<BlockDiagramSettingTabControl>(d, "tabControl");
                    Press(tabs[0], "button_Copy");
                    tabs.SelectedIndex = 1;
                    Press(tabs[1], "button_Paste");
                    tabs.SelectedIndex = 2;
                    Field<CheckBox>(tabs[2], "checkBox_AllSelect").Checked = true;   // the all-select tick is copied too
                    Press(tabs[2], "button_Copy");
                    tabs.SelectedIndex = 3;
                    Press(tabs[3], "button_Paste");
                    Press(d, "button_OK");
                });
                Press(form, "button_Setting");
                BlockSetInfo set = Field<BlockSetInfo>(form, "m_oSetInfo");
                Assert.NotEqual(0, set[0].MonitorFunctionCount);
                Assert.Equal(set[0].MonitorFunctionCount, set[1].MonitorFunctionCount);
                Assert.True(set[3].AllSelect);
            });
        }

        // Every visible control of the main windows has a size inside its parent, and the labelled ones a text.
        [Fact]
        public void WindowsShowTheirControlsSizedAndLabelled()
        {
            var bad = new List<string>();
            WithMain(main =>
            {
                main.DriveMonitorForm_Making();
                main.BlockDiagramForm_Making();
                main.FuncCodeForm_Making_Inv_OpenFile(ParameterFile());
                main.RealTimeTraceForm_Making(null, RealTimeTraceForm.TRACE_MODE.RTM);
                foreach (Form form in new Form[] { main }.Concat(main.MdiChildren))
                {
                    Stack<Control> todo = new Stack<Control>(form.Controls.Cast<Control>().Where(c => !(c is MdiClient)));
                    while (todo.Count > 0)
                    {
                        Control c = todo.Pop();
                        if (!c.Visible) continue;
                        foreach (Control child in c.Controls) todo.Push(child);
                        string where = form.GetType().Name + "." + c.Name + " " + c.GetType().Name + " " + c.Bounds + " in " + c.Parent.ClientRectangle + " '" + c.Text + "'";
                        if (!(c.Width > 0 && c.Height > 0)) bad.Add("size " + where);
                        if (!c.Parent.ClientRectangle.IntersectsWith(c.Bounds)) bad.Add("outside " + where);
                        if ((c is ButtonBase || c is GroupBox && c.Controls.Count > 0) && string.IsNullOrEmpty(c.Text)) bad.Add("text " + where);
                    }
                }
            });
            Assert.True(bad.Count == 0, string.Join("\n", bad));
        }
    }
}
