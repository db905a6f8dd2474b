using System;
using System.Collections.Generic;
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
        private const short SIM = 256;
        private readonly MainForm main = new MainForm(new string[0], 0);
        private readonly Timer timer = new Timer { Interval = 50 };
        private readonly List<Func<Form, bool>> steps = new List<Func<Form, bool>>();
        /// <summary>Texts of message boxes no step expected (closed with OK).</summary>
        private readonly List<string> messages = new List<string>();

        public FuncCodeWindowTests()
        {
            main.Show();
            // Answers the modal forms the job opens (each step once); progress dialogs close by themselves.
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                {
                    var step = steps.FirstOrDefault(a => a(f));
                    if (step != null)
                    {
                        steps.Remove(step);
                    }
                    else if (f.GetType().Name == "MessageBoxForm")
                    {
                        messages.Add(f.Controls.OfType<Label>().Select(l => l.Text).FirstOrDefault() ?? f.Text);
                        f.DialogResult = DialogResult.OK;
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
            main.Dispose();
        }

        private void Answer(params Func<Form, bool>[] answers)
        {
            steps.AddRange(answers);
        }

        private static Func<Form, bool> On<T>(Action<T> act) where T : Form
        {
            return f => { if (!(f is T)) return false; act((T)f); return true; };
        }

        private static Func<Form, bool> Box(DialogResult result)
        {
            return f => { if (f.GetType().Name != "MessageBoxForm") return false; f.DialogResult = result; return true; };
        }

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
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        private static DataGridView Grid(FuncCodeForm w)
        {
            return Find<DataGridView>(w, "LET_dataGridView");
        }

        private static DataGridViewRow Row(FuncCodeForm w, string code)
        {
            return Grid(w).Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == code);
        }

        private static string[] Shown(FuncCodeForm w)
        {
            return Grid(w).Rows.Cast<DataGridViewRow>().Where(r => r.Visible).Select(r => (string)r.Cells[1].Value).ToArray();
        }

        private FuncCodeForm Active()
        {
            return main.MdiChildren.OfType<FuncCodeForm>().Last();
        }

        /// <summary>File > New with the initial choices of Dialog_Initialization.</summary>
        private FuncCodeForm NewWindow()
        {
            Answer(f => { if (f.GetType().Name != "Dialog_Initialization") return false; f.AcceptButton.PerformClick(); return true; });
            Call(main, "New_ToolStripButton_Click", main, EventArgs.Empty);
            return Active();
        }

        /// <summary>A parameter file of the simulated model with the given values, saved by the data layer.</summary>
        private static string ParameterFile(params object[] codeValues)
        {
            var collection = new WrapFuncCodeCollection();
            Assert.Equal(0, collection.init(API.DefineFiles()[0].Path, API.ToModelIndex(6), 0, 0, 0, 0));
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
            Grid(w).CurrentCell = Row(w, code).Cells[3];
            t.Answer(On<Dialog_FuncCodeSet>(d => { d.SetVal(value); Click(d, "button_OK"); }));
            Click(w, "LET_button_Setting");
        }

        [Fact]
        public void F01_NewWindowShowsTheDefinitionFilesCodesAtTheirFactoryValues()
        {
            FuncCodeForm w = NewWindow();
            Assert.Equal(60, Shown(w).Length);
            Assert.DoesNotContain("y98", Shown(w));
            Assert.Equal(new object[] { "F03", "1500", "1500", "50", "30000" }, new[] { 1, 3, 7, 8, 9 }.Select(c => Row(w, "F03").Cells[c].Value));
        }

        [Fact]
        public void F02_OpeningAParameterFileFillsTheGrid()
        {
            Assert.True(main.FuncCodeForm_Making_Inv_OpenFile(ParameterFile("F03", 1800, "F07", 12.5)));
            FuncCodeForm w = Active();
            Assert.Equal(new object[] { "*", "1800", "1500" }, new[] { 0, 3, 7 }.Select(c => Row(w, "F03").Cells[c].Value));
            Assert.Equal("12.5", Row(w, "F07").Cells[3].Value);
        }

        [Fact]
        public void F03_ReadFromTheInverterShowsItsValues()
        {
            PrdAdaptor.WriteFuncCode(SIM, "F03", 1234);
            main.CreateFuncCodeFormByInverterRead(0, false);
            Assert.Equal("1234", Row(Active(), "F03").Cells[3].Value);
        }

        [Fact]
        public void F04_EditUndoAndFactoryValue()
        {
            FuncCodeForm w = NewWindow();
            SetValue(this, w, "F07", "7.5");
            Assert.Equal(new object[] { 7.5, "7.5", "*" }, new object[] { w.getFuncCodeCollection().getFuncCode("F07").getValue(), Row(w, "F07").Cells[3].Value, Row(w, "F07").Cells[0].Value });
            w.LET_DataGridView_Undo();
            Assert.Equal(5.0, w.getFuncCodeCollection().getFuncCode("F07").getValue());
            SetValue(this, w, "F07", "9.0");
            w.LET_SetFactoryValue();
            Assert.Equal(new object[] { 5.0, "" }, new object[] { w.getFuncCodeCollection().getFuncCode("F07").getValue(), Row(w, "F07").Cells[0].Value });
        }

        [Fact]
        public void F05_WriteOfTheChangedCodesReadsBackFromTheInverter()
        {
            FuncCodeForm w = NewWindow();
            SetValue(this, w, "F08", "4.2");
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
            Assert.Equal("1600", Row(w, "F03").Cells[4].Value);
        }

        [Fact]
        public void F07_InitialisationWritesTheFactoryValues()
        {
            PrdAdaptor.WriteFuncCode(SIM, "F07", 99);
            FuncCodeForm w = NewWindow();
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
            w.OverwriteSaveFuncCode(w.SaveFilePath);
            var saved = new WrapFuncCodeCollection();
            Assert.Equal(0, saved.readFromFile(path, 0));
            Assert.Equal(3.3, saved.getFuncCode("F07").getValue());
        }
    }
}
