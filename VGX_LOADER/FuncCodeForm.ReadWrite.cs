/*
 * Moves function-code data between the form's funcCodeCollection and a connected device, handles
 * the follow-up grid refresh, and wires the grid's event handlers. Each public transfer first runs
 * checks on the UI thread (model match, voltage/capacity, and ROM version for the compare) and
 * resets per-code errors with clearInvErrFlg. It then starts a worker thread for the blocking
 * collection call and shows a modal progress dialog. When the dialog closes, the worker is aborted
 * and the result is read from NCancelFlg on Singleton.Instance, which the worker thread writes;
 * its Flg field carries a small handshake between the worker and whatever else changes it. After
 * the transfer come Disp_Error_Dialog, the per-code list from InvReadWriteErrDlg, and a refresh of
 * LET_dataGridView and the tree.
 */
using System.Windows.Forms;
using VGX_LOADER.Class;
using VGX_LOADER.Properties;
using VGX_Dialog;
using System;
using System.Data;
using System.Text;
using System.Threading;

namespace VGX_LOADER
{
    public partial class FuncCodeForm
    {
        /// <summary>
        /// ROMバージョンチェック
        /// </summary>
        private unsafe int Rom_Version_Check(int TPFlg, int* RomNo)
        {
            var path = new byte[CONVERSION_BUFFER_SIZE];

            // The "\0" terminates the string for the native call, and the UTF-16 bytes are
            // re-encoded as Shift_JIS; the char* cast below only reinterprets the address, so the
            // native side receives Shift_JIS bytes.
            path = System.Text.Encoding.Unicode.GetBytes(this.FileNamePath + "\0");
            path = System.Text.Encoding.Convert(System.Text.Encoding.Unicode, System.Text.Encoding.GetEncoding("shift_jis"), path);

            byte RomFlg = 0, FunFlg = 0;

            int nRetCode = 0;

            unsafe
            {
                // fixed pins the byte array so the garbage collector cannot move it while the
                // native call holds its address; the pointer is valid only inside this block.
                fixed (byte* pPathAddr = path)
                {
                    // The native call fills RomFlg, *RomNo and FunFlg; of these, only RomFlg and
                    // the caller's RomNo are used afterward.
                    nRetCode = API.Loader_Func_Rom_Check(nAmpNo, (char*)pPathAddr, &RomFlg, RomNo, &FunFlg);
                }
            }

            // A nonzero call result is returned unchanged after a warning; only TPFlg 1 selects
            // the TP message, and any other value, including -1 from a failed
            // TouchPanel_Connect_Check, selects the inverter one.
            if ((nRetCode != 0) && (TPFlg != 1))
            {
                Common.dispWarning(Resources.WarnMsg_NotGetINVModel);
                return nRetCode;
            }
            else if ((nRetCode != 0) && (TPFlg == 1))
            {
                Common.dispWarning(Resources.WarnMsg_NotGetTPModel);
                return nRetCode;
            }

            // The call succeeded but RomFlg is 0: return -1, which
            // Comp_InverterReading_Preparation answers with Rom_Version_Err; a nonzero RomFlg
            // leaves nRetCode at 0.
            if (RomFlg == 0)
            {
                nRetCode = -1;
            }

            return nRetCode;
        }

        /// <summary>
        /// Romバージョンエラー表示
        /// </summary>
        /// <param name="RomNo"></param>
        private void Rom_Version_Err(int RomNo)
        {
            string Msg = "";
            // A zero-filled buffer that the native call writes the default file name into for
            // nKisyu and RomNo; bytes it does not write stay 0.
            byte[] RomName = new byte[CONVERSION_BUFFER_SIZE];

            unsafe
            {
                fixed (byte* pROMAddr = RomName)
                {
                    API.Loader_Func_File_DefaultSearch_Get(nKisyu, RomNo, (char*)pROMAddr);
                }
            }

            //正しいRomVerのファイルを表示
            System.Text.Encoding sjisEncoding = System.Text.Encoding.GetEncoding(932);
            // Code page 932 is Shift_JIS, the same encoding Rom_Version_Check sends; Replace drops
            // the zero padding, so "ABC" followed by trailing NULs becomes "ABC".
            string defaultRomName = sjisEncoding.GetString(RomName);
            defaultRomName = defaultRomName.Replace("\0", "");
            // The default file name is placed between the start and end parts of the mismatch
            // message.
            Msg = Resources.WarnMsg_DefineFileNotMatchVersion + defaultRomName + Resources.WarnMsg_DefineFileNotMatchVersion_End;

            //ドライバVerエラー表示
            Common.dispWarning(Msg);
        }

        /// <summary>
        /// タッチパネル接続確認
        /// </summary>
        /// <returns></returns>
        private int TouchPanel_Connect_Check()
        {
            int nRetCode = 0;

            byte TPFlg = 0;

            unsafe
            {
                nRetCode = API.Loader_Func_TP_Connect_check(&TPFlg);
            }

            // A failed query returns -1; otherwise the byte flag is returned widened to int (0 to
            // 255), which callers compare with 0 and 1.
            if (nRetCode != 0)
            {
                nRetCode = -1;
                return nRetCode;
            }

            return (TPFlg);
        }

        /// <summary>
        /// 値比較
        /// </summary>
        /// <returns></returns>
        private int Voltage_Capacity_Check()
        {
            int result = 0;

            // A nonzero result from checkDifferenceVoltCapa is passed straight back with no
            // prompt, so IsWriteOK fails; only 0 goes on to the copy-mode prompt.
            result = funcCodeCollection.checkDifferenceVoltCapa(NAmpNo, NCapa, NVolt);

            if (result != 0) return result;

            // The copy mode selects which difference message the user confirms: 1 capacity, 2
            // capacity and voltage, 3 voltage. OK gives 0 and Cancel gives -1; for example, mode 3
            // plus Cancel returns -1 and the write is dropped. Mode 0 or any other value returns 0
            // without a prompt.
            switch (funcCodeCollection.getCopyMode())
            {
                case 1:
                    result = (Common.dispInfoOKCancel(Resources.InfoMsg_DifferentCapacityFromInv) == DialogResult.OK) ? 0 : -1;
                    break;
                case 2:
                    result = (Common.dispInfoOKCancel(Resources.InfoMsg_DifferentCapaAndVoltFromInv) == DialogResult.OK) ? 0 : -1;
                    break;
                case 3:
                    result = (Common.dispInfoOKCancel(Resources.InfoMsg_DifferentVoltageFromInv) == DialogResult.OK) ? 0 : -1;
                    break;
                case 0:
                default:
                    break;
            }


            return result;
        }

        /// <summary>
        /// インバータ通信ダイアログ表示
        /// </summary>
        /// <param name="TPFlg"></param>
        private void Inv_CommWrite_Dialog_Disp(int TPFlg)
        {
            var vMain = VGX_LOADER.Class.Singleton.Instance;

            int nRetCode = -1;
            int nValue = 0;

            unsafe
            {
                // The dialog receives the addresses of the stack locals nRetCode and nValue, so
                // that storage exists only until this method returns; ShowDialog below keeps this
                // frame alive while the dialog is open.
                var InfoDialog_Form = new InfoDialog_CommWrite(0, &nRetCode, &nValue, this.funcCodeCollection, TPFlg);
                InfoDialog_Form.StartPosition = FormStartPosition.CenterParent;
                // The progress bar runs from 0 to 100.
                InfoDialog_Form.Minimum = 0;
                InfoDialog_Form.Value = 0;
                InfoDialog_Form.Maximum = 100;

                var flg = vMain.Flg;
                // ShowDialog blocks the UI thread while the worker thread started by the caller
                // runs; every caller aborts that worker as soon as this method returns.
                InfoDialog_Form.ShowDialog();

                nValue = 0;
                InfoDialog_Form.Dispose();
            }
        }
        /// <summary>
        /// Runs the model check first and the voltage/capacity check second, so a model mismatch
        /// never reaches the voltage prompt; both helpers show their own message, so false means
        /// the user has already been told or has cancelled.
        /// </summary>
        private bool IsWriteOK(int TPFlg)
        {
            if (!IsCheckModel())
            {
                return false;
            }

            if (Voltage_Capacity_Check() != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// インバータ通信ダイアログ表示
        /// </summary>
        /// <param name="TPFlg"></param>
        private void Inv_CommRead_Dialog_Disp(int TPFlg)
        {
            int nValue = 0;
            int nRetCode = 1000;

            var vMain = VGX_LOADER.Class.Singleton.Instance;

            unsafe
            {
                // Same modal pattern as the write dialog, using the read dialog class; the
                // pointers refer to locals of this frame.
                var InfoDialog_Form = new InfoDialog_CommRead(0, &nRetCode, &nValue, this.funcCodeCollection, TPFlg);
                InfoDialog_Form.StartPosition = FormStartPosition.CenterParent;
                InfoDialog_Form.Minimum = 0;
                InfoDialog_Form.Value = 0;
                InfoDialog_Form.Maximum = 100;

                var flg = vMain.Flg;
                InfoDialog_Form.ShowDialog();

                nValue = 0;
                nRetCode = 0;
                InfoDialog_Form.Dispose();
            }
        }

        /// <summary>
        /// Returns false with a "different model" warning on a mismatch, or with a "could not get
        /// model" warning if the query throws.
        /// </summary>
        bool IsCheckModel() {
            try {
                // モデルチェック
                if (!funcCodeCollection.IsSameModelAsInverter())
                {
                    Common.dispWarning(Resources.WarnMsg_DifferentInvModel);
                    return false;
                }
            }
            catch {
                Common.dispWarning(Resources.WarnMsg_NotGetINVModel);
                return false;
            }
            return true;
        }


        #region 外部参照用メソッド

        /// <summary>
        /// Full write flow: PRD lock check, write-method selection, checks and confirmation, the
        /// threaded write, the error display, the grid refresh, and an optional read-back when the
        /// dialog's check box was set.
        /// </summary>
        public void InverterWritingPreparation()
        {
            bool writeFlg = false;
            int TPFlg = TouchPanel_Connect_Check();

            // PRDのとき、セキュリティロック中が書き込みさせない
            if (((MainForm)this.MdiParent).GetMode() == DRIVE_MODE_PRD)
            {
                // F00：データ更新禁止選択
                try {
                    // Only in mode DRIVE_MODE_PRD does F00 equal to SECRET_SECURITY_OF block the
                    // write; if reading F00 throws, the write goes ahead.
                    if (PrdAdaptor.ReadFuncCode("F00") == SECRET_SECURITY_OF)
                    {
                        Disp_Error_Dialog(ERROR_PROTECT_F00);
                        return;
                    }
                } catch {
                    // ここに来る場合、読みだせないのでスルー
                }
            }

            //書き込み方法選択
            Dialog_FuncWriteSelect dialog = new Dialog_FuncWriteSelect(TPFlg);
            dialog.StartPosition = FormStartPosition.CenterParent;

            // The radio and check box choices are copied out before Dispose so that they survive
            // the dialog.
            DialogResult selectResult = dialog.ShowDialog();
            var selectRadio = dialog.GetRadioButton;
            var selectCheck = dialog.GetCheckBox;
            dialog.Dispose();

            if (selectResult != DialogResult.OK)
            {
                return;
            }

            // The radio index maps to nWrtFlg as 0→0, 1→3, 2→2 and 3→1, and nWrtFlg then drives
            // both writeToInverter and UpdateWrittenRows; any other index leaves writeFlg false
            // and nothing is written.
            switch (selectRadio)
            {
                case 0:
                    // The checks run only after a choice is made; if they fail, the method returns
                    // before the secure-function notice.
                    if (!IsWriteOK(TPFlg))
                    {
                        return;
                    }
                    nWrtFlg = 0;
                    //結果を保存
                    //INVへの書き込み確認
                    if (Common.dispInfoOKCancel(Resources.InfoMsg_WriteChangeFuncCode) == DialogResult.OK)
                    {
                        writeFlg = true;
                    }
                    break;
                case 1:
                    // The user-define names are passed as one comma-separated string, the same
                    // form Init_DataGridView_MenuStrip splits.
                    Dialog_SelectWriteUserDef SelectWriteUserDef_Form = new Dialog_SelectWriteUserDef(false, funcCodeCollection.getUserDefineNames());
                    SelectWriteUserDef_Form.StartPosition = FormStartPosition.CenterParent;
                    DialogResult result = SelectWriteUserDef_Form.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        if (!IsWriteOK(TPFlg))
                        {
                            // The selection dialog is disposed on both the early-return path and
                            // the normal path.
                            SelectWriteUserDef_Form.Dispose();
                            return;
                        }
                        // NSelectUserDef is used as a bit mask; UpdateWrittenRows tests it against
                        // each code's user-define bits with &.
                        bitArrayTargetUserDef = SelectWriteUserDef_Form.NSelectUserDef;
                        nWrtFlg = 3;
                        //結果を保存
                        //INVへの書き込み確認
                        if (Common.dispInfoOKCancel(Resources.InfoMsg_WriteUserDefineFuncCode) == DialogResult.OK)
                        {
                            writeFlg = true;
                        }
                    }

                    SelectWriteUserDef_Form.Dispose();

                    break;
                case 2:
                    if (!IsWriteOK(TPFlg))
                    {
                        return;
                    }
                    nWrtFlg = 2;
                    //結果を保存
                    //INVへの書き込み確認
                    if (Common.dispInfoOKCancel(Resources.InfoMsg_WriteChageInitFuncCode) == DialogResult.OK)
                    {
                        writeFlg = true;
                    }
                    break;
                case 3:
                    if (!IsWriteOK(TPFlg))
                    {
                        return;
                    }
                    nWrtFlg = 1;
                    //結果を保存
                    //INVへの書き込み確認
                    if (Common.dispInfoOKCancel(Resources.InfoMsg_WriteAllFuncCode) == DialogResult.OK)
                    {
                        writeFlg = true;
                    }
                    break;
            }

            //セキュアファンクションの案内
            if (this.stateSecretFuncSafe == SECRET_FUNCSAFE_STATE.FUNCSAFE)
            {
                // This notice depends only on stateSecretFuncSafe, so it also appears when the
                // user cancelled the final confirmation and writeFlg is false.
                Common.dispInfoOK(Resources.InfoMsg_FuncSafeInvWrite);
            }

            
            if (writeFlg)
            {
                var vMain = VGX_LOADER.Class.Singleton.Instance;

                // The shared state is reset before the worker starts, so the handshake and
                // NCancelFlg do not carry over from an earlier transfer; clearInvErrFlg makes
                // InvReadWriteErrDlg list only this write's failures.
                vMain.Flg = SECRET_IND_INIT;
                vMain.StartFlg = false;
                vMain.NCancelFlg = 0;
                clearInvErrFlg();


                // The worker performs writeToInverter off the UI thread while the modal dialog
                // below keeps the UI responsive.
                Thread subThread = new Thread(new ThreadStart(InverterWriting_SubThread));
                subThread.Start();

                Inv_CommWrite_Dialog_Disp(TPFlg);

                // Abort ends the worker if it is still waiting in its Flg loop, which otherwise
                // exits only when Flg is changed elsewhere.
                subThread.Abort();

                // First the overall result code, then the list of individual codes that carry an
                // error code.
                Disp_Error_Dialog(vMain.NCancelFlg);

                // 通信エラー一覧
                InvReadWriteErrDlg(Resources.IDD_InvWriteErr_Title);

                //書き込み結果をLETに反映する
                Cursor.Current = Cursors.WaitCursor;

                //更新
                UpdateWrittenRows();

                // A data-writing error adds a message and skips the read-back; the read-back runs
                // only when NCancelFlg is 0 and the check box was ticked.
                if (vMain.NCancelFlg == ERROR_FUNCTION_DATA_WRITTING)
                {
                    Common.dispError(Resources.WarnMsg_WriteInverter);
                }
                else if ((vMain.NCancelFlg == 0) && (selectCheck == true))
                {

                    // Clears the write's per-code errors so the read-back's error list shows only
                    // read failures.
                    clearInvErrFlg();

                    Thread subThread2 = new Thread(new ThreadStart(InverterSettingRead_SubThread));
                    subThread2.Start();

                    Inv_CommRead_Dialog_Disp(TPFlg);

                    subThread2.Abort();

                    Disp_Error_Dialog(vMain.NCancelFlg);

                    // 通信エラー一覧
                    InvReadWriteErrDlg(Resources.IDD_InvReadErr_Title);

                    //現在値のカウントを更新
                    if (vMain.NCancelFlg == 0)
                    {
                        // Row counts are refreshed only after a successful read-back.
                        UpdateDataGridViewRowsCount();
                    }
                }

                this.LET_dataGridView.ResumeLayout();
                treeView_Upload();

                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// ユーザ定義 1 組 (userBit: 1,2,4,8,16) をインバータに書込む (ツリーのユーザ定義ノードから)。
        /// 書込み選択ダイアログの「ユーザ定義」(nWrtFlg 3) と同じ書込みを、選択済みの組で行う。
        /// </summary>
        public void WriteUserDefToInverter(int userBit, string userDefName)
        {
            // Because || short-circuits, the confirmation is shown only after IsWriteOK passes;
            // the message puts userDefName on its own line above the standard text.
            int TPFlg = TouchPanel_Connect_Check();
            if (!IsWriteOK(TPFlg)
                || Common.dispInfoOKCancel(userDefName + Environment.NewLine + Resources.InfoMsg_WriteUserDefineFuncCode) != DialogResult.OK)
            {
                return;
            }
            nWrtFlg = 3;
            // userBit is a single bit such as 4, so UpdateWrittenRows refreshes only rows whose
            // user-define mask includes that bit.
            bitArrayTargetUserDef = userBit;

            var vMain = VGX_LOADER.Class.Singleton.Instance;
            vMain.Flg = SECRET_IND_INIT;
            vMain.StartFlg = false;
            vMain.NCancelFlg = 0;
            clearInvErrFlg();

            Thread subThread = new Thread(new ThreadStart(InverterWriting_SubThread));
            subThread.Start();
            Inv_CommWrite_Dialog_Disp(TPFlg);
            subThread.Abort();

            // The same result handling as the dialog-driven write, without the read-back option or
            // the wait cursor.
            Disp_Error_Dialog(vMain.NCancelFlg);
            InvReadWriteErrDlg(Resources.IDD_InvWriteErr_Title);

            //書き込み結果をLETに反映する (その組の行だけ)
            UpdateWrittenRows();
            treeView_Upload();
        }

        /// <summary>
        /// Return value of the MDI parent's GetMode() for which the F00 lock is checked.
        /// </summary>
        const int DRIVE_MODE_PRD = 2;
        /// <summary>
        /// F00 value that blocks writing in that mode.
        /// </summary>
        const int SECRET_SECURITY_OF = 1;

        /// <summary>
        /// Flg values the preparations store before starting a worker: -1 for writes, 0 for reads.
        /// </summary>
        const int SECRET_IND_INIT      = -1;		// フラグ初期化
        const int SECRET_IND_READ      =  0;		// 読み出し


        /// <summary>
        /// インバータ書き込みサブスレッド
        /// </summary>
        /// <summary>
        /// 書き込み結果をLETに反映する (nWrtFlg の書込み方法で書いた行)
        /// </summary>
        private void UpdateWrittenRows()
        {
            // The bound is inclusive, so rows 0 through grid_no are visited; grid_no must be the
            // last valid index in both the collection and the grid, whose rows match collection
            // indices one to one.
            for (int i = 0; i <= this.grid_no; i++)
            {
                WrapFuncCode vFCode = this.funcCodeCollection.getFuncCode(i);

                DataGridViewRow row = this.LET_dataGridView.Rows[i];


                // nWrtFlg must still hold the value used for the write, because it selects which
                // rows are refreshed.
                switch (nWrtFlg)
                {
                    case 0:
                        //全画面
                        UpdateFuncCodeDataGridViewRow(row, vFCode);
                        // After the row is refreshed, cell 20 takes the change flag and cell 19
                        // takes the refreshed contents of cell 3.
                        row.Cells[20].Value = vFCode.getChangeFlg();
                        row.Cells[19].Value = row.Cells[3].Value;
                        break;
                    case 2:
                        //暗黙値変更だけを更新
                        if (vFCode.getValue() != vFCode.getDefaltValue())
                        {
                            UpdateFuncCodeDataGridViewRow(row, vFCode);
                            row.Cells[20].Value = vFCode.getChangeFlg();
                            row.Cells[19].Value = row.Cells[3].Value;
                        }
                        break;
                    case 3:
                        //ユーザ定義だけを更新
                        if ((vFCode.getUserDefineBitArray() & bitArrayTargetUserDef) != 0)
                        {
                            UpdateFuncCodeDataGridViewRow(row, vFCode);
                            row.Cells[20].Value = vFCode.getChangeFlg();
                            row.Cells[19].Value = row.Cells[3].Value;
                        }
                        break;
                    // Case 1 refreshes every row like case 0; any value outside 0 to 3, such as
                    // -1, refreshes nothing.
                    case 1:
                        UpdateFuncCodeDataGridViewRow(row, vFCode);
                        row.Cells[20].Value = vFCode.getChangeFlg();
                        row.Cells[19].Value = row.Cells[3].Value;
                        break;
                }
            }
        }

        /// <summary>
        /// Worker body for writes, started by the three write paths and ended by Abort on the UI
        /// thread.
        /// </summary>
        public unsafe void InverterWriting_SubThread()
        {
            //メイン制御クラス
            var vMain = VGX_LOADER.Class.Singleton.Instance;

            int pEFlg = 0;
            // Flg is set to 0 before the blocking write starts.
            vMain.Flg = SECRET_IND_READ;

            //LDR->インバータ書き込み処理
            pEFlg = funcCodeCollection.writeToInverter(FileNamePath, NKisyu, NAmpNo, nWrtFlg, bitArrayTargetUserDef);

            // The result is stored before the handshake, so it is already set when the UI thread
            // aborts this thread and reads NCancelFlg.
            vMain.NCancelFlg = pEFlg;

            // Pauses for CONVERSION_BUFFER_SIZE milliseconds before the handshake.
            Thread.Sleep(CONVERSION_BUFFER_SIZE);
            // If another thread has set Flg to 3 by now, Flg becomes 0 and the loop is skipped;
            // otherwise Flg becomes 2 and the thread spins until Flg changes or Abort ends it.
            vMain.Flg = (vMain.Flg == 3) ? 0 : 2;
            do
            {
            } while (vMain.Flg == 2);

            return;
        }

        /// <summary>
        /// インバータ読み込みへサブスレッド起動
        /// </summary>
        public unsafe void InverterSettingRead_SubThread()
        {
            //関数コード更新処理
            int pEFlg = 0;
            //メイン制御クラス
            var vMain = VGX_LOADER.Class.Singleton.Instance;

            //インバータ->LDR読み込み処理
            pEFlg = funcCodeCollection.readFromInverter(FileNamePath, NKisyu, NAmpNo);

            // Unlike InverterReading_SubThread, an error does not end this thread early; it goes
            // through the same pause and handshake.
            vMain.NCancelFlg = pEFlg;

            //サブスレッドの終了
            vMain.Flg = 0;
            // Same pause and Flg handshake as the write worker.
            Thread.Sleep(CONVERSION_BUFFER_SIZE);
            vMain.Flg = (vMain.Flg == 3) ? 0 : 2;
            do
            {
            } while (vMain.Flg == 2);

            return;
        }

        /// <summary>
        /// Silent write used on the close path: no method selection and no final confirmation, only
        /// the model and voltage/capacity checks. It returns 0 on success and -1 on any failure.
        /// </summary>
        public int Close_InverterWritingPreparation()
        {
            // モデルチェック
            try {
                if(!funcCodeCollection.IsSameModelAsInverter())
                {
                    Common.dispWarning(Resources.WarnMsg_DifferentInvModel);
                    return -1;
                }
            }
            catch {
                Common.dispWarning(Resources.WarnMsg_NotGetINVModel);
                return -1;
            }
            // TPFlg is used only to choose the dialog's mode.
            int TPFlg = TouchPanel_Connect_Check();

            if (Voltage_Capacity_Check() != 0)
            {
                return -1;
            }


            // Mode 0, so UpdateWrittenRows refreshes every row.
            nWrtFlg = 0;

            var vMain = VGX_LOADER.Class.Singleton.Instance;

            vMain.Flg = SECRET_IND_INIT;
            vMain.StartFlg = false;
            vMain.NCancelFlg = 0;
            clearInvErrFlg();

            Thread subThread = new Thread(new ThreadStart(InverterWriting_SubThread));
            subThread.Start();

            Inv_CommWrite_Dialog_Disp(TPFlg);

            subThread.Abort();

            Disp_Error_Dialog(vMain.NCancelFlg);

            // 通信エラー一覧
            InvReadWriteErrDlg(Resources.IDD_InvWriteErr_Title);

            //書き込み結果をLETに反映する

            //更新
            UpdateWrittenRows();

            if (vMain.NCancelFlg != 0)
            {
                // nWrtFlg is overwritten only after UpdateWrittenRows has used 0, so a failed
                // write still refreshes the grid and then returns -1.
                nWrtFlg = -1;
            }

            this.LET_dataGridView.ResumeLayout();
            treeView_Upload();
            return nWrtFlg;
        }

        public void InverterReadingPreparation()
        {
            //TP接続確認
            int TPFlg = TouchPanel_Connect_Check();

            // TPFlg 0 selects the inverter message; any other value, including -1 from a failed
            // check, selects the TP message.
            string strDataName = "";

            //トランスファモード
            if (TPFlg == 0)
            {
                strDataName = Resources.InfoMsg_InvRead;
            }
            else
            {
                strDataName = Resources.InfoMsg_TPRead;
            }

            // The confirmation comes before the model check, so Cancel avoids the model query
            // entirely.
            if (Common.dispInfoOKCancel(strDataName) != DialogResult.OK)
            {
                return;
            }

            // モデルチェック
            if(!IsCheckModel()) {
                return;
            }

            //スレッド開始
            var vMain = VGX_LOADER.Class.Singleton.Instance;

            // Reads start with Flg at SECRET_IND_READ, while writes start at SECRET_IND_INIT.
            vMain.Flg = SECRET_IND_READ;
            vMain.StartFlg = false;
            vMain.NCancelFlg = 0;
            clearInvErrFlg();

            Thread subThread = new Thread(new ThreadStart(InverterReading_SubThread));
            subThread.Start();

            Inv_CommRead_Dialog_Disp(TPFlg);

            subThread.Abort();

            Disp_Error_Dialog(vMain.NCancelFlg);

            // 通信エラー一覧
            InvReadWriteErrDlg(Resources.IDD_InvReadErr_Title);

            //FUNCCODEを更新
            Cursor.Current = Cursors.WaitCursor;

            //現在値のカウントを更新
            UpdateDataGridViewRowsCount();

            // Row counts were refreshed just above whether or not NCancelFlg is 0.
            this.LET_dataGridView.ResumeLayout();

            // Stores the capacity value read from code n01 in nINVCapa.
            setInvCapaIndex();

            treeView_Upload();
            Cursor.Current = Cursors.Default;
        }


        /// <summary>
        /// 読みだし決行
        /// </summary>
        public void InverterReading_SubThread()
        {
            int nRetCode = 0;

            //メイン制御クラス
            var vMain = VGX_LOADER.Class.Singleton.Instance;

            // トレースバックモード時
            if (isTraceBackMode)
            {
                // In trace-back mode a different read is performed; both reads return 0 on
                // success.
                nRetCode = funcCodeCollection.readTraceBackFromInverter(FileNamePath, NKisyu, NAmpNo);
            }
            else
            {
                nRetCode = funcCodeCollection.readFromInverter(FileNamePath, NKisyu, NAmpNo);
            }

            // 戻り値が0以外は、送受信エラーのため、終了する。
            if (nRetCode != 0)
            {
                // On error, Flg becomes 2 and the thread returns without the pause or handshake,
                // leaving NCancelFlg set to the error code.
                vMain.Flg = 2;
                vMain.NCancelFlg = nRetCode;
                return;
            }

            // Success path: same pause and Flg handshake as the other workers.
            vMain.Flg = 0;
            Thread.Sleep(CONVERSION_BUFFER_SIZE);
            vMain.Flg = (vMain.Flg == 3) ? 0 : 2;
            do
            {
            } while (vMain.Flg == 2);

            // NCancelFlg is written only after the loop; if Abort ends the thread inside the loop,
            // it keeps the 0 set by the caller, which also means success.
            vMain.NCancelFlg = nRetCode;

            return;

        }

        /// <summary>
        /// 読み出し準備（初期値から）
        /// </summary>
        public int InverterReading_Init_Preparation()
        {
            //TP接続確認
            int TPFlg = TouchPanel_Connect_Check();

            //スレッド開始
            var vMain = VGX_LOADER.Class.Singleton.Instance;

            // Read used during initialisation: no confirmation, no model check and no per-code
            // error list, and the grid is not refreshed; the caller gets NCancelFlg.
            vMain.Flg = SECRET_IND_READ;
            vMain.StartFlg = false;
            vMain.NCancelFlg = 0;
            clearInvErrFlg();

            Thread subThread = new Thread(new ThreadStart(InverterReading_SubThread));
            subThread.Start();

            Inv_CommRead_Dialog_Disp(TPFlg);

            subThread.Abort();

            Disp_Error_Dialog(vMain.NCancelFlg);

            setInvCapaIndex();

            return vMain.NCancelFlg;

        }


        /// <summary>
        /// 読み取り準備
        /// </summary>
        /// <returns></returns>
        public unsafe int Comp_InverterReading_Preparation()
        {
            int nRomNo = 0;

            try
            {
                if (!funcCodeCollection.IsSameModelAsInverter())
                {
                    Common.dispWarning(Resources.WarnMsg_DifferentInvModel);
                    // 12 is the only failure value this method returns, used for a model mismatch,
                    // a model query failure, and a ROM check failure.
                    return 12;
                }
            }
            catch
            {
                Common.dispWarning(Resources.WarnMsg_NotGetINVModel);
                return 12;
            }

            int TPFlg = TouchPanel_Connect_Check();

            // nRomNo is a stack local whose address lets the native ROM check fill in the expected
            // ROM number.
            int nRomRet = Rom_Version_Check(TPFlg, &nRomNo);
            if (nRomRet != 0)
            {
                // -1 is what Rom_Version_Check returns when the ROM flag is 0; other nonzero codes
                // come from the native call, which has already shown a warning.
                if (nRomRet == -1)
                {
                    Rom_Version_Err(nRomNo);
                }
                return 12;
            }

            //スレッド開始
            var vMain = Class.Singleton.Instance;

            vMain.Flg = SECRET_IND_READ;
            vMain.StartFlg = false;
            vMain.NCancelFlg = 0;
            clearInvErrFlg();

            Thread subThread = new Thread(new ThreadStart(Comp_InverterReading_SubThread));
            subThread.Start();

            Inv_CommRead_Dialog_Disp(TPFlg);

            subThread.Abort();

            // The wait cursor is set before the error dialog and the comparison grid work.
            Cursor.Current = Cursors.WaitCursor;

            Disp_Error_Dialog(vMain.NCancelFlg);


            // The compare grid is built only when the read succeeded; the per-code error list was
            // already shown from the worker thread.
            if (vMain.NCancelFlg == 0)
            {
                //選択したLETを比較LETへ代入
                LET_DataGridView_Comp();

                //列変更
                LET_DataGridView_CompChangeColumns(true);

                //フィルタ比較実行
                FilterComparison();
            }

            LET_dataGridView.ResumeLayout();
            Cursor.Current = Cursors.Default;

            // 0 is returned even when the comparison read failed, so callers can tell only the
            // pre-check failure (12) apart.
            return 0;

        }


        /// <summary>
        /// 比較実行決行
        /// </summary>
        public unsafe void Comp_InverterReading_SubThread()
        {
            int nRetCode = 0;

            //メイン制御クラス
            var vMain = Class.Singleton.Instance;

            // Reads the device values to compare against the collection; a nonzero result is a
            // send/receive error.
            nRetCode = funcCodeCollection.compareToInverter(NKisyu, NAmpNo);

            // 戻り値が0以外は、送受信エラーのため、終了する。
            if (nRetCode != 0)
            {
                vMain.Flg = 2;
                vMain.NCancelFlg = nRetCode;
                return;
            }

            // Flg 0 precedes the error list; Invoke runs InvReadWriteErrDlg on the UI thread,
            // which WinForms requires for creating forms, and because Invoke waits, the handshake
            // below starts only after the list is closed.
            vMain.Flg = 0;

            //読み取り失敗したら読み取り失敗機能コードを通知
            this.Invoke((MethodInvoker)delegate { InvReadWriteErrDlg(Resources.IDD_InvReadErr_Title); });

            Thread.Sleep(CONVERSION_BUFFER_SIZE);
            vMain.Flg = (vMain.Flg == 3) ? 0 : 2;
            do
            {
            } while (vMain.Flg == 2);


            // Set after the loop, so an Abort inside the loop leaves the caller's 0.
            vMain.NCancelFlg = nRetCode;

            return;

        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <returns></returns>
        public int Initialize_InverterReading_Preparation()
        {
            // nResult is never changed, so this method always returns 0; success is visible only
            // through NCancelFlg.
            int nResult = 0;

            //スレッド開始
            var vMain = Class.Singleton.Instance;

            vMain.Flg = SECRET_IND_READ;
            vMain.StartFlg = false;
            vMain.NCancelFlg = 0;
            clearInvErrFlg();

            Thread subThread = new Thread(new ThreadStart(InverterReading_SubThread));
            subThread.Start();

            // TPFlg is fixed at 0 here; the TP connection is not queried.
            Inv_CommRead_Dialog_Disp(0);

            subThread.Abort();

            Disp_Error_Dialog(vMain.NCancelFlg);

            // 通信エラー一覧
            InvReadWriteErrDlg(Resources.IDD_InvReadErr_Title);

            Cursor.Current = Cursors.WaitCursor;
            // Row counts are refreshed only on success, but the capacity index is read in both
            // cases.
            if (vMain.NCancelFlg == 0)
            {
                UpdateDataGridViewRowsCount();
            }
            setInvCapaIndex();

            LET_dataGridView.ResumeLayout();
            treeView_Upload();

            Cursor.Current = Cursors.Default;
            return nResult;
        }


        /// <summary>
        /// INVの受信データクリア
        /// </summary>
        private void clearInvErrFlg()
        {
            int i = 0;
            // Clears the error flag and error code of every function code, 0 through
            // getSizeAllFuncCode()-1; InvReadWriteErrDlg lists codes with a nonzero error code, so
            // without this step old errors would reappear.
            for (i = 0; i < funcCodeCollection.getSizeAllFuncCode(); i++)
            {
                WrapFuncCode fCode = funcCodeCollection.getFuncCode(i);
                fCode.setErrorFlg((byte)0);
                fCode.setErrorCode(0);
            }
            // Also clears the collection's stored communication data before the next transfer.
            funcCodeCollection.clearCommunicationData();
        }
        /// <summary>
        /// INVの容量インデックス設定
        /// </summary>
        private void setInvCapaIndex()
        {
            int nCapaIndex = 0;
            // The model value of code n01 is truncated to int.
            nCapaIndex = (int)funcCodeCollection.getVGModel("n01");

            this.nINVCapa = nCapaIndex;
        }

        /// <summary>
        /// Converts the collection's voltage and region, for NKisyu, into an index through the
        /// native call and stores it in NVolt.
        /// </summary>
        private unsafe void setVoltIndex()
        {
            int nVoltIndex = 0;

            API.Loader_Func_Volt_INDEX_Get(funcCodeCollection.getVoltage(),
                                            funcCodeCollection.getRegion(),
                                            NKisyu,
                                            &nVoltIndex);

            this.NVolt = nVoltIndex;
        }
        /// <summary>
        /// Uses NVolt as an input, so setVoltIndex must run first or the capacity index is looked
        /// up with a stale voltage index.
        /// </summary>
        private unsafe void setCapaIndex()
        {
            int nCapaIndex = 0;

            API.Loader_Func_Capa_INDEX_Get(funcCodeCollection.getCapacity(),
                                            funcCodeCollection.getRegion(),
                                            NKisyu,
                                            NVolt,
                                            &nCapaIndex);

            this.NCapa = nCapaIndex;
        }

        /// <summary>
        /// コンフィギュレーションリード・ライトの読み書きエラー
        /// </summary>
        private void InvReadWriteErrDlg(string Msg)
        {
            // Lists each function code that has an error code and passes IsDispSecret, then shows
            // the dialog only if at least one row was added.
            int nIndex = 0;
            bool checkPassword = false;
            ushort sf00Value = 0;

            var errDlg = new ErrorDialog_WriteReadErr(Msg);
            errDlg.StartPosition = FormStartPosition.CenterParent;

            foreach (var vFCode in funcCodeCollection.getFuncCodes())
            {
                // Codes without an error code, or hidden by their secret level, are left out.
                if ((vFCode.getErrorCode() != 0) && IsDispSecret(vFCode.getSecret()))
                {

                    // SF00 is read at most once per call, and only when a listed code has
                    // communication flag 3 or initial "SF"; if the read throws, sf00Value stays 0.
                    if ((vFCode.getCommunicationFlg() == 3) || (vFCode.getInitial() == "SF"))
                    {
                        if (checkPassword == false)
                        {
                            try
                            {
                                sf00Value = PrdAdaptor.ReadFuncCode("SF00");
                            }catch
                            {
                                // sf00Value = 0;として扱う
                            }
                            checkPassword = true;
                        }
                    }
                    string strErrMsg;
                    // After SF00 has been read, this branch applies to every code listed later,
                    // not only SF ones; when SF00 is 0, they all get the password-protection text
                    // instead of their own error message.
                    if ((checkPassword == true) && (sf00Value == 0))
                    {
                        strErrMsg = Resources.WarnMsg_SFPasswordProtection;
                    }
                    else
                    {
                        strErrMsg = GetErrorMessage(vFCode.getErrorCode());
                    }

                    errDlg.WriteReadErr_setgrid(vFCode.getCode(), vFCode.getName(), strErrMsg);

                }
                nIndex++;
            }

            // The dialog is shown only when it has rows, and it is disposed in either case.
            if (errDlg.WriteReadErr_count() != 0)
            {
                errDlg.ShowDialog();
            }
            errDlg.Dispose();
        }

        /// <summary>
        /// Returns -1 after a model warning; otherwise returns whatever FuncSafeInit returns.
        /// </summary>
        public int FuncSafe_Initialize_Inverter(int nIndex, string sText, int process)
        {
            try
            {
                // モデルチェック
                if (!funcCodeCollection.IsSameModelAsInverter())
                {
                    Common.dispWarning(Resources.WarnMsg_DifferentInvModel);
                    return -1;
                }
            }
            catch
            {
                Common.dispWarning(Resources.WarnMsg_NotGetINVModel);
                return -1;
            }

            // The result is discarded; only the call itself is kept.
            TouchPanel_Connect_Check();
            int nRet = funcCodeCollection.FuncSafeInit(nIndex, this.NKisyu, NAmpNo, process, sText);

            return nRet;
        }

        #endregion

        //選択ユーザー定義機能名を右クリックメニューに反映
        private void Init_DataGridView_MenuStrip()
        {
            // The comma-separated names fill menu items from index 2 on, so there must be no more
            // names than Items.Count - 2, or the indexer throws.
            string[] userDefineFuncNames = funcCodeCollection.getUserDefineNames().Split(',');

            for (int index = 0; index < userDefineFuncNames.Length; index++)
            {
                LET_DataGridView_MenuStrip.Items[index + 2].Text = userDefineFuncNames[index];
            }
        }

        //DataGridViewDelegateの設定
        void SetDataGridViewEvent()
        {
            // Adds each handler once per call; calling this twice without RemoveDataGridViewEvent
            // in between would run every handler twice.
            this.LET_dataGridView.CellPainting += new DataGridViewCellPaintingEventHandler(LET_dataGridView_CellPainting);
            this.LET_dataGridView.CellDoubleClick += new DataGridViewCellEventHandler(LET_dataGridView_CellDoubleClick);
            this.LET_dataGridView.CellClick += new DataGridViewCellEventHandler(dataGridView_CellClick);
            this.LET_dataGridView.CellMouseClick += new DataGridViewCellMouseEventHandler(LET_dataGridView_CellMouseClick);
            this.LET_dataGridView.CellEnter += new DataGridViewCellEventHandler(LET_dataGridView_CellEnter);
            this.LET_dataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(LET_dataGridView_CellValidating);
            this.LET_dataGridView.KeyDown += new KeyEventHandler(LET_dataGridView_KeyDown);
            this.LET_dataGridView.CellValidated += new DataGridViewCellEventHandler(LET_dataGridView_CellValidated);
            this.LET_dataGridView.CellEndEdit += new DataGridViewCellEventHandler(LET_dataGridView_CellEndEdited);
            this.LET_dataGridView.CellMouseDown += new DataGridViewCellMouseEventHandler(LET_dataGridView_CellMouseDown);
            this.LET_dataGridView.CellBeginEdit += new DataGridViewCellCancelEventHandler(LET_dataGridView_CellBeginEdit);
            this.LET_dataGridView.DataError += new DataGridViewDataErrorEventHandler(LET_dataGridView_CellError);

        }

        //DataGridViewDelegateの削除
        void RemoveDataGridViewEvent()
        {
            // Removing a newly created delegate works because C# delegates compare equal when they
            // share a target and method, so this removes the instance added by
            // SetDataGridViewEvent.
            this.LET_dataGridView.CellPainting -= new DataGridViewCellPaintingEventHandler(LET_dataGridView_CellPainting);
            this.LET_dataGridView.CellDoubleClick -= new DataGridViewCellEventHandler(LET_dataGridView_CellDoubleClick);
            this.LET_dataGridView.CellClick -= new DataGridViewCellEventHandler(dataGridView_CellClick);
            this.LET_dataGridView.CellMouseClick -= new DataGridViewCellMouseEventHandler(LET_dataGridView_CellMouseClick);
            this.LET_dataGridView.CellEnter -= new DataGridViewCellEventHandler(LET_dataGridView_CellEnter);
            this.LET_dataGridView.CellValidating -= new DataGridViewCellValidatingEventHandler(LET_dataGridView_CellValidating);
            this.LET_dataGridView.KeyDown -= new KeyEventHandler(LET_dataGridView_KeyDown);
            this.LET_dataGridView.CellValidated -= new DataGridViewCellEventHandler(LET_dataGridView_CellValidated);
            this.LET_dataGridView.CellEndEdit -= new DataGridViewCellEventHandler(LET_dataGridView_CellEndEdited);
            this.LET_dataGridView.CellMouseDown -= new DataGridViewCellMouseEventHandler(LET_dataGridView_CellMouseDown);
            this.LET_dataGridView.CellBeginEdit -= new DataGridViewCellCancelEventHandler(LET_dataGridView_CellBeginEdit);
            this.LET_dataGridView.DataError -= new DataGridViewDataErrorEventHandler(LET_dataGridView_CellError);

        }

        /// <summary>
        /// Attaching a handler to DataError stops DataGridView from showing its default error
        /// dialog, so data errors in the grid are ignored; the EventArgs parameter binds to the
        /// specific handler type through contravariance.
        /// </summary>
        private void LET_dataGridView_CellError(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Pushes the values captured in CellBeginEdit onto the undo stack once per edit; clearing
        /// undoFlgTmp stops a second call from pushing them again.
        /// </summary>
        private void LET_dataGridView_CellEndEdit()
        {
            if (stUndo.CurrentUndo.undoFlgTmp == true)
            {
                LET_DataGridView_UndoSave(stUndo.CurrentUndo.oldRowNoTmp,
                    stUndo.CurrentUndo.stroldCodeValTmp,
                    stUndo.CurrentUndo.droldCodeValTmp,
                    stUndo.CurrentUndo.noldChg_Flg,
                    stUndo.CurrentUndo.byoldInvWriteflg);

                stUndo.CurrentUndo.undoFlgTmp = false;
            }
        }

        #region コントロールイベント

        /// <summary>
        /// 編集操作開始
        /// </summary>
        private void LET_dataGridView_CellBeginEdit(object sender, EventArgs e)
        {
            // Null or empty cells start no undo capture.
            if (LET_dataGridView.CurrentCell.Value == null)
            {
                return;
            }
            if (LET_dataGridView.CurrentCell.Value.ToString() == "")
            {
                return;
            }

            WrapFuncCode vFCode = this.funcCodeCollection.getFuncCode(LET_dataGridView.CurrentCell.RowIndex);

            // 編集前の値とフラグは、CellValidated がアンドゥに積む CurrentUndo に保持する
            stUndo.CurrentUndo.stroldCodeValTmp = LET_dataGridView.CurrentCell.Value.ToString();
            // Also stores the value, change flag and error flag before the edit; droldCodeValTmp
            // is replaced below by the parsed cell text.
            stUndo.CurrentUndo.droldCodeValTmp = vFCode.getValue();
            stUndo.CurrentUndo.noldChg_Flg = vFCode.getChangeFlg();
            stUndo.CurrentUndo.byoldInvWriteflg = vFCode.getErrorFlg();

            int rowIndex = LET_dataGridView.CurrentCell.RowIndex;

            // 値取得
            string optValue = "";
            // コンボボックス時
            if (LET_dataGridView.CurrentCell.GetType() == typeof(VGX_LOADER.Class.DataGridViewCustomComboBoxCell))
            {
                // A combo text keeps only its leading token: "  12 Hz : Speed" splits at ':' into
                // "  12 Hz ", is trimmed to "12 Hz", and gives "12".
                string[] tmpArrayList = LET_dataGridView.CurrentCell.Value.ToString().Split(':');
                tmpArrayList[0] = tmpArrayList[0].Trim();
                tmpArrayList = tmpArrayList[0].Split(' ');
                optValue = tmpArrayList[0];
            }
            // その他
            else
            {
                optValue = LET_dataGridView.CurrentCell.Value.ToString();
            }

            //16進数なら10進数に変更
            if (LET_dataGridView.Rows[LET_dataGridView.CurrentCell.RowIndex].Cells[17].Value.ToString() != "")
            {
                // A non-empty cell 17 marks the row as hexadecimal, so "1A" becomes "26" before it
                // is parsed.
                optValue = (System.Convert.ToInt32(optValue, 16).ToString());
            }

            // With cancel bit 1 set and every bit of MASK_CANCEL_COMMUNICATION_VALUE also set, a
            // displayed 999 is stored as 32767; any other text is parsed as a number.
            if ((vFCode.getCancelBitArray() & (UInt32)1) == (UInt32)1)
            {
                if ((vFCode.getCancelBitArray() & (UInt32)MASK_CANCEL_COMMUNICATION_VALUE) == (UInt32)MASK_CANCEL_COMMUNICATION_VALUE)
                {
                    //(OFF2)= 999
                    if (Double.Parse(optValue) == 999)
                    {
                        stUndo.CurrentUndo.droldCodeValTmp = 32767;
                    }
                    else
                    {
                        stUndo.CurrentUndo.droldCodeValTmp = Double.Parse(optValue);
                    }

                }
                else
                {
                    stUndo.CurrentUndo.droldCodeValTmp = Double.Parse(optValue);
                }
            }
            else if ((vFCode.getCancelBitArray() & (UInt32)4) == (UInt32)4)
            {
                // With cancel bit 4 set, the text "OFF" is stored as 32767.
                if (optValue == "OFF")
                {
                    stUndo.CurrentUndo.droldCodeValTmp = (uint)32767;
                }
                else
                {
                    stUndo.CurrentUndo.droldCodeValTmp = Double.Parse(optValue);
                }
            }
            else
            {
                // Double.Parse throws FormatException for text that is not a number, so every
                // branch assumes numeric text except the 999 and "OFF" cases.
                stUndo.CurrentUndo.droldCodeValTmp = Double.Parse(optValue);
            }


            // The row index and the text of cell 3 replace the current-cell text stored earlier in
            // stroldCodeValTmp.
            stUndo.CurrentUndo.oldRowNoTmp = LET_dataGridView.CurrentCell.RowIndex;
            stUndo.CurrentUndo.stroldCodeValTmp = LET_dataGridView.Rows[LET_dataGridView.CurrentCell.RowIndex].Cells[3].Value.ToString();

            // IsSaveFile is set as soon as an edit begins, before any value changes.
            IsSaveFile = true;

        }
        /// <summary>
        /// コンテキストメニュー表示前
        /// </summary>
        private void LET_dataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Pressing in a data row switches to full-row selection and stops; only header presses
            // (RowIndex -1) go on.
            if (e.RowIndex != -1)
            {
                LET_dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                return;
            }
            LET_dataGridView.SelectionMode = DataGridViewSelectionMode.ColumnHeaderSelect;

            // On a column header press, when ExistCell() is false and codeNum is nonzero, the cell
            // in row codeNum of that column becomes current and selected; ColumnIndex -1 (the
            // corner cell) is excluded.
            if (!ExistCell() && (codeNum != 0) && (e.ColumnIndex >= 0))
            {
                LET_dataGridView.CurrentCell = LET_dataGridView.Rows[codeNum].Cells[e.ColumnIndex];
                LET_dataGridView.Rows[codeNum].Cells[e.ColumnIndex].Selected = true;
            }
            // Repaints the grid so the selection-mode change shows at once.
            this.LET_dataGridView.Invalidate();

        }
        #endregion
    }
}
