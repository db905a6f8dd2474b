/*
 * Holds part of the function-code window. This part covers the comparison and search filters on
 * the parameter grid, unlocking hidden function levels with key combinations and passwords, the
 * function-safety unlock, the parameter info dialog, and the auto-tuning tab. Auto tuning runs in
 * order: InitAoutTuningTub fills autoInfo, ATT_StartAutoTuning reads inverter function codes
 * through PrdAdaptor, checks run, BX, destination and alarm states, and starts tuning through
 * autoInfo. A modal communicating dialog then waits for the result, and the same reads show the
 * values again. The methods share funcCodeCollection, autoInfo, the secret-decode states and the
 * grids.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AxGRPVGLDRLib;
using System.Data;

namespace VGX_LOADER
{
	public partial class FuncCodeForm : System.Windows.Forms.Form
	{
		#region メソッド

		/// <summary>
		/// Hides every row, then shows each row whose comparison flag is 1 and that passes the
		/// result, secret and model filters. It adds the counts from the two extra-row helpers,
		/// updates the labels, and returns the index of the first shown row, or 0 when none is
		/// shown.
		/// </summary>
		private int FilterComparison()
		{
			// 全ファンクションを非表示フィルタを掛ける
			FilterAllInvisible();

			int		totalNum = funcCodeCollection.getSizeAllFuncCode();
			int		diffNum = 0;							// 差分ファンクションの行数
			// A model value of 1 is treated as 0. Target 2 then shows only codes that isVG5Node
			// accepts, target 0 hides them, and any other value applies no model filter.
			int		target = (int)funcCodeCollection.getVGModel( CODE_VG_MODE );
			int		minRow = 0;
			if( target == 1 )
			{
				target = 0;
			}
            
			for ( int index = 0; index < totalNum; index++ )
			{
				WrapFuncCode afuncCode = funcCodeCollection.getFuncCode( index );

				if( afuncCode.getComparisonFlg() == 1 )
				{
					// ファンクションの場合
					if( IsDispComparisonResult( afuncCode ) && IsDispSecret( afuncCode ) )
					{
						// VG用の表示設定
						if( target == 2 && !isVG5Node( afuncCode.getCode() ) )
						{
							continue;
						}
						// VG以外用の表示設定
						if( target == 0 && isVG5Node( afuncCode.getCode() ) )
						{
							continue;
						}

						// 表示設定可とする
						LET_dataGridView.Rows[index].Visible = true;
						diffNum++;
						// Only the first match sets minRow, e.g. matches at rows 7 and 12 return
						// 7.
						if( diffNum == 1 )
						{
							minRow = index;
						}
					}
				}
			}

			// 設定無しが存在すれば
			diffNum += DispFuncCodeRowTargetNoExist();
			// 自ファイルにのみ存在する有効ファンクションが存在すれば
			diffNum += AddFuncCodeRowOriginNoExist();

			// 編集、対象のファイル名を取得
			string inverterName = funcCodeCollection.getCmpInverterName();
			// The target label uses the inverter name and falls back to the file name only when
			// the name is the empty string.
			string fileName = funcCodeCollection.getCmpFileName();
			LET_Text_CompParam_EditingName.Text = this.Text;
			LET_Text_CompParam_TargetName.Text = ( inverterName != "" ) ? inverterName : fileName;

			// 差分数を表示
			LET_label_CompParam_DifferentNum.Text = diffNum.ToString();

			// 比較機能が実行されているか、差分数が存在すれば
			bool modeComp = isRunComp | (diffNum != 0);
			// 表示列を切り替え
			LET_DataGridView_CompChangeColumns( modeComp );

			// The returned row lets the caller move to the first difference.
			return minRow;
		}

		/// <summary>
		/// Returns the number of matches that Retrieval_FuncCodeForm reports after all rows are
		/// hidden.
		/// </summary>
		private int FilterRetrieval()
		{
			int		diffNum = 0;							// 差分ファンクションの行数
			// 全ファンクションを非表示フィルタを掛ける
			FilterAllInvisible();

			diffNum = Retrieval_FuncCodeForm();

			return diffNum;
		}

        /// <summary>
        /// Reacts only while LET_tabPage is selected: Ctrl+Shift+F asks for level 1 and
        /// Ctrl+Shift+L for level 2.
        /// </summary>
        private void FuncCodeForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (FuncCode_tabControl.SelectedTab.Name == "LET_tabPage")
            {
                if (e.KeyCode == Keys.F && e.Control && e.Shift)
            	{
            		LET_SpecialInputKey(1);
            	}
                if (e.KeyCode == Keys.L && e.Control && e.Shift)
            	{
            		LET_SpecialInputKey(2);
            	}
            }
        }

		private void SelectPrm_SetValue(string codeNo,string shipmentVal)
		{
			LET_FuncCodeLabel.Text = codeNo;
			LET_SettingtextBox.Text = shipmentVal;
        }

        #region 暗証番号入力時の処理

        /// <summary>
        /// Shows the password dialog. Only the password for the requested level is accepted, so the
        /// level-2 password entered with selectFlg 1 gives the error message. A level that is
        /// already open returns without changing state.
        /// </summary>
        private void LET_SpecialInputKey(byte selectFlg)
        {
            VGX_Dialog.Dialog_PasswordInput pdlg = new VGX_Dialog.Dialog_PasswordInput();
            pdlg.StartPosition = FormStartPosition.CenterParent;

            if (pdlg.ShowDialog() == DialogResult.OK)
            {
                bool mkFlg = false;

                //Ctrl+Shift+Fと暗証番号入力で第１階層の非表示ファンクションが選択できるようになる
                if (selectFlg == 1 && (pdlg.GetPassword == "2332"))
                {
                    // Returning here skips the state update and tree rebuild, because the level is
                    // already open.
                    if (isDecodeSecretCode1())
                    {
                        return;
                    }
                    //非表示パラメータ状態をセット
                    stateSecretDecode = SECRET_DECODE_STATE.DECODE_1;
                    ((VGX_LOADER.MainForm)this.MdiParent).SetGetMain_stateSecretDecode = SECRET_DECODE_STATE.DECODE_1;
                    mkFlg = true;
                }
                //Ctrl+Shift+Lと暗証番号入力で第２階層のファンクションが選択できるようになる
                else if (selectFlg == 2 && (pdlg.GetPassword == "0303"))
                {
                    if (isDecodeSecretCode2())
                    {
                        return;
                    }
                    //非表示パラメータ状態をセット
                    stateSecretDecode = SECRET_DECODE_STATE.DECODE_2;
                    ((VGX_LOADER.MainForm)this.MdiParent).SetGetMain_stateSecretDecode = SECRET_DECODE_STATE.DECODE_2;
                    mkFlg = true;
                }
                else
                {
                    Common.dispInfoOK(Properties.Resources.InfoMsg_PasswordError);
                }

                if (mkFlg)
                {
                    // The group nodes are rebuilt before the code nodes, and then the first group
                    // is selected so the tree shows the newly visible functions.
                    LET_MakeTree_GroupNode();
                    LET_MakeTree_CommNode();
                    //先頭のグループに飛ぶ
                    LET_treeView_FuncCode.SelectedNode = LET_treeView_FuncCode.Nodes[0];
                }
            }
            pdlg.Dispose();
        }

        #endregion

        /// <summary>
        /// Opens or closes the shared parameter info dialog. Returns false when no cell is current
        /// or, in the non-new case, no target exists. An Owner of null marks the dialog as not yet
        /// shown, so a second call does not reopen it.
        /// </summary>
        private bool GetCommentDialog(bool new_flg,bool flg_Close)
        {
            int row = 0;
            int column = 0;
            if (new_flg)
            {
                if (ExistCell() == false)
                {
                    return false;
                }
                row = LET_dataGridView.CurrentCell.RowIndex;
                column = LET_dataGridView.CurrentCell.ColumnIndex;
            }
            // With new_flg set, closing still requires a current cell, because the cell check
            // above returns first.
            if (flg_Close)
            {
                VGX_Dialog.Dialog_PrmInfo.Instance.Close();
                return true;
            }
            if (new_flg)
            {
                // For a new request, the dialog opens only from column 2 of the current row.
                if (column == 2)
                {
                    if (VGX_Dialog.Dialog_PrmInfo.Instance.Owner == null)
                    {
                        VGX_Dialog.Dialog_PrmInfo.Instance.Owner = this.ParentForm;

                        VGX_Dialog.Dialog_PrmInfo.Instance.StartPosition = FormStartPosition.CenterParent;

                        PrmInfo_UpDate(row);

                        VGX_Dialog.Dialog_PrmInfo.Instance.Show();
                        //部品の状態チェック
                        ParentControlCheckedChange();
                    }
                }
            }
            else
            {
                if (VGX_Dialog.Dialog_PrmInfo.Instance.Owner == null)
                {
                    if (ExistCell() != false)
                    {
                        VGX_Dialog.Dialog_PrmInfo.Instance.Owner = this.ParentForm;

                        VGX_Dialog.Dialog_PrmInfo.Instance.StartPosition = FormStartPosition.CenterParent;

                        PrmInfo_UpDate(LET_dataGridView.CurrentCell.RowIndex);

                        VGX_Dialog.Dialog_PrmInfo.Instance.Show();
                        //部品の状態チェック
                        ParentControlCheckedChange();
                    }
                    else
                    {
                        Common.dispWarning(Properties.Resources.WarnMsg_NoTargetFuncCode);
                        return false;
                    }
                }
            }
            return true;
        }

		/// <summary>
		/// Sets header alignment for columns 0 to 14 and COMBO_CHECK_SIZE, so the grid must already
		/// have those columns.
		/// </summary>
		private void LET_Init_DataGridView_Header()
		{
			// 列ヘッダーの表示位置の調整
			this.LET_dataGridView.Columns[0].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.LET_dataGridView.Columns[1].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.LET_dataGridView.Columns[2].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.LET_dataGridView.Columns[3].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.LET_dataGridView.Columns[4].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.LET_dataGridView.Columns[5].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
			this.LET_dataGridView.Columns[6].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.LET_dataGridView.Columns[7].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.LET_dataGridView.Columns[8].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.LET_dataGridView.Columns[9].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.LET_dataGridView.Columns[10].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.LET_dataGridView.Columns[11].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
			this.LET_dataGridView.Columns[12].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.LET_dataGridView.Columns[13].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.LET_dataGridView.Columns[14].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.LET_dataGridView.Columns[COMBO_CHECK_SIZE].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
		}

		/// <summary>
		/// Possible outcomes: unlock OK alone leaves FUNCSAFE and sets SF00 to 1. A password change
		/// confirmed with OK sets the state to NO and touches nothing else. A password change that
		/// is cancelled leaves FUNCSAFE and sets SF00 to 1.
		/// </summary>
		public void FuncSafeUnlock()
		{
			bool result = false;
			VGX_Dialog.Dialog_FuncSafeUnlock dialog = new VGX_Dialog.Dialog_FuncSafeUnlock( funcCodeCollection );
			DialogResult diaResult = dialog.ShowDialog();
			
			// 解除成功
			if (diaResult == DialogResult.OK)
			{
				stateSecretFuncSafe = SECRET_FUNCSAFE_STATE.FUNCSAFE;
				result = true;
			}

			// パスワード変更
			if( dialog.GetChangeFlg() )
			{
				// 安全上の注意
				// ・SFuはソフトを動かしたままで、SFu設定することはできない。
				stateSecretFuncSafe = SECRET_FUNCSAFE_STATE.FUNCSAFE;
				
				// 解除状態にする為
				result = true;
				VGX_Dialog.Dialog_FuncSafeChangePass changePass = new VGX_Dialog.Dialog_FuncSafeChangePass( funcCodeCollection );
				DialogResult changePassResult = changePass.ShowDialog();
				if( changePassResult == DialogResult.OK )
				{
					stateSecretFuncSafe = SECRET_FUNCSAFE_STATE.NO;
					
					// 全てのフラグをセットしない
					result = false;
				}
			}
			
			// 解除or変更
			if( result )
			{
				// パスワード使用にセット
				for( int index = 0; index < funcCodeCollection.getSizeAllFuncCode(); index++ )
				{
					WrapFuncCode funcCode = funcCodeCollection.getFuncCode( index );
					// Only the first SF00 entry is set, then the search stops.
					if( funcCode.getCode() == "SF00" )
					{
						funcCode.setValue( 1 );	//パスワード機能　有効(1:使用,0:未使用)
						break;
					}
				}
				LET_MakeTree_GroupNode();
				LET_MakeTree_CommNode();
				//先頭のグループに飛ぶ
				LET_treeView_FuncCode.SelectedNode = LET_treeView_FuncCode.Nodes[0];
			}
		}

        /// <summary>
        /// Model, capacity, region and maximum frequency are copied into autoInfo even when
        /// InitData fails. A nonzero result shows an error and leaves the tab's labels and mode
        /// list unfilled.
        /// </summary>
        private void InitAoutTuningTub()
        {
            /* 自動チューニング情報オブジェクト初期化 */
            int ret = autoInfo.InitData(nKisyu, funcCodeCollection.isFileSwitchTargetStatus());
            /* 以下項目はローカルファイルから取得 */
            autoInfo.Model = (ushort)funcCodeCollection.getModelCode();
            autoInfo.Capacity = funcCodeCollection.getCapacity();
            autoInfo.Region = (ushort)funcCodeCollection.getRegion();
            autoInfo.MaxFrequency = (ushort)funcCodeCollection.getMaxFrequency();
            if (ret != 0)
            {
                Common.dispError(Properties.Resources.WarnMsg_AutoTuningFailedInit);
                return;
            }
            ATT_label_OperationSelect.Text = autoInfo.TuningModeCaption;
            ATT_comboBox_OperationSelect.Items.Clear();
            string[] tuningSelectList = autoInfo.GetTuningSelectList();
            foreach (string tuningSelect in tuningSelectList)
            {
                ATT_comboBox_OperationSelect.Items.Add(tuningSelect);
            }
            // The first mode is preselected, because ATT_StartAutoTuning passes SelectedIndex + 1
            // as the mode number.
            if (ATT_comboBox_OperationSelect.Items.Count != 0)
            {
                ATT_comboBox_OperationSelect.SelectedIndex = 0;
            }

            /* 以下項目はルールXファイルから取得 */
            ATT_groupBox_MotorConstant.Text = autoInfo.TuningParamCaption;
            ATT_label_Frequency.Text = autoInfo.SpeedDetectData.FunctionName;
        }

        /// <summary>
        /// Expects at least three items, in the order number, capacity, current; a failed read
        /// yields null, which shows as an empty box.
        /// </summary>
        private void ATT_ShowAutoTuningItem(AutoTuningSettingItem[] tuningItem)
        {
            ATT_textBox_Number.Text = ATT_GetInvFuncCodeValue(tuningItem[0].FunctionCode, tuningItem[0].DataFormat);
            ATT_textBox_Capacity.Text = ATT_GetInvFuncCodeValue(tuningItem[1].FunctionCode, tuningItem[1].DataFormat);
            ATT_textBox_Current.Text = ATT_GetInvFuncCodeValue(tuningItem[2].FunctionCode, tuningItem[2].DataFormat);
        }

        /// <summary>
        /// Counts rows only for items that have both a name and a code. With flg false it adds each
        /// row with the name and the first value and leaves column 2 empty. With flg true it writes
        /// column 2 into the rows added earlier, so both passes must get the same item array. E.g.
        /// items A, header, B give rows 0 = A and 1 = B.
        /// </summary>
        private void ATT_ShowAutoTuningResult(AutoTuningSettingItem[] tuningResult, bool flg)
        {
            int row = 0;    //表示する項目だけが行になる
            for (int index = 0; index < tuningResult.Length; index++)
            {
                string fc = tuningResult[index].FunctionCode;
                //「機能名」「機能コード」行とファンクションコード無し行以外表示する。
                if ((tuningResult[index].FunctionName != "") && (fc != ""))
                {
                    string data = ATT_GetInvFuncCodeValue(fc, tuningResult[index].DataFormat);
                    string name = tuningResult[index].FunctionName;
                    if (!flg)  //true:表示のみ  false:項目名と１回目文字列表示
                    {
                        ATT_dataGridView.Rows.Add();    //グリッドに１行追加
                        ATT_dataGridView.Rows[row].Cells[0].Value = name;
                        ATT_dataGridView.Rows[row].Cells[1].Value = data;
                        ATT_dataGridView.Rows[row].Cells[2].Value = null; //null:セルが空白となる
                    }
                    else
                    {
                        ATT_dataGridView.Rows[row].Cells[2].Value = data;
                    }
                    row++;
                }
            }
        }

        private bool ATT_IsCheckModel()
        {
            //ルールXのモデルが異なる場合、確認
            try
            {
                // Any exception during the comparison counts as a model that cannot be read: the
                // method warns and returns false.
                if (!(funcCodeCollection.IsSameModelAsInverter()))
                {
                    Common.dispWarning(Properties.Resources.WarnMsg_DifferentInvModel);
                    return false;
                }
            }
            catch
            {
                Common.dispWarning(Properties.Resources.WarnMsg_NotGetINVModel);
                return false;
            }
            return true;
        }

        private void ATT_tabPage_Enter(object sender, EventArgs e)
        {

        }

        private void ATT_tabPage_Leave(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// An empty code formats 0, and a failed read returns null without formatting.
        /// </summary>
        private string ATT_GetInvFuncCodeValue(string fc, ushort format)
        {
            ushort value = 0;
            if (fc != "")
            {
                try
                {
                    value = PrdAdaptor.ReadFuncCode(fc);
                }
                catch
                {
                    return null;
                }
            }

            return autoInfo.ToDataFormatString(value, format);
        }

        /// <summary>
        /// 自動チューニング「起動」ボタン押下時
        /// </summary>
        unsafe private void ATT_StartAutoTuning()
        {
            /* 1.CKJのみ以下処理を行う（下記、3.～8を実施） */
            ATT_textBox_ProcessingContent.Text = "";
            // Clears the previous run's values before any check can return.
            ATT_textBox_ObjectMotor.Text = "";
            ATT_textBox_Number.Text = "";
            ATT_textBox_Capacity.Text = "";
            ATT_textBox_Current.Text = "";
            ATT_textBox_Frequency.Text = "";
            //グリッドの内容削除（行移動しないと出来ないコーディング）
            Init_ATT_DGV_Remove();

            if (!ATT_IsCheckModel())
            {
                return;
            }

            //機種を取得
            string[] parseModel = comboBox_INV.Text.Split(new char[] { '[', ']' });
            // Takes the text between the brackets, e.g. "INV [3] name" gives "3"; "SIM" maps to
            // 256, and Int16.Parse throws if the result is not numeric.
            string buff = parseModel[1];

            if (buff == "SIM")
            {
                buff = "256";
            }

            short sModel = Int16.Parse(buff);
            int motorSelect = 0;
            //使用モータ番号の取得
            try
            {
                // Keeps bits 7 and 8 (384 = 0x180) and shifts them down, giving 0 to 3, e.g.
                // 0x0180 gives 3 and 0x0080 gives 1. The result indexes the motor name list and
                // the tuning items.
                motorSelect = ((PrdAdaptor.ReadFuncCode("M104")) & 384) >> 7;
            }
            catch
            {
                Common.dispWarning(Properties.Resources.WarnMsg_NotConnectINV);
                return;
            }

            //対象モータの名称(名称は固定なのでルールX分割非対応) テキストボックス反映
            string[] motorTuningNameList = autoInfo.GetTuningMotorNameList();
            ATT_textBox_ObjectMotor.Text = motorTuningNameList.GetValue(motorSelect).ToString();

            //入力項目格納（INV機能コード取得→変換）
            AutoTuningSettingItem[] tuningItem = autoInfo.GetMotorTuningItem(motorSelect);
            ATT_ShowAutoTuningItem(tuningItem);

            //自動チューニング結果格納（INV）
            AutoTuningSettingItem[] tuningResult = autoInfo.GetMotorTuningResult(motorSelect);
            ATT_ShowAutoTuningResult(tuningResult, false);

            //回転数検出値格納（INV）
            ATT_textBox_Frequency.Text = ATT_GetInvFuncCodeValue(autoInfo.SpeedDetectData.FunctionCode,
                                                                 autoInfo.SpeedDetectData.DataFormat);

            int isRun = 0;

            /* 2.メッセージ表示（OK:処理を継続　　NG：終了） */
            if (Common.dispInfoOKCancel(Properties.Resources.InfoMsg_AutoTuningIsStart) != DialogResult.OK)
            {
                return;
            }

            /***********************************/
            unsafe //JVは実行されていないこと（アラーム及び安全遮断は含まない）
            {
                try
                {
                    // Each precondition reads a function code into a field and, if the read fails,
                    // stops with the connection warning.
                    ATT_M52Value = PrdAdaptor.ReadFuncCode("M52");
                }
                catch
                {
                    Common.dispWarning(Properties.Resources.WarnMsg_NotConnectINV);
                    return;
                }

                //インバータ運転状態(M52)でbit0が運転中として判定する
                if ((ATT_M52Value & 0x0001) == 1)
                {
                    Common.dispWarning(Properties.Resources.WarnMsg_AutoTuningInvIsRunning);
                    return;
                }
            }
            /***********************************/
            unsafe //BYは実行されていないこと
            {
                try
                {
                    ATT_M105Value = PrdAdaptor.ReadFuncCode("M105");
                }
                catch
                {
                    Common.dispWarning(Properties.Resources.WarnMsg_NotConnectINV);
                    return;
                }

                // Bit 9 (0x0200) of M105 set stops tuning with the BX warning.
                if (((ATT_M105Value & 0x0200) >> 9) == 1)
                {
                    Common.dispWarning(Properties.Resources.WarnMsg_AutoTuningInvIsBX);
                    return;
                }
            }
            /***********************************/
            //仕向け設定がその他であること
            unsafe
            {
                try
                {
                    ATT_P2Value = PrdAdaptor.ReadFuncCode("P02");
                }
                catch
                {
                    Common.dispWarning(Properties.Resources.WarnMsg_NotConnectINV);
                    return;
                }

                // Any value other than 37 stops tuning.
                if (ATT_P2Value != 37)
                {
                    Common.dispWarning(Properties.Resources.WarnMsg_AutoTuningInvIsNotOther);
                    return;
                }
            }

            /***********************************/
            //INVにはアラームが無いこと
            unsafe
            {
                try
                {
                    ATT_M142Value = PrdAdaptor.ReadFuncCode("M142");
                }
                catch
                {
                    Common.dispWarning(Properties.Resources.WarnMsg_NotConnectINV);
                    return;
                }

                ushort nM17Value;
                string strAlarmText;
                // Bit 8 of M142 set stops tuning. A nonzero M17 supplies the alarm text, and a
                // failed M17 read is ignored, which leaves the box empty.
                if (((ATT_M142Value & 0x0100) >> 8) == 1)
                {
                    strAlarmText = null;

                    /* チューニング失敗ならNG運転指令理由取得*/
                    try
                    {
                        nM17Value = PrdAdaptor.ReadFuncCode("M17");
                        if (nM17Value != 0)
                        {
                            strAlarmText = autoInfo.ConvertAlarmValue(nM17Value);
                        }
                    }
                    catch {};

                    ATT_textBox_ProcessingContent.Text = strAlarmText;

                    Common.dispWarning(Properties.Resources.WarnMsg_AutoTuningAlarm);
                    return;
                }
            }

            /***********************************/
            
            unsafe
            {
                ushort nTotalMeterRev = 0;
                ushort nTotalTunTime = 0;
                // The mode is SelectedIndex + 1, so the first list entry is mode 1.
                isRun = autoInfo.Start(sModel, (ushort)(ATT_comboBox_OperationSelect.SelectedIndex + 1), 
                                        &nTotalMeterRev, &nTotalTunTime);
                if (isRun != 0)
                {
                    Common.dispWarning(Properties.Resources.WarnMsg_NotConnectINV);
                    return;
                }

                VGX_FuncCode_Dialog.InfoDialog_Communicating comDialog =
                    new VGX_FuncCode_Dialog.InfoDialog_Communicating(sModel,
                        (ushort)(ATT_comboBox_OperationSelect.SelectedIndex + 1), autoInfo);

                // Blocks until the dialog ends, and GetExitCase then reports why it ended.
                comDialog.ShowDialog();

                VGX_FuncCode_Dialog.InfoDialog_Communicating.ATT_EXIT_STATUS comResult = comDialog.GetExitCase();
                if (comResult == VGX_FuncCode_Dialog.InfoDialog_Communicating.ATT_EXIT_STATUS.FINISHED)
                {
                    ATT_textBox_ProcessingContent.Text 
                        = autoInfo.ConvertPresentToString(1);

                    Common.dispInfoOK(Properties.Resources.InfoMsg_AutoTuningFinished);

                    //入力項目格納（INV機能コード取得→変換）
                    ATT_ShowAutoTuningItem(tuningItem);

                    //自動チューニング結果格納（INV）
                    ATT_ShowAutoTuningResult(tuningResult, true);

                    //回転数検出値格納（INV）
                    ATT_textBox_Frequency.Text = ATT_GetInvFuncCodeValue(autoInfo.SpeedDetectData.FunctionCode,
                                                                         autoInfo.SpeedDetectData.DataFormat);
                }
                else
                {
                    // Cancel from the screen or a stop from the panel shows an information message
                    // and returns here.
                    if (comResult == VGX_FuncCode_Dialog.InfoDialog_Communicating.ATT_EXIT_STATUS.DISP_CANCEL)
                    {
                        ATT_textBox_ProcessingContent.Text = Properties.Resources.Info_Tuningbreak;
                        Common.dispInfoOK(Properties.Resources.InfoMsg_AutoTuningStopped);
                        return;
                    }
                    if (comResult == VGX_FuncCode_Dialog.InfoDialog_Communicating.ATT_EXIT_STATUS.TP_STOP)
                    {
                        ATT_textBox_ProcessingContent.Text = Properties.Resources.Info_TuningbreakfromTP;
                        Common.dispInfoOK(Properties.Resources.InfoMsg_AutoTuningStopped);
                        return;
                    }
                    if (comResult == VGX_FuncCode_Dialog.InfoDialog_Communicating.ATT_EXIT_STATUS.ALARM)
                    {
                        ATT_textBox_ProcessingContent.Text = Properties.Resources.Info_TuningWarningStop + ":" + comDialog.GetAlmCode();
                        Common.dispWarning(Properties.Resources.WarnMsg_AutoTuningAlarm);
                    }
                    else if (comResult == VGX_FuncCode_Dialog.InfoDialog_Communicating.ATT_EXIT_STATUS.ABNORMALITY)
                    {
                        ATT_textBox_ProcessingContent.Text = Properties.Resources.Info_TuningWarningStop + ":" + comDialog.GetAlmCode();
                    }
                    else if (comResult == VGX_FuncCode_Dialog.InfoDialog_Communicating.ATT_EXIT_STATUS.BX)
                    {
                        ATT_textBox_ProcessingContent.Text = Properties.Resources.Info_TuningWarningStop;
                        Common.dispWarning(Properties.Resources.WarnMsg_AutoTuningInvIsBX);
                    }
                    else if (comResult == VGX_FuncCode_Dialog.InfoDialog_Communicating.ATT_EXIT_STATUS.TIMEOUT)
                    {
                        ATT_textBox_ProcessingContent.Text = Properties.Resources.Info_TuningWarningStop;
                        Common.dispWarning(Properties.Resources.WarnMsg_AutoTuningInvIsTIMEOUT);
                    }
                    else
                    {
                        Common.dispWarning(Properties.Resources.WarnMsg_NotConnectINV);
                    }
                }
                comDialog.Dispose();
                comDialog = null;
            }
        }

        private void button_AllSave_Click(object sender, EventArgs e)
        {
            //INVリセットに対する警告
            if (Common.dispInfoOKCancel(Properties.Resources.InfoMsg_AutoTuningAllSaveStart) != DialogResult.OK)
            {
                return;
            }

            // 通信抑止中はカーソルをウェイトカーソルに切替
            Cursor oldCursor = this.Cursor;
            this.Cursor = Cursors.WaitCursor;

            //機種を取得
            string[] parseModel = comboBox_INV.Text.Split(new char[] { '[', ']' });
            string buff = parseModel[1];

            if (buff == "SIM")
            {
                buff = "256";
            }

            short sModel = Int16.Parse(buff);

            // Connection checks are stopped only when MainForm is the parent; otherwise the cursor
            // is restored and nothing is sent.
            MainForm owner = this.MdiParent as MainForm;
            if (owner == null)
            {
                this.Cursor = oldCursor;
                return;
            }
            // Connection checks stay stopped while SendAllSave talks to the inverter, and they
            // restart before the cursor is restored.
            owner.StopConnectionCheck();

            //ファンクション保存指令
            int ret = autoInfo.SendAllSave(sModel);

            // 通信確認抑制の為、通信抑止を解除後にカーソル切替を実行する
            owner.StartConnectionCheck();
            this.Cursor = oldCursor;

            // Any nonzero result means the save command failed.
            if (ret != 0)
            {
                Common.dispWarning(Properties.Resources.WarnMsg_NotAllSave);
                return;
            }
            else
            {
                Common.dispInfoOK(Properties.Resources.InfoMsg_AutoTuningAllSaveSent);
            }
        }

        private void Init_ATT_DGV_Remove()
        {
            // Count is taken once because each RemoveAt(0) shrinks it; removing Count times from
            // the front empties the grid.
            int max = ATT_dataGridView.Rows.Count;
            for ( int i = 0; i < max; i++ )
            {
                ATT_dataGridView.Rows.RemoveAt( 0 );
            }
        }
                
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion
	}
}
