/*
 * Drives the trace window end to end against the simulated inverter. A MainForm is created, the
 * trace child is opened through RealTimeTraceForm_Making, and buttons are clicked through private
 * fields read by reflection. Modal dialogs are handled by WinForms timers that wait until the
 * dialog is visible and then act on it, so every helper schedules its handler before the click
 * that opens the dialog. Boxes closes each message box as it appears and keeps its text for the
 * assertions. WaitFor pumps the message loop so the timers and the window's updates run while a
 * test waits, and the SimInverter collection keeps these tests from running at the same time as
 * the engine tests.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxGRPVGLDRLib;
using VGX_LOADER.FormSource.MainForm.SettingFile;
using VGX_RTM_Dialog;
using Xunit;

namespace VGX_LOADER.Tests
{
    // トレース画面（T1～T7）：MainForm が作るとおりに開き、画面のボタンで動かす（相手はシミュレータ）
    [Collection("SimInverter")]
    public class TraceWindowTests : IDisposable
    {
        // MainForm は定義ファイルの切替先を表示言語に合わせるので、テストの後で元に戻す（他は FreshState が戻す）
        private readonly int country = API.TargetCountry;

        /// <summary>
        /// xUnit creates a new instance for each test and calls Dispose after it, so each test
        /// restores the target country captured when its instance was built.
        /// </summary>
        public void Dispose()
        {
            API.TargetCountry = country;
        }

        private static T Field<T>(object o, string name)
        {
            // A missing field name makes GetField return null and the call throw, and a wrong T
            // fails the cast.
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
        }

        private static void Click(object o, string button)
        {
            // PerformClick runs the form's own Click handler, but it has no effect while the
            // button cannot be selected, for example when it is disabled.
            Field<Button>(o, button).PerformClick();
        }

        /// <summary>開いた（モーダルの）画面に一度だけ act を行う</summary>
        private static void WhenShown<T>(Action<T> act) where T : Form
        {
            // Acts on the first visible open form of type T.
            WhenShown(f => f is T, f => act((T)f));
        }

        private static void WhenShown(Func<Form, bool> pick, Action<Form> act)
        {
            // The timer ticks only while a message loop runs, such as the modal loop of the dialog
            // being awaited.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && pick(f));
                if (form != null)
                {
                    // The timer is disposed before act runs, so the action happens once, even if
                    // act opens another modal loop that keeps ticks flowing.
                    timer.Dispose();
                    act(form);
                }
            };
            timer.Start();
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            // Flattens the control tree depth first, each parent before its children, so nested
            // controls of dialogs are found too.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        /// <summary>出るメッセージボックスを OK（なければ Yes）で閉じ、その文を集める</summary>
        private sealed class Boxes : IDisposable
        {
            /// <summary>
            /// Message texts, in the order the boxes appeared.
            /// </summary>
            public readonly System.Collections.Generic.List<string> Texts = new System.Collections.Generic.List<string>();
            private readonly Timer timer = new Timer { Interval = 50 };

            public Boxes()
            {
                timer.Tick += (s, e) =>
                {
                    // A message box is recognised by the type name MessageBoxForm, and its text is
                    // read from the private field msgbox_text.
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "MessageBoxForm");
                    if (box == null) return;
                    Texts.Add(Field<string>(box, "msgbox_text"));
                    // Presses the first button, in control order, labelled OK or Yes; if there is
                    // neither, First throws inside the tick.
                    box.Controls.OfType<Button>().First(b => b.Text == "OK" || b.Text == "Yes").PerformClick();
                };
                timer.Start();
            }

            public void Dispose()
            {
                // Disposing stops the timer, so boxes shown after the using block are no longer
                // closed.
                timer.Dispose();
            }
        }

        private static void WaitFor(Func<bool> done)
        {
            Stopwatch clock = Stopwatch.StartNew();
            // Unlike a plain sleep loop, Application.DoEvents lets the timers, the dialogs and the
            // window's own UI work run while waiting; the limit is 30 seconds.
            while (!done())
            {
                Assert.True(clock.Elapsed.TotalSeconds < 30, "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>メニューと同じく MainForm.RealTimeTraceForm_Making で開く</summary>
        private static RealTimeTraceForm Open(MainForm main, RealTimeTraceForm.TRACE_MODE mode, string file = "")
        {
            main.Show();
            Assert.True(main.RealTimeTraceForm_Making(file, mode));
            // Single fails if no trace window is open, or more than one, so an earlier window must
            // be closed before Open is called again.
            return main.MdiChildren.OfType<RealTimeTraceForm>().Single();
        }

        /// <summary>詳細設定：アナログ analog 本を使い、more で各ページを設定して OK</summary>
        private static void Settings(RealTimeTraceForm form, int analog, Action<Dialog_WaveDetailsSetting> more = null)
        {
            // The handler is registered first because the details dialog is modal, and the click
            // below does not return until the dialog closes.
            WhenShown<Dialog_WaveDetailsSetting>(d =>
            {
                // The radio button is picked by name from the count, for example
                // radioButton_Analogue2 for two analog channels.
                Field<RadioButton>(d, "radioButton_Analogue" + analog).Checked = true;
                if (more != null) more(d);
                Click(d, "button_OK");
            });
            Click(form, "button_RtmDetailInfo");
        }

        private static A_WaveDetailsSetting AnalogPage(Dialog_WaveDetailsSetting d, int ch)
        {
            // Pages come from the private array A_ChDetail; index 0 is A-CH1.
            return Field<A_WaveDetailsSetting[]>(d, "A_ChDetail")[ch];
        }

        private static WrapTraceData Data(RealTimeTraceForm form)
        {
            // The window keeps its samples in the private field gstSTraceTbl.
            return Field<WrapTraceData>(form, "gstSTraceTbl");
        }

        private static RealTimeTraceForm Traced(MainForm main)
        {
            // Shared by T1, T5, T6 and T7: a two-channel real-time trace that runs until more than
            // 1000 samples are in, then a second click on the same button stops it.
            RealTimeTraceForm form = Open(main, RealTimeTraceForm.TRACE_MODE.RTM);
            // A-CH2 はトレースバックでは高速チャンネルの項目（トルク指令）
            Settings(form, 2, d => Field<ComboBox>(AnalogPage(d, 1), "comboBox_Item").SelectedIndex = 2);
            Click(form, "button_Start_Stop");
            WaitFor(() => Data(form).Count > 1000);
            Click(form, "button_Start_Stop");
            return form;
        }

        // T1：リアルタイムトレースを画面から始めて止めると、サンプルがグラフに渡っている
        [Fact]
        public void RealTimeTraceStartedFromTheWindowShowsSamples()
        {
            using (Boxes boxes = new Boxes())
            using (MainForm main = new MainForm(new string[0], 0))
            {
                RealTimeTraceForm form = Traced(main);
                Assert.False(form.GetTraceRunning());
                AxGrpVGLdr graph = Field<AxGrpVGLdr>(form, "axGrpVGLdr1");
                // Two analog channels were set, so only the first two Y axes are shown.
                Assert.True(graph.AchY1Show && graph.AchY2Show && !graph.AchY3Show);
                Assert.True(graph.Ch1DataMax > graph.Ch1DataMin);
                // 止めた後のグラフは最後の画面分のサンプルを、チャンネルごとの色と目盛りで示す
                Assert.True(graph.AxisXOffset < (Data(form).Count - 10) * graph.SampleTime);
                Assert.NotEqual(graph.AchY1LnCl, graph.AchY2LnCl);
                Assert.True(graph.AchY1ScaleValue > 0);
                // Exactly one message box appears in the whole test: the trace-clear confirmation.
                Assert.Equal(new[] { Properties.Resources.InfoMsg_TraceClearConfirmation }, boxes.Texts);
            }
        }

        // T2：インバータの記録済みトレースを機種名とともに再読込し、過去トレース（トリガ付き）を読み、再読込でその記録を読み直す
        [Fact]
        public void HistoricalTraceIsReadAndReloaded()
        {
            using (Boxes boxes = new Boxes())
            using (MainForm main = new MainForm(new string[0], 0))
            {
                RealTimeTraceForm form = Open(main, RealTimeTraceForm.TRACE_MODE.HIM);
                Settings(form, 1, d =>
                {
                    // 1 ms sampling and a trigger on A-CH1 for the historical read.
                    Field<ComboBox>(d, "comboBox_SmpTime1").SelectedItem = "1ms";
                    Field<CheckBox>(AnalogPage(d, 0), "checkBox_Trg").Checked = true;
                });
                Click(form, "button_ReLoad");
                WaitFor(() => !form.GetTraceRunning() && Data(form).Count > 0);
                // The first reload also stores the model name the simulator reports.
                Assert.Equal("SIM-VG", Field<RtmWaveInfo>(form, "rtm").m_stRtmWaveInf.INVModel);
                Click(form, "button_Start_Stop");
                WaitFor(() => !form.GetTraceRunning() && Data(form).Count > 0);
                // The first 100 raw samples are kept for comparison with the record read again by
                // the second reload.
                int[] first = Enumerable.Range(0, 100).Select(Data(form).get_Ch1Data).ToArray();
                Click(form, "button_ReLoad");
                // The second reload asks for confirmation first, and Boxes answers it.
                Assert.Contains(Properties.Resources.InfoMsg_TraceReloadConfirmation, boxes.Texts);
                WaitFor(() => !form.GetTraceRunning() && Data(form).Count > 0);
                Assert.Equal(first, Enumerable.Range(0, 100).Select(Data(form).get_Ch1Data).ToArray());
                Assert.Equal(Properties.Resources.Str_Stop, Field<TextBox>(form, "textBox_traceStatus").Text);
            }
        }

        // 時間/目盛りの一覧は遡及トレースだけ 1ms, 5ms から始まる：過去トレースの先頭は 10ms
        [Theory]
        [InlineData(RealTimeTraceForm.TRACE_MODE.HIM, 10)]
        [InlineData(RealTimeTraceForm.TRACE_MODE.TBM, 1)]
        public void FirstTimePerDivisionMatchesTheList(RealTimeTraceForm.TRACE_MODE mode, int ms)
        {
            using (Boxes boxes = new Boxes())
            using (MainForm main = new MainForm(new string[0], 0))
            {
                RealTimeTraceForm form = Open(main, mode);
                ComboBox range = Field<ComboBox>(form, "comboBox_range");
                // Moving to index 1 and back makes index 0 a real change of selection, so its
                // handler runs and updates the graph's grid time.
                range.SelectedIndex = 1;
                range.SelectedIndex = 0;
                Assert.Equal(ms + "ms", range.Text);
                // GridTime holds the same number of milliseconds as the text: 10 for a historical
                // trace, 1 for a trace-back.
                Assert.Equal(ms, Field<AxGrpVGLdr>(form, "axGrpVGLdr1").GridTime);
            }
        }

        // T3：遡及トレース：バンク一覧、バンクの波形読込、アラームのファンクションコードを開く。
        // 同梱の機種ファイルはバンク項目名が日本語なので、日本語の設定で動かす
        [Fact]
        public void TraceBackBankIsListedReadAndItsFunctionCodesOpened()
        {
            using (Boxes boxes = new Boxes())
            using (MainForm main = new MainForm(new string[0], 0))
            {
                RealTimeTraceForm form = Open(main, RealTimeTraceForm.TRACE_MODE.TBM);
                Settings(form, 1);
                Field<TabControl>(form, "tabControl_Setting").SelectedTab = Field<TabPage>(form, "tabPage_Bank");
                Click(form, "button_TraceBackUpdate");
                // One listed bank must name the OC alarm in its second column.
                Assert.Contains(Field<ListView>(form, "listView1").Items.Cast<ListViewItem>(), i => i.SubItems[1].Text == "OC");
                Click(form, "button_ReadTraceBackWaveInfo");
                // The settings tab is re-enabled only when the bank read has finished, so this
                // wait marks its end.
                WaitFor(() => Field<TabControl>(form, "tabControl_Setting").Enabled);
                Assert.True(Data(form).Count > 0);
                // トリガ印は読んだバンクのトリガ（低速側プリトリガ 21 点の最後）に立つ
                Assert.Equal(20, Field<AxGrpVGLdr>(form, "axGrpVGLdr1").TrgPntX);
                Click(form, "button_FuncCodeInfo");
                // The function-code window is looked up by type name among the MDI children; on
                // failure, the collected message texts explain why.
                Assert.True(main.MdiChildren.Any(c => c.GetType().Name == "FuncCodeForm"), string.Join("|", boxes.Texts));
            }
        }

        // T4：詳細設定のアナログ頁（信号、フィルタ、トリガ）が波形設定に、自動保存のファイル名が自動トレース設定に入る
        [Fact]
        public void DetailedSettingsStoreTheAnalogChannel()
        {
            using (Boxes boxes = new Boxes())
            using (MainForm main = new MainForm(new string[0], 0))
            {
                RealTimeTraceForm form = Open(main, RealTimeTraceForm.TRACE_MODE.RTM);
                Settings(form, 2, d =>
                {
                    A_WaveDetailsSetting page = AnalogPage(d, 1);
                    Field<ComboBox>(page, "comboBox_Item").SelectedIndex = 2;
                    Field<CheckBox>(page, "checkBox_Filter").Checked = true;
                    Field<NumericUpDown>(page, "numericUpDown_Lpf").Value = 100;
                    Field<CheckBox>(page, "checkBox_Trg").Checked = true;
                    Field<RadioButton>(page, "radioButton_TrgDown").Checked = true;
                    Field<TextBox>(d, "textBox_fileName").Text = "mytrace";
                });
                // The typed name is stored with the .RT1 extension added.
                Assert.Equal("mytrace.RT1", Field<RtmWaveInfo>(form, "rtm").getAutoTraceInf().szSaveFile);   // the typed auto-save name is kept
                RTM_WAVEINF w = Field<RtmWaveInfo>(form, "rtm").m_stRtmWaveInf;
                ANALOGITEM item = Field<SettingInfo>(form, "setting").getAnalogSourceInfo(1, 3).astAnalogItem[2];
                Assert.Equal(2, w.nNumOfAnalogCh);
                Assert.Equal(256, w.astAnalogCh[1].nInvNo);
                Assert.Equal(item.szName, w.astAnalogCh[1].szWaveName);
                Assert.Equal(item.byFuncCodeNo, w.astAnalogCh[1].byFuncCodeNo);
                Assert.Equal(1, w.astAnalogCh[1].byFunc);
                Assert.Equal(100f, w.astAnalogCh[1].fLpf);
                Assert.Equal(1, w.astAnalogCh[1].bTrgFlg);
                // The falling edge chosen on the page is stored as 2.
                Assert.Equal(2, w.astAnalogCh[1].byTrgEdge);
                // The trigger set on A-CH2 leaves A-CH1 untriggered.
                Assert.Equal(0, w.astAnalogCh[0].bTrgFlg);
            }
        }

        /// <summary>Colors... で設定の種類を選び、Dialog_LineSet で線を変える</summary>
        private static void LineSet(RealTimeTraceForm form, string radio, Action<Dialog_LineSet> set)
        {
            // Two nested modal dialogs: the Dialog_LineSet handler is registered before the cursor
            // dialog's accept button opens it, and the cursor dialog's handler is registered
            // before the colour button opens that one.
            WhenShown<Dialog_CursorSelect>(d =>
            {
                Field<RadioButton>(d, radio).Checked = true;
                WhenShown<Dialog_LineSet>(l =>
                {
                    set(l);
                    Click(l, "button_OK");
                });
                ((Button)d.AcceptButton).PerformClick();
            });
            Click(form, "button_ColorSetting");
        }

        // T5：線の設定（グリッドと A-CH1 の線）、Ｙ位置、Ｙ軸調整、ピーク検出。各チャンネルは自分のデータで描かれる
        [Fact]
        public void GridLineKindIsChosenAndPeakFound()
        {
            using (Boxes boxes = new Boxes())
            using (MainForm main = new MainForm(new string[0], 0))
            {
                RealTimeTraceForm form = Traced(main);
                AxGrpVGLdr graph = Field<AxGrpVGLdr>(form, "axGrpVGLdr1");
                WrapTraceData data = Data(form);
                int count = (int)data.Count;
                // For this real-time trace, channel 1's view data equals its raw data at every
                // index.
                Assert.Equal(Enumerable.Range(0, count).Select(data.get_Ch1Data), Enumerable.Range(0, count).Select(data.get_Ch1ViewData));
                // The channel 1 monitor shows, as text, the raw value at the cursor's X index.
                Assert.Equal(data.get_Ch1Data(graph.CursolXdat).ToString(), Field<ChMonSetting[]>(form, "A_ChMonSetting")[0].GraphDataA.Text);

                Field<TabControl>(form, "tabControl_Setting").SelectedTab = Field<TabPage>(form, "tabPage_Graph");
                // With the grid line radio chosen, the line dialog's result goes to the grid, and
                // DASHDOT's enum value becomes SubXAxisLn.
                LineSet(form, "radioButton_GridLine", l => Field<ComboBox>(l, "comboBox_LineKind").SelectedIndex = (int)RealTimeTraceForm.LINEKIND.DASHDOT);
                Assert.Equal((int)RealTimeTraceForm.LINEKIND.DASHDOT, graph.SubXAxisLn);
                // A-CH1 is selected so that the line change and the Y position below apply to
                // channel 1.
                Field<RadioButton>(form, "radioButton_A_CH_1").Checked = true;
                LineSet(form, "radioButton_ChLine", l =>
                {
                    Field<Button>(l, "button_ColorSet").BackColor = Color.Red;
                    Field<ComboBox>(l, "comboBox_LineThickness").SelectedIndex = 3;
                });
                Assert.Equal(Color.Red.ToArgb(), graph.AchY1LnCl.ToArgb());
                // Thickness index 3 gives a line width of 4, one more than the index.
                Assert.Equal(4, graph.AchY1LnBor);
                Field<NumericUpDown>(form, "numericUpDown_YPos").Value = 400;
                Assert.Equal(400, graph.AchY1Bias);
                // The Y position belongs to one channel, so channel 2's bias must not follow it.
                Assert.NotEqual(400, graph.AchY2Bias);

                // Ｙ軸調整はデータに合わせ、２度目は何も変えない
                Click(form, "button_YGraphAdjust");
                float scale = graph.AchY1ScaleValue;
                Click(form, "button_YGraphAdjust");
                Assert.Equal(scale, graph.AchY1ScaleValue);
                Assert.True(scale > 0 && scale < graph.Ch1DataMax, scale + " " + graph.Ch1DataMax);

                // Peak detection moves the cursor to an index that holds the largest view value of
                // channel 1; if values tie, any such index passes.
                Click(form, "button_DetectPeak");
                int max = Enumerable.Range(0, (int)data.Count).Max(data.get_Ch1ViewData);
                Assert.Equal(max, data.get_Ch1ViewData(graph.CursolXdat));
            }
        }

        // T5：開いたばかりの画面（チャンネル未選択）のＹ軸調整は何もしない
        [Fact]
        public void YAdjustWithNoChannelChosenDoesNothing()
        {
            using (Boxes boxes = new Boxes())
            using (MainForm main = new MainForm(new string[0], 0))
            {
                RealTimeTraceForm form = Open(main, RealTimeTraceForm.TRACE_MODE.RTM);
                Field<TabControl>(form, "tabControl_Setting").SelectedTab = Field<TabPage>(form, "tabPage_Graph");
                Click(form, "button_YGraphAdjust");
                // With no channel selected, no message box may appear.
                Assert.Empty(boxes.Texts);
            }
        }

        // T6：RT1 に保存して開き直すと同じサンプル、JPG（拡張子の大小文字を問わず）は選んだ場所に JPEG で保存される
        [Fact]
        public void TraceSavedAsRt1OpensWithTheSameSamples()
        {
            // A new directory for each run; the finally block deletes it along with every file
            // saved in it.
            string dir = Path.Combine(Path.GetTempPath(), "trace" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            try
            {
                using (Boxes boxes = new Boxes())
                using (MainForm main = new MainForm(new string[0], 0))
                {
                    RealTimeTraceForm form = Traced(main);
                    WrapTraceData data = Data(form);
                    int[] saved = Enumerable.Range(0, (int)data.Count).Select(data.get_Ch2Data).ToArray();
                    string rt1 = Path.Combine(dir, "a.RT1"), jpg = Path.Combine(dir, "a.JPG");
                    // The extension of the typed name selects the format, and the image's raw
                    // format GUID confirms that JPEG was written.
                    SaveAs(form, rt1);
                    SaveAs(form, jpg);
                    using (Image image = Image.FromFile(jpg)) Assert.Equal(ImageFormat.Jpeg.Guid, image.RawFormat.Guid);
                    string lower = Path.Combine(dir, "b.jpg");   // the extension in any letter case
                    SaveAs(form, lower);
                    using (Image image = Image.FromFile(lower)) Assert.Equal(ImageFormat.Jpeg.Guid, image.RawFormat.Guid);
                    // The RT1 file is read as text and must contain the model name.
                    Assert.Contains("SIM-VG", File.ReadAllText(rt1));
                    // 閉じるときに保存を選び、その上書き保存に失敗すれば画面は閉じない
                    FieldInfo path = typeof(RealTimeTraceForm).GetField("saveFilePath", BindingFlags.NonPublic | BindingFlags.Instance);
                    path.SetValue(form, Path.Combine(dir, "none", "c.RT1"));
                    typeof(RealTimeTraceForm).GetField("isSaved", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, false);
                    form.Close();
                    Assert.Contains(Properties.Resources.WarnMsg_FileSaveErr, boxes.Texts);
                    Assert.False(form.IsDisposed);
                    // With a writable path the second Close saves and closes the form, so the Open
                    // below finds a single trace window.
                    path.SetValue(form, rt1);
                    form.Close();

                    RealTimeTraceForm opened = Open(main, RealTimeTraceForm.TRACE_MODE.RTM, rt1);
                    WrapTraceData read = Data(opened);
                    // Channel 2 samples read back from the file match those captured before
                    // saving.
                    Assert.Equal(saved, Enumerable.Range(0, (int)read.Count).Select(read.get_Ch2Data).ToArray());
                }
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        /// <summary>名前を付けて保存：保存ダイアログにファイル名を入れて保存</summary>
        private static void SaveAs(RealTimeTraceForm form, string file)
        {
            WhenShown(f => f.GetType().Name == "DialogForm", d =>
            {
                // The file name goes into the first editable ComboBox whose type is exactly
                // ComboBox, found anywhere in the save dialog's control tree; then Save is
                // pressed.
                All(d).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                All(d).OfType<Button>().First(b => b.Text == "Save").PerformClick();
            });
            // TraceSaveAs opens the dialog modally, so the handler above must be scheduled first.
            form.TraceSaveAs();
        }

        // T7：印刷（プレビュー）のページ描画が見出し・グラフ・表を描く。PrintPreview が登録する BeginPrint / PrintPage を
        // プレビューの文書（PreviewPrintController）としてそのまま呼ぶ
        [Fact]
        public void PrintPageDrawsTheGraph()
        {
            using (Boxes boxes = new Boxes())
            using (MainForm main = new MainForm(new string[0], 0))
            using (Bitmap page = new Bitmap(850, 1100))
            using (Graphics g = Graphics.FromImage(page))
            {
                RealTimeTraceForm form = Traced(main);
                g.Clear(Color.White);
                // An 850x1100 page with 50-pixel margins, drawn into a bitmap instead of a
                // printer.
                PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(50, 50, 750, 1000), new Rectangle(0, 0, 850, 1100), null);
                // BeginPrint runs before PrintPage, as a PrintDocument would call them; the sender
                // of PrintPage carries a PreviewPrintController.
                Call(form, "pd_BeginPrint", null, new PrintEventArgs());
                Call(form, "pd_PrintPage", new PrintDocument { PrintController = new PreviewPrintController() }, e);
                int black = 0;
                // Every fifth pixel in each direction is sampled, 170 x 220 = 37400 points, and
                // more than 2000 of them must be black.
                for (int y = 0; y < page.Height; y += 5)
                    for (int x = 0; x < page.Width; x += 5)
                        if (page.GetPixel(x, y).ToArgb() == Color.Black.ToArgb()) black++;
                Assert.True(black > 2000, black.ToString());     // グラフ（黒地）の画像
                // The whole printout fits on one page.
                Assert.False(e.HasMorePages);
            }
        }

        private static void Call(object o, string method, params object[] args)
        {
            // Calls a private instance method by name; args must match its parameters in order.
            o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }
    }
}
