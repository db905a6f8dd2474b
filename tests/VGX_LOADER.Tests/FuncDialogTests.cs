/*
 * Drives the function-code window's dialogs through their public properties and their named child
 * controls, and checks what each one hands back. Modal dialogs are run with ShowDialog, and a
 * Shown handler clicks their buttons inside the modal loop. The read and write progress dialogs
 * are paired with a worker that follows the Flg handshake on the shared Singleton. Tests that
 * change the simulated inverter or the saved settings put them back in finally blocks, so later
 * tests in the collection start from the same state.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using VGX_Dialog;
using VGX_LOADER.Class;
using Xunit;

namespace VGX_LOADER.Tests
{
    // Shares the simulated inverter, the Singleton flags and modal message loops with the other window tests.
    [Collection("SimInverter")]
    public class FuncDialogTests
    {
        private const short SIM = SimInverter.SIM_ID;

        /// <summary>
        /// Searches every nested level of child controls, and Single makes the test fail if the
        /// name matches no control or more than one.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        // The simulated model's definition file, loaded as the function-code window loads it.
        private static unsafe WrapFuncCodeCollection created()
        {
            // The API fills this buffer with the definition file name, writing through the pointer
            // cast to char*. The text is decoded with code page 932 and cut at the first NUL, so
            // unused bytes after the name are dropped.
            byte[] buffer = new byte[500];
            fixed (byte* p = buffer)
            {
                Assert.Equal(0, API.Loader_Func_File_Search_Get(API.ToModelIndex(6), (char*)p));
            }
            var collection = new WrapFuncCodeCollection();
            // A nonzero return from either the file search or init fails the test before any
            // dialog is built on the collection.
            Assert.Equal(0, collection.init(Encoding.GetEncoding(932).GetString(buffer).Split('\0')[0], API.ToModelIndex(6), 0, 0, 0, 0));
            return collection;
        }

        [Fact]
        public void WriteSelectGivesModeAndReadBack()
        {
            using (var dialog = new Dialog_FuncWriteSelect(1))
            {
                Assert.Equal(Properties.Resources.Str_TPWriteSelect, dialog.Text);
                // The mode starts at 0, and checking the Shipment button moves it to 2.
                Assert.Equal(0, dialog.GetRadioButton);
                Find<RadioButton>(dialog, "radioButton_Shipment").Checked = true;
                Find<CheckBox>(dialog, "checkBox_Read").Checked = true;
                Assert.Equal(2, dialog.GetRadioButton);
                Assert.True(dialog.GetCheckBox);
            }
        }

        [Fact]
        public void InitDialogGivesChosenEntryOfBothLists()
        {
            int model = API.ToModelIndex(6);
            using (var dialog = new Dialog_FuncInit())
            {
                // Both lists are joined with a comma into one combo source. The test expects entry
                // 2 to be the safety-init text, so for this model the first list supplies entries
                // 0 and 1.
                dialog.SetIniComboBox(API.GetInitList(model) + "," + API.GetFuncSafetyInitList(model, true));
                Assert.Equal(0, dialog.GetComboIndex);
                Find<ComboBox>(dialog, "comboBox_Init").SelectedIndex = 2;
                Assert.Equal(2, dialog.GetComboIndex);
                Assert.Equal(API.GetFuncSafetyInitList(model, true), dialog.GetComboTex);
            }
        }

        [Fact]
        public void SearchDialogGivesBackTermsAndOptions()
        {
            using (var dialog = new Dialog_Retrieval())
            {
                // Values set through the properties are overwritten by the control edits below,
                // which shows the getters read the controls' current state and not a stored copy.
                dialog.TextBoxRetrieval = "old";
                dialog.RadioButtonAND = true;
                Find<TextBox>(dialog, "textBox_Retrieval").Text = "motor current";
                Find<RadioButton>(dialog, "radioButton_OR").Checked = true;
                Find<CheckBox>(dialog, "checkBox_Capital").Checked = true;
                Assert.Equal(new object[] { "motor current", false, true, true, false },
                    new object[] { dialog.TextBoxRetrieval, dialog.RadioButtonAND, dialog.RadioButtonOR, dialog.CheckBoxCapital, dialog.CheckBoxType });
            }
        }

        [Fact]
        public void SaveChoicesAndTraceBackDataIsNotWrittenToTheInverter()
        {
            using (var dialog = new Dialog_SaveConfirmation("F", 0, false))
            {
                dialog.CheckBox_Inv = true;
                Find<CheckBox>(dialog, "checkBox_File").Checked = true;
                Assert.True(dialog.CheckBox_Inv && dialog.CheckBox_File);
            }
            using (var dialog = new Dialog_SaveConfirmation("F", 0, true))
            {
                dialog.CheckBox_Inv = true;
                // With the third argument true, CheckBox_Inv stays false even after it is set to
                // true.
                Assert.False(dialog.CheckBox_Inv);
            }
            using (var dialog = new Dialog_FuncSafeSaveConfirmation("F"))
            {
                dialog.Shown += (s, e) => Find<Button>(dialog, "button_Yes").PerformClick();
                Assert.Equal(DialogResult.Yes, dialog.ShowDialog());
                Assert.True(dialog.CheckBox_Inv);
            }
        }

        [Fact]
        public void DetailsDialogHidesColumnsKeepsChoiceAndAsksToClearErrors()
        {
            // The dialog receives the grid by ref and sets column visibility on it directly, so
            // the columns can be checked after the dialog is disposed.
            var grid = new DataGridView { ColumnCount = 21 };
            int cleared = 0;
            using (var dialog = new Dialog_DetailsSet(ref grid))
            {
                // PrintFlg is set before showing so that the test can check OK keeps the value.
                dialog.PrintFlg = 1;
                dialog.ClickClearErrorButton += (s, e) => cleared++;
                dialog.Shown += (s, e) =>
                {
                    Find<Button>(dialog, "button_ClearError").PerformClick();
                    Find<CheckBox>(dialog, "checkBox_Column8").Checked = false;
                    Find<Button>(dialog, "button_OK").PerformClick();
                };
                Assert.Equal(DialogResult.OK, dialog.ShowDialog());
                Assert.Equal(1, dialog.PrintFlg);
            }
            // The clear-error button raises ClickClearErrorButton exactly once and does not close
            // the dialog.
            Assert.Equal(1, cleared);
            Assert.False(grid.Columns[8].Visible);
            Assert.True(grid.Columns[9].Visible);
            // The dialog saves its choice into these application settings; Reset in finally
            // restores the defaults for the other tests.
            var setting = FormSource.FuncCodeForm.SettingFile.DataGridViewSetting.Default;
            try
            {
                // With all twelve boxes checked the mask is 0xFFF (4095). Unchecking column 8's
                // box clears bit 2, giving 4091.
                Assert.Equal(0xFFF & ~(1 << 2), setting.DispListFlg);
                Assert.True(setting.Flg_Print);
            }
            finally
            {
                setting.Reset();
            }
        }

        [Fact]
        public void ErrorListNamesFileErrorsAndCountsRows()
        {
            using (var dialog = new ErrorDialog_WriteReadErr("Errors"))
            {
                Assert.False(dialog.IsErrorExist());
                // The file-read error with code 31 is shown in the first row, and its third column
                // holds the range-over message checked below.
                dialog.setFileReadErr("F07", "Acceleration time 1", 31);
                dialog.WriteReadErr_setgrid("F08", "Deceleration time 1", "x");
                Assert.Equal(2, dialog.WriteReadErr_count());
                Assert.Equal(Properties.Resources.WarnMsg_RangeOver, Find<DataGridView>(dialog, "dataGridView_Err")[2, 0].Value);
            }
        }

        [Fact]
        public void ParameterInfoIsOneSharedPopUpRemadeAfterClosing()
        {
            // Instance returns the same pop-up until it is closed. After Close, the next Instance
            // call builds a new form that has no owner.
            Dialog_PrmInfo first = Dialog_PrmInfo.Instance;
            Assert.Same(first, Dialog_PrmInfo.Instance);
            first.SetText = "F07";
            first.Show();
            first.Close();
            Assert.NotSame(first, Dialog_PrmInfo.Instance);
            Assert.Null(Dialog_PrmInfo.Instance.Owner);
        }

        // The function-code window's read worker (FuncCodeForm.ReadWrite.cs InverterSettingRead_SubThread).
        private static void readWorker(WrapFuncCodeCollection collection)
        {
            // After the read, the worker sets Flg to 0 and waits 100 ms. If the dialog has set Flg
            // to 3 in the meantime, Flg returns to 0 and the loop is skipped. Otherwise Flg
            // becomes 2, and the loop spins without yielding until something else changes Flg.
            var vMain = Singleton.Instance;
            vMain.NCancelFlg = collection.readFromInverter(collection.getOpenDspFile(), 0, 0);
            vMain.Flg = 0;
            Thread.Sleep(100);
            vMain.Flg = (vMain.Flg == 3) ? 0 : 2;
            do
            {
            } while (vMain.Flg == 2);
        }

        [Fact]
        public unsafe void ReadProgressDialogRunsTheReadToTheEnd()
        {
            // Writing 321 to P07 in the simulated inverter gives a known value to look for after
            // the read; it comes back as 3.21, so the code's value has two decimal places.
            PrdAdaptor.WriteFuncCode(SIM, "P07", 321);
            var collection = created();
            var vMain = Singleton.Instance;
            // Flg and NCancelFlg are shared with other tests, so they are cleared before the
            // worker starts.
            vMain.Flg = 0;
            vMain.NCancelFlg = 0;
            var worker = new Thread(() => readWorker(collection));
            worker.Start();
            // The dialog writes through the addresses of ret and value. ret starts at 1000, so
            // reading 0 afterwards proves the dialog wrote it, and value should reach Maximum
            // (100).
            int ret = 1000, value = 0;
            using (var dialog = new InfoDialog_CommRead(0, &ret, &value, collection, 0))
            {
                dialog.Maximum = 100;
                dialog.ShowDialog();
            }
            // The worker must leave its wait loop within five seconds once the dialog closes, or
            // the test fails.
            Assert.True(worker.Join(5000));
            Assert.Equal(new object[] { 0, 100, 3.21 }, new object[] { ret, value, collection.getFuncCode("P07").getValue() });
        }

        [Fact]
        public unsafe void CancelledWriteProgressGivesUserCancel()
        {
            var vMain = Singleton.Instance;
            // Flg is set to -1 so that no job counts as finished when the dialog opens.
            vMain.Flg = -1;
            int ret = 0, value = 0;
            using (var dialog = new InfoDialog_CommWrite(0, &ret, &value, created(), 0))
            {
                // The worker sees the cancel when its job ends: (Flg == 3) ? 0 : 2.
                dialog.Shown += (s, e) =>
                {
                    Find<Button>(dialog, "button_Cancel").PerformClick();
                    vMain.Flg = (vMain.Flg == 3) ? 0 : 2;
                };
                dialog.ShowDialog();
            }
            // The cancel click is reported as 35, both through ret and through the Singleton's
            // NCancelFlg.
            Assert.Equal(new[] { 35, 35 }, new[] { ret, vMain.NCancelFlg });
        }

        // The set dialog as the window opens it for a code (FuncCodeForm.GridEdit.cs LET_DataGridView_ChangeSetValue).
        private static Dialog_FuncCodeSet.ExtendedNumericUpDown spinFor(string code, string value)
        {
            var collection = created();
            WrapFuncCode fc = collection.getFuncCode(code);
            // The row copies the function-code window's layout: the code in column 1, the name in
            // 2, the value in 3, and the minimum and maximum in 8 and 9. CurrentCell points at the
            // value cell the dialog edits.
            var grid = new DataGridView { ColumnCount = 18 };
            grid.Rows.Add("", code, fc.getName(), value, "", "", "", "", fc.getMinValue().ToString(), fc.getMaxValue().ToString());
            grid.CurrentCell = grid[3, 0];
            var dialog = new Dialog_FuncCodeSet((DataGridViewTextBoxCell)grid[3, 0], false, fc.getCancelBitArray(), fc.getDecimal(),
                fc.getDataFormat(), collection.getMaxFrequency(), collection.getRegion(), collection.getCapacityValue(), false);
            // SetVal loads the starting value into the spin box before the test steps it.
            dialog.SetVal(value);
            return Find<Dialog_FuncCodeSet.ExtendedNumericUpDown>(dialog, "FuncCodeSet_SpinBox");
        }

        [Fact]
        public void SpinButtonsStepByTheCodesStepAndStopAtItsLimits()
        {
            var spin = spinFor("F07", "3599.9");       // 0.0 to 3600.0, step 0.1
            // 3599.9 plus one 0.1 step reaches the 3600.0 maximum, and a second step leaves the
            // value at 3600.0.
            spin.UpButton();
            Assert.Equal(3600.0m, spin.Value);
            spin.UpButton();
            Assert.Equal(3600.0m, spin.Value);
            spin.DownButton();
            Assert.Equal(3599.9m, spin.Value);

            spin = spinFor("F07", "0.1");
            // 0.1 minus one step gives 0.0, and the second step is held at the 0.0 minimum.
            spin.DownButton();
            spin.DownButton();
            Assert.Equal(0.0m, spin.Value);
        }

        [Fact]
        public void SpinOfAZeroJumpCodeJumpsBetweenZeroAndItsMinimum()
        {
            var spin = spinFor("C01", "0");              // 1 to 30000, 0 = no jump
            // From 0 one step up jumps straight to the minimum 1, and one step down from 1 goes
            // back to 0 and not to any value in between.
            spin.UpButton();
            Assert.Equal(1m, spin.Value);
            spin.DownButton();
            Assert.Equal(0m, spin.Value);
        }

        [Fact]
        public void AutoTuningProgressEndsWithTheInvertersRefusalReason()
        {
            var autoInfo = new AutoTuningInfo();
            // InitData must return 0 before the dialog can use autoInfo.
            Assert.Equal(0, autoInfo.InitData(0, 0));
            // M17 = 3 in the simulated inverter makes the tuning end abnormally, and the alarm
            // code is expected to be ConvertAlarmValue(3). The finally block resets M17 to 0.
            PrdAdaptor.WriteFuncCode(SIM, "M17", 3);
            try
            {
                using (var dialog = new VGX_FuncCode_Dialog.InfoDialog_Communicating(SIM, 1, autoInfo))
                {
                    dialog.ShowDialog();
                    Assert.Equal(VGX_FuncCode_Dialog.InfoDialog_Communicating.ATT_EXIT_STATUS.ABNORMALITY, dialog.GetExitCase());
                    Assert.Equal(autoInfo.ConvertAlarmValue(3), dialog.GetAlmCode());
                }
            }
            finally
            {
                PrdAdaptor.WriteFuncCode(SIM, "M17", 0);
            }
        }

        [Fact]
        public void FunctionSafetyUnlocksOnlyWithThePasswordSetInTheInverter()
        {
            var collection = created();
            string conflict = null, wrong = null;
            using (var change = new Dialog_FuncSafeChangePass(collection))
            {
                change.Shown += (s, e) =>
                {
                    Find<TextBox>(change, "textBox_New").Text = "ab12";
                    Find<TextBox>(change, "textBox_Confirm").Text = "ab13";
                    Find<Button>(change, "button_OK").PerformClick();
                    // The message is read after the mismatched confirmation is refused. Matching
                    // entries then save "ab12" to the inverter and close the dialog with OK.
                    conflict = Find<Label>(change, "label_Message").Text;
                    Find<TextBox>(change, "textBox_Confirm").Text = "ab12";
                    Find<Button>(change, "button_OK").PerformClick();
                };
                Assert.Equal(DialogResult.OK, change.ShowDialog());
            }
            try
            {
                using (var unlock = new Dialog_FuncSafeUnlock(collection))
                {
                    unlock.Shown += (s, e) =>
                    {
                        Find<TextBox>(unlock, "textBox_Password").Text = "ab13";
                        // A wrong password entered with the change button shows the password
                        // error. The right one with OK unlocks the code, and GetChangeFlg stays
                        // false because OK was used.
                        Find<Button>(unlock, "button_ChangePass").PerformClick();
                        wrong = Find<Label>(unlock, "label_Message").Text;
                        Find<TextBox>(unlock, "textBox_Password").Text = "ab12";
                        Find<Button>(unlock, "button_OK").PerformClick();
                    };
                    Assert.Equal(DialogResult.OK, unlock.ShowDialog());
                    Assert.False(unlock.GetChangeFlg());
                }
                Assert.Equal(new[] { Properties.Resources.WarnMsg_PasswordConflict, Properties.Resources.ErrMsg_Password }, new[] { conflict, wrong });
            }
            finally
            {
                // The password is cleared back to empty so that later tests can unlock without it.
                Assert.Equal(0, collection.changeFuncSafePassword(""));
            }
        }

        [Fact]
        public void PasswordFormRefusesAWrongPassword()
        {
            string message = null;
            using (var dialog = new Dialog_PasswordForm())
            {
                dialog.Shown += (s, e) =>
                {
                    Find<TextBox>(dialog, "textBox_password").Text = "wrong";
                    Find<Button>(dialog, "button_OK").PerformClick();
                    message = Find<Label>(dialog, "label_passwaord").Text;
                    // After the refused OK the form is still open, so Cancel is what ends
                    // ShowDialog.
                    Find<Button>(dialog, "button_Cancel").PerformClick();
                };
                Assert.Equal(DialogResult.Cancel, dialog.ShowDialog());
            }
            Assert.Equal(Properties.Resources.ErrMsg_Password, message);
        }

        [Fact]
        public void CompareDialogGivesFileChoiceAndHidesHardwareBoxWhenNotDecoded()
        {
            using (var dialog = new Dialog_Comp(new DataGridView(), 0, true, false, true, (int)Define.STATE_SERCET_DECODE.OFF))
            {
                // CmpFlg starts at 2, and the File button sets it to 1 and closes the dialog.
                Assert.Equal(2, dialog.CmpFlg);
                dialog.Shown += (s, e) => Find<Button>(dialog, "button_File").PerformClick();
                dialog.ShowDialog();
                // With the decode state OFF the hardware-adjustment box is hidden, but the test
                // expects IsCheckedHWAdjustment to still read true.
                Assert.Equal(new object[] { (byte)1, true, true, false },
                    new object[] { dialog.CmpFlg, dialog.IsCheckedReadOnly, dialog.IsCheckedHWAdjustment, Find<CheckBox>(dialog, "checkBox_HWAdjustment").Visible });
            }
        }

        [Fact]
        public void UserSetDialogGivesTheBitsOfTheChosenSets()
        {
            using (var dialog = new Dialog_SelectWriteUserDef(false, "A,B,C,D,E"))
            {
                Find<CheckBox>(dialog, "checkBox_User2").Checked = true;
                Find<CheckBox>(dialog, "checkBox_User4").Checked = true;
                // Each box carries the next name from the comma list ("B" for box 2) and one bit
                // of the mask: box 2 sets bit 1 and box 4 sets bit 3, so 2 + 8 = 0x0A.
                Assert.Equal(new object[] { "B", 0x0A }, new object[] { Find<CheckBox>(dialog, "checkBox_User2").Text, dialog.NSelectUserDef });
            }
        }
    }
}
