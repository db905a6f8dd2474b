/*
 * Edits one numeric setting taken from the current row of a DataGridView. The cell constructor
 * reads the limits from cells 8 and 9 and the code text from cell 1, SetVal loads the starting
 * value, and the OK handler checks the spin value against limits shaped by the cancel_flg bits
 * before storing it in nowValue and retVal. Spin presses go through ExtendedNumericUpDown's UpDown
 * event, where getHaba picks the step and decimal places from wInvZokusei and the current value,
 * and the handler then clamps the result according to the cancel flag type. The static getHaba
 * overloads build a throwaway dialog so that the private pointer-based Get_Haba can pick the VG7
 * or MEGA table. After DialogResult.OK, callers read GetValue, which is formatted through
 * CheckDecimal, and GetFuncCodeSetData.
 */
namespace VGX_Dialog {
	using System;
	using System.Globalization;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Drawing;
	using VGX_LOADER;

	/// <summary>
	/// Functionコードのダイアログを表すクラスです。
	/// </summary>
	public partial class Dialog_FuncCodeSet : Form {
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// OKボタンを表します。
		/// </summary>
		private Button button_OK;
		/// <summary>
		/// キャンセルボタンを表します。
		/// </summary>
		private Button button_Cancel;
		/// <summary>
		/// 表示ラベルを表します。
		/// </summary>
		private Label label1;		
		/// <summary>
		/// スピンボタンを表します。
		/// </summary>
		private ExtendedNumericUpDown FuncCodeSet_SpinBox;
		/// <summary>
		/// コード表示ラベルを表します。
		/// </summary>
		private Label label_Code;
		/// <summary>
		/// 呼び出し時セルの列です。
		/// </summary>
		DataGridViewTextBoxCell tc;
		/// <summary>
		/// ダイアログの最大値です。
		/// </summary>
		decimal maxVal;
		/// <summary>
		/// ダイアログの最小値です。
		/// </summary>
		decimal minVal;
		/// <summary>
		/// ダイアログの返り値です。
		/// </summary>
		string retVal;
		/// <summary>
		/// ダイアログに表示させる数値が16進法か、そうでないかを表します。
		/// </summary>
		bool hex_flg;
		/// <summary>
		/// キャンセルするかしないかを表します。
		/// </summary>
		byte cancel_flg;
		/// <summary>
		/// ダイアログの返り値の矩形式の値です。
		/// </summary>
		double nowValue;
		/// <summary>
		/// インバータの属性です。
		/// </summary>
		ushort wInvZokusei;
		/// <summary>
		/// 最大周波数です。
		/// </summary>
		double dblMaxFrequency;
		/// <summary>
		/// 工場値です。
		/// </summary>
		int nInitSetVal;
		/// <summary>
		/// 容量です。
		/// </summary>
		double dblCapacity;

		// 処理対象のインバータが VG7 かどうか
		private bool isVG7;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true です。</param>
		protected override void Dispose(bool disposing) {
			// Owned components are released only when disposing is true, that is, on an explicit
			// Dispose call rather than from a finalizer.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Form1.cs[デザイン] で生成されたコード
		/// </summary>
		private void InitializeComponent() {
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Dialog_FuncCodeSet));
			this.button_OK = new System.Windows.Forms.Button();
			this.button_Cancel = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.FuncCodeSet_SpinBox = new ExtendedNumericUpDown();
			this.label_Code = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.FuncCodeSet_SpinBox)).BeginInit();
			this.SuspendLayout();
			// 
			// button_OK
			// 
			this.button_OK.AccessibleDescription = null;
			this.button_OK.AccessibleName = null;
			resources.ApplyResources(this.button_OK, "button_OK");
			this.button_OK.BackgroundImage = null;
			this.button_OK.Font = null;
			this.button_OK.Name = "button_OK";
			this.button_OK.UseVisualStyleBackColor = true;
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// button_Cancel
			// 
			this.button_Cancel.AccessibleDescription = null;
			this.button_Cancel.AccessibleName = null;
			resources.ApplyResources(this.button_Cancel, "button_Cancel");
			this.button_Cancel.BackgroundImage = null;
			this.button_Cancel.Font = null;
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.UseVisualStyleBackColor = true;
			this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// FuncCodeSet_SpinBox
			// 
			this.FuncCodeSet_SpinBox.AccessibleDescription = null;
			this.FuncCodeSet_SpinBox.AccessibleName = null;
			resources.ApplyResources(this.FuncCodeSet_SpinBox, "FuncCodeSet_SpinBox");
			this.FuncCodeSet_SpinBox.Name = "FuncCodeSet_SpinBox";
			this.FuncCodeSet_SpinBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FuncCodeSet_SpinBox_KeyDown);
			// 
			// label_Code
			// 
			this.label_Code.AccessibleDescription = null;
			this.label_Code.AccessibleName = null;
			resources.ApplyResources(this.label_Code, "label_Code");
			this.label_Code.Name = "label_Code";
			// 
			// Dialog_FuncCodeSet
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.label_Code);
			this.Controls.Add(this.FuncCodeSet_SpinBox);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button_Cancel);
			this.Controls.Add(this.button_OK);
			this.Font = null;
			this.Icon = null;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Dialog_FuncCodeSet";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			((System.ComponentModel.ISupportInitialize)(this.FuncCodeSet_SpinBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// FuncCodeのデータを取得するプロパティです。
		/// </summary>
		public double GetFuncCodeSetData {
			// nowValue stays 0 until OK succeeds; a confirmed "OFF" stores 32767, and under bits
			// 0x01 and 0x80 an entered 999 is also stored as 32767.
			get {
				return this.nowValue;
			}
		}

		/// <summary>
		/// 値を取得するか、値を割り当てるプロパティです。
		/// </summary>
		public decimal ValueSpinBox {
			// Passes straight through to the control, so a value outside the control's Minimum and
			// Maximum makes NumericUpDown throw ArgumentOutOfRangeException.
			get {
				return FuncCodeSet_SpinBox.Value;
			}
			set {
				FuncCodeSet_SpinBox.Value = value;
			}
		}

		/// <summary>
		/// ダイアログの値を取得するプロパティです。
		/// </summary>
		public string GetValue {
			// retVal is overwritten with its formatted form on each read; CheckDecimal
			// dereferences tc, so this needs a dialog built with a non-null cell.
			get {

				// [Common]共通処理
				this.retVal = this.CheckDecimal(this.retVal);
				return this.retVal;
			}
		}

		/// <summary>
		/// 空の Dialog_FuncCodeSetクラスのインスタンスを初期化します。
		/// </summary>
		public Dialog_FuncCodeSet() {
			// Sets no limits, no code label and no UpDown handler; getHaba uses this constructor
			// only to reach the instance table methods.
			this.InitializeComponent();
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.hex_flg = false;
		}

		/// <summary>
		/// 空の Dialog_FuncCodeSetクラスのインスタンスを初期化します。
		/// </summary>
		/// <param name="cell">呼び出し時のセルの列です。</param>
		/// <param name="h_flg">ダイアログの数値が16進法か、そうでないかです。</param>
		/// <param name="ma_flg">なんらかの制約が有るかどうかのフラグです。</param>
		/// <param name="tmpKeta">数値の小数点以下の桁数です。</param>
		/// <param name="tmpwInvZokusei">インバータの特性らしいです。</param>
		/// <param name="tmpdblMaxFrequency">最大周波数です。</param>
		/// <param name="tmpnInitSetVal">工場値です。</param>
		/// <param name="tmpdblCapacity">容量です。</param>
		/// <param name="isVG7">処理対象のインバータが VG7 かどうかです。</param>
		public Dialog_FuncCodeSet(DataGridViewTextBoxCell cell, bool h_flg, byte ma_flg, int tmpKeta, ushort tmpwInvZokusei, double tmpdblMaxFrequency, int tmpnInitSetVal, double tmpdblCapacity, bool isVG7) {
			// The fields set below feed later steps: cancel_flg drives the OK checks and the spin
			// clamping, and wInvZokusei, dblMaxFrequency, nInitSetVal and dblCapacity are passed
			// to getHaba on every spin press.
			this.InitializeComponent();

			this.hex_flg     = h_flg;
			this.cancel_flg  = ma_flg;
			this.nowValue    = 0;
			this.wInvZokusei = tmpwInvZokusei;
			this.dblMaxFrequency = tmpdblMaxFrequency;
			this.nInitSetVal = tmpnInitSetVal;
			this.dblCapacity = tmpdblCapacity;

			// フラグを保存
			this.isVG7 = isVG7;

			// [Buty][2012/07/01] 数値設定ダイアログのスピンボタン押下時増減値を倍にする
			this.FuncCodeSet_SpinBox.Accelerations.Add(new NumericUpDownAcceleration(5, FuncCodeSet_SpinBox.Increment * 2));

			// With no cell, tc stays null, the range stays at the designer defaults and UpDown is
			// never subscribed, so the spin buttons fall back to plain NumericUpDown stepping.
			if (cell == null) {
				return;
			}

			// This is only the starting precision; SetVal and the spin handler both overwrite
			// DecimalPlaces later.
			this.FuncCodeSet_SpinBox.DecimalPlaces = tmpKeta;

			//選択中のファンクションコードのインデックスを取り出す
			var index = cell.DataGridView.CurrentCell.RowIndex;

			//16進法で表示された数値だったら
			if (hex_flg == true) {

				//有効範囲を設定する
				this.FuncCodeSet_SpinBox.Hexadecimal = true;
				// In hex mode cells 8 and 9 hold the limits as hex text, for example "1F" becomes
				// 31; text that is not hex makes Convert throw FormatException.
				int i_min = Convert.ToInt32(cell.DataGridView.Rows[index].Cells[8].Value.ToString(), 16);
				this.minVal = (int)i_min;
				int i_max = Convert.ToInt32(cell.DataGridView.Rows[index].Cells[9].Value.ToString(), 16);
				this.maxVal = (int)i_max;
				// The control's own range is widened to plus or minus UInt32.MaxValue in both
				// branches, so the control never clamps; minVal and maxVal are enforced only by
				// the spin handler and the OK checks.
				this.FuncCodeSet_SpinBox.Maximum = UInt32.MaxValue;
				this.FuncCodeSet_SpinBox.Minimum = -(decimal)UInt32.MaxValue;

			} else { //16進法で表示された数値ではなかったら
				//キャンセルフラグを参照
				if(cell.DataGridView.Rows[index].Cells[9].Value.ToString()=="OFF"
					&& (cancel_flg & 0x04) != 0) {
					// When the max cell reads "OFF" and bit 0x04 is set, the upper limit becomes
					// 32767, the same number that SetVal and the OK handler use for OFF.
					minVal = decimal.Parse(cell.DataGridView.Rows[index].Cells[8].Value.ToString());
					maxVal = decimal.Parse("32767");
				} else {
					minVal = decimal.Parse(cell.DataGridView.Rows[index].Cells[8].Value.ToString());
					maxVal = decimal.Parse(cell.DataGridView.Rows[index].Cells[9].Value.ToString());
				}
				this.FuncCodeSet_SpinBox.Maximum = UInt32.MaxValue;
				this.FuncCodeSet_SpinBox.Minimum = -(decimal)UInt32.MaxValue;

			}

			//ファンクションコードを表示する
			this.label_Code.Text = cell.DataGridView.Rows[index].Cells[1].Value.ToString();


			// Kept so that CheckDecimal can later read the grid's current row.
			this.tc = cell;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;

			// [2009/11/11] スピンコントロール制限対応
			this.FuncCodeSet_SpinBox.UpDown += new VGX_Dialog.Dialog_FuncCodeSet.ExtendedNumericUpDown.UpDownEventHandler(this.FuncCodeSet_SpinBox_UpDown);

		}

		/// <summary>
		/// コードの値を変更し、OKボタンを押した際に値を確認し、ファンクションコードの値を更新して、ダイアログを閉じます。
		/// </summary>
		/// <param name="sender">イベント発生元です。</param>
		/// <param name="e">イベントデーターを格納している EventArgs です。</param>
		private void button_OK_Click(object sender, EventArgs e) {
			//フラグをそれぞれ制御
			bool lowerLimitFlg = false;
			bool upperlimitFlg = false;

			// With bit 0x04 set, exactly 32767 is accepted as OFF before any range check, so it
			// passes even though it exceeds maxVal.
			if ((cancel_flg & 0x04) == 0x04
				&& this.FuncCodeSet_SpinBox.Value ==32767) {
				this.retVal = "OFF";
				this.nowValue = 32767;
				this.DialogResult = DialogResult.OK;
				Close();
				return;
			}

			// チェックフラグ追加
			if((!isVG7 && wInvZokusei == 0x09) || (isVG7 && wInvZokusei == 0x01)) {
				// ④ FC-705:奇数チェック
				if (((int)this.FuncCodeSet_SpinBox.Value & 0x01) == 0x01) {
					// For the step-2 attribute types (0x09 on non-VG7, 0x01 on VG7, which have
					// step 2 in the Get_Haba tables) an odd value is rejected through the
					// upper-limit flag; for example 7 is refused and 8 passes.
					upperlimitFlg = true;
				}
			}

			// With bits 0x01 and 0x80, 999 is accepted even above maxVal, any other value above
			// maxVal is refused, and so is any value above 999 even when it is within maxVal. For
			// example, with maxVal 1500, 1200 is refused by the 999 test.
			if ((cancel_flg & 0x01) == 0x01) {		//上限制御あり
				if ((cancel_flg & 0x80) == 0x80) {//上限制御キャンセル

					//上限を超えたら
					if (maxVal < decimal.Parse(FuncCodeSet_SpinBox.Value.ToString())) {
						if (decimal.Parse(this.FuncCodeSet_SpinBox.Value.ToString()) < 999) {
							upperlimitFlg = true;
						}
					}

					//999を超えたら
					if (999 < decimal.Parse(FuncCodeSet_SpinBox.Value.ToString())) {
						upperlimitFlg = true;
					}

					//上限を超えて999でなかったら
					if (maxVal < decimal.Parse(FuncCodeSet_SpinBox.Value.ToString())) {
						if (decimal.Parse(this.FuncCodeSet_SpinBox.Value.ToString()) != 999) {
							upperlimitFlg = true;
						}
					}

				} else {					//上限制御キャンセルでなかったら
					// Without bit 0x80, or without bit 0x01 (the else below), only a plain value
					// greater than maxVal is refused.
					if (maxVal < decimal.Parse(FuncCodeSet_SpinBox.Value.ToString())) {
						upperlimitFlg = true;
					}
				}

			} else {						//上限制御なしは
				if (maxVal < decimal.Parse(FuncCodeSet_SpinBox.Value.ToString())) {
					upperlimitFlg = true;
				}
			}

			// With bit 0x02, a value below minVal is refused unless it is exactly 0. For example,
			// with minVal 5, 0 passes while 3 and -1 are refused; the second block alone already
			// covers the positive case.
			if ((cancel_flg & 0x02) == 0x02) {					//下限制御あり
				if (0 < decimal.Parse(FuncCodeSet_SpinBox.Value.ToString())) {

					//下限を下回ったら
					if (decimal.Parse(this.FuncCodeSet_SpinBox.Value.ToString()) < minVal) {
						lowerLimitFlg = true;
					}
				}

				//下限を下回り0でなかったら
				{
					if (decimal.Parse(this.FuncCodeSet_SpinBox.Value.ToString()) < minVal) {
						if (decimal.Parse(this.FuncCodeSet_SpinBox.Value.ToString()) != 0) {
							lowerLimitFlg = true;
						}
					}
				}
			} else {	//下限制御なしは、
				if (decimal.Parse(this.FuncCodeSet_SpinBox.Value.ToString()) < minVal) {
					lowerLimitFlg = true;
				}
			}

			//上限か下限どちらかが検出されたら
			if (lowerLimitFlg || upperlimitFlg) {

				//ダイアログでwarning_out_of_rangeを表示する
				Common.dispWarning(VGX_LOADER.Properties.Resources.WarnMsg_OutOfRangeFuncCodeValue);
				// After the warning the dialog stays open and DialogResult is left unchanged, so
				// the user can correct the value.
				return;
			}

			//値を取り出してnowValueに格納する
			if ((cancel_flg & 0x01) == 0x01) {    //上限制御あり

				//上限制御キャンセルだったら
				if ((cancel_flg & 0x80) == 0x80) {
					// retVal below still receives "999", so GetValue and GetFuncCodeSetData
					// disagree for this case by design of these two assignments.
					if (decimal.Parse(FuncCodeSet_SpinBox.Value.ToString()) == 999) {
						this.nowValue = 32767;
					} else {
						this.nowValue = double.Parse(FuncCodeSet_SpinBox.Value.ToString());
					}
				} else {                        //上限制御キャンセルでないなら
					this.nowValue = double.Parse(FuncCodeSet_SpinBox.Value.ToString());
				}

			} else {                            //上限制御なしは

				//幅制御をやれば少数以下一桁は要らないかもしれないが今回はこのままformatを適応してある
				switch (this.FuncCodeSet_SpinBox.DecimalPlaces) {
					// The value is rounded through a fixed format for the current precision, for
					// example 1.234 with 2 places gives "1.23" and 1.23. With more than 3 places
					// no case matches and nowValue keeps its previous contents.
					case 0:
						nowValue = double.Parse(this.FuncCodeSet_SpinBox.Value.ToString("0"));
						break;

					case 1:
						nowValue = double.Parse(this.FuncCodeSet_SpinBox.Value.ToString("0.0"));
						break;

					case 2:
						nowValue = double.Parse(this.FuncCodeSet_SpinBox.Value.ToString("0.00"));
						break;

					case 3:
						nowValue = double.Parse(this.FuncCodeSet_SpinBox.Value.ToString("0.000"));
						break;
				}

			}

			//retValにダイアログの値を格納してDialogResult.OK
			this.retVal = this.FuncCodeSet_SpinBox.Value.ToString();
			// Setting DialogResult is what ShowDialog returns; Close then ends the modal loop.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// キャンセルボタンを押した際にダイアログを閉じます。
		/// </summary>
		/// <param name="sender">イベント発生元です。</param>
		/// <param name="e">イベントデーターを格納している EventArgs です。</param>
		private void button_Cancel_Click(object sender, EventArgs e) {
			//cancelダイアログ結果にして終了
			this.DialogResult = DialogResult.Cancel;
			// nowValue and retVal keep whatever they held, so callers must check DialogResult
			// before reading them.
			this.Close();
		}

		/// <summary>
		/// 値を設定します。
		/// </summary>
		/// <param name="val">設定したい値です。</param>
		public void SetVal(string val) {

			//小数点があるかを探す
			int index = val.IndexOf('.');
			// Precision is taken from the text: "12.50" has length 5 and the point at index 2,
			// giving 5-2-1 = 2 places. Text without a point gives 0 places.
			if (index >= 0) {

				//小数点があった時
				int len = val.Length;

				//長さ-小数点-1を小数点以下要素数に代入する
				this.FuncCodeSet_SpinBox.DecimalPlaces = len - index - 1;

			} else {

				//小数点がない時、小数点以下は0
				this.FuncCodeSet_SpinBox.DecimalPlaces = 0;

			}

			//値が"OFF"で、キャンセルのビットが立ってたら
			if (val == "OFF"
				&& (cancel_flg & 0x04) != 0) {

				//32767にする
				val = "32767";
				// Writing "OFF" only arms the control's off flag. When the Value assignment below
				// refreshes the edit text, the Text override replaces that text with "OFF", so
				// this must come before Value is set.
				FuncCodeSet_SpinBox.Text = "OFF";
			}

			//16進法で表示するとき
			if (hex_flg == true) {

				//文字列をint型に変換して代入
				int i_value = Convert.ToInt32(val, 16);
				// For example "FF" sets 255; text that is not hex throws FormatException.
				this.FuncCodeSet_SpinBox.Value = i_value;
			} else {

				// Uses the current culture; text that is not numeric, such as "OFF" without bit
				// 0x04, throws FormatException.
				this.FuncCodeSet_SpinBox.Value = decimal.Parse(val);

			}
		}



		/*責務：渡された小数点数の桁調整を行う*/
		/// <summary>
		/// get値に対して桁数修正を行います。
		/// </summary>
		/// <param name="value">桁数修正を行いたい値です。</param>
		/// <returns>桁数修正をした値を返します。</returns>
		public string CheckDecimal(string value) {

			//Spinコントロールの"選択"のインデックスを出してたら
			var index_select = tc.DataGridView.CurrentCell.RowIndex;

			//フォーマットを修正する
			string retValue;
			double dblNum;

			//取得した値が数値の場合のみ処理する
			if (double.TryParse(value, NumberStyles.Any, null, out dblNum)) {

				byte decP;	//小数点以下桁数を格納する変数

				string format;  //移し替えるformatを格納する変数
				format = "0";

				//仕様書ver1.184の(5)から導入
				decP = byte.Parse(this.FuncCodeSet_SpinBox.DecimalPlaces.ToString());
				// The format is built as "0" followed by one zero per decimal place, for example 3
				// places give "0.000".
				if (decP != 0) {
					format += ".";
					for (int i = 0; i < decP; i++) {
						format += "0";
					}
				}

				//formatを適応したものをretValueに代入する
				string sValue = value;
				// For example "2.5" with 2 places returns "2.50". The text is parsed again with
				// the culture-default double.Parse after the TryParse above succeeded.
				retValue = double.Parse(sValue).ToString(format);

			} else {


				// Text that is not numeric, such as "OFF", is returned unchanged.
				retValue = value;

			}

			return retValue;
		}


		/*責務：渡されたもののマーク出しをする。*/
		/// <summary>
		/// 入力された値のマークを変更します。
		/// </summary>
		/// <param name="nData_Syu">数値の種類です。</param>
		/// <param name="drMoto_Data2">マークを出す数値です。</param>
		/// <param name="bHaba">絶対補正があるかないかです。</param>
		/// <param name="dblMaxFrequency">最大周波数です。</param>
		/// <param name="nFactorySValue">工場値です。</param>
		/// <param name="dblCapacity">インバータ容量です。</param>
		/// <param name="pnSyousu">小数点以下桁数です。</param>
		/// <param name="bVg7">VG7だったらtrueです。</param>
		/// <returns>変更した値を返します。</returns>
		public static double getHaba(
									ushort nData_Syu,			//数値の種類
									double drMoto_Data2,		//マークを出す数値
									bool bHaba,					//絶対補正があるかないか
									double dblMaxFrequency,     //最大周波数
									int nFactorySValue,     //工場値
									double dblCapacity, //インバータ容量
									ref int pnSyousu,				//小数点以下桁数
									bool bVg7				// VG7 Frame.csから流れてきたか
									) {
			// Uses 0 for nMoto_Data1 and throwaway locals for the extra outputs, so the 0x65, 0x25
			// and 0x2D branches see zero scale bits and their later threshold blocks decide the
			// step.
			double drRet = 0;
			UInt16 st1 = 0;
			UInt16 st2 = 0;
			Char st3 = ' ';
			return getHaba(
						nData_Syu,
						0,
						ref drRet,
						drMoto_Data2,
						ref st1,
						ref st2,
						bHaba,
						ref st3,
						dblMaxFrequency,
						nFactorySValue,
						dblCapacity,
						ref pnSyousu,
						bVg7);					// VG7 Frame.csから流れてきたか
		}

		/// <summary>
		/// Returns the step and writes its decimal places to pnSyousu. The ref arguments are copied
		/// into locals because Get_Haba takes pointers, then copied back after the call. Since
		/// these are addresses of locals, every pointer Get_Haba receives through this path is
		/// non-null, so its null-guarded blocks always run.
		/// </summary>
		public static unsafe double getHaba(
									ushort nData_Syu,			//数値の種類
									ushort nMoto_Data1,
									ref double pdrSaki_Data1,	//上桁変換を行った数値格納先(宛先ポインタ)しぶしぶ66の仕様に乗り換えました
									double drMoto_Data2,		//マークを出す数値
									ref ushort pnSaki_Data2,		//最大値整数型（最大周波数整数型）（宛先ポインタ） AC2のみこれも変換を行うようになりました
									ref ushort pwZokusei,		//変換誤対策にchar型を入れた　備えろ備えよ常に変化に対応出来るように（宛先ポインタ）
									bool bHaba,					//絶対補正があるかないか
									ref Char pszOutVal,			//画面表示用文字列格納先(宛先ポインタ)
									double dblMaxFrequency,     //最大周波数
									int nFactorySValue,     //工場値
									double dblCapacity, //インバータ容量
									ref int pnSyousu,				//小数点以下桁数
									bool bVg7				// VG7 Frame.csから流れてきたか
									) {

			double drRet = 1;
			double drSaki_Data1 = pdrSaki_Data1;
			ushort nSaki_Data2 = pnSaki_Data2;
			ushort wZokusei = pwZokusei;
			char szOutVal = pszOutVal;
			int nSyousu = pnSyousu;

			// A fresh parameterless dialog is created on each call only to carry isVG7 into the
			// instance method.
			Dialog_FuncCodeSet f = new Dialog_FuncCodeSet();
			f.isVG7 = bVg7;

			drRet = f.Get_Haba(
							  nData_Syu,			//数値の種類
							  nMoto_Data1,
							  &drSaki_Data1,	//上桁変換を行った数値格納先(宛先ポインタ)
							  drMoto_Data2,		//マークを出す数値
							  &nSaki_Data2,		//最大値整数型（最大周波数整数型）（宛先ポインタ）
							  &wZokusei,		//変換誤対策にchar型を入れた　備えろ備えよ常に変化に対応出来るように（宛先ポインタ）
							  bHaba,					//絶対補正があるかないか
							  &szOutVal,			//画面表示用文字列格納先(宛先ポインタ)
							  dblMaxFrequency,     //最大周波数
							  nFactorySValue,     //工場値
							  dblCapacity, //インバータ容量
							  &nSyousu			//小数点以下桁数
					);

			pdrSaki_Data1 = drSaki_Data1;
			pnSaki_Data2 = nSaki_Data2;
			pwZokusei = wZokusei;
			pszOutVal = szOutVal;
			pnSyousu = nSyousu;
			return drRet;
			}

		/*責務：マーク出しに関するデータを持つ*/
		/// <summary>
		/// マーク出しの刻み幅と小数点以下桁数を取得します。
		/// </summary>
		/// <param name="nData_Syu">数値の種類です。</param>
		/// <param name="nMoto_Data1">nothingです。</param>
		/// <param name="pdrSaki_Data1">nothingです。</param>
		/// <param name="drMoto_Data2">マークを出す数値です。</param>
		/// <param name="pnSaki_Data2">nothingです。</param>
		/// <param name="pwZokusei">nothingです。</param>
		/// <param name="bHaba">絶対補正があるかないかです。</param>
		/// <param name="pszOutVal">nothingです。</param>
		/// <param name="dblMaxFrequency">最大周波数です。</param>
		/// <param name="nFactorySValue">工場値です。</param>
		/// <param name="dblCapacity">インバータ容量です。</param>
		/// <param name="nSyousu">小数点以下桁数です。</param>
		/// <returns>変更した値を返します。</returns>
		private unsafe double Get_Haba(
									ushort nData_Syu,			//数値の種類
									ushort nMoto_Data1,
									double *pdrSaki_Data1,		//上桁変換を行った数値格納先(宛先ポインタ)
									double drMoto_Data2,		//マークを出す数値
									ushort *pnSaki_Data2,			//最大値整数型（最大周波数整数型）（宛先ポインタ）
									ushort *pwZokusei,		//変換誤対策にchar型を入れた　備えろ備えよ常に変化に対応出来るように（宛先ポインタ）
									bool bHaba,					//絶対補正があるかないか
									char *pszOutVal,			//画面表示用文字列格納先(宛先ポインタ)
									double dblMaxFrequency,     //最大周波数
									int nFactorySValue,     //工場値
									double dblCapacity, //インバータ容量
									int *nSyousu			//小数点以下桁数
									) {

			// isVG7 alone picks the table; the same attribute code can mean different steps in the
			// two tables, for example 0x01 is step 2 for VG7 and step 1 for MEGA.
			if (isVG7) {
				return Get_Haba_VG7(nData_Syu, nMoto_Data1, pdrSaki_Data1, drMoto_Data2, pnSaki_Data2, pwZokusei, bHaba, pszOutVal, dblMaxFrequency, nFactorySValue, dblCapacity, nSyousu);
			} else {
				return Get_Haba_MEGA(nData_Syu, nMoto_Data1, pdrSaki_Data1, drMoto_Data2, pnSaki_Data2, pwZokusei, bHaba, pszOutVal, dblMaxFrequency, nFactorySValue, dblCapacity, nSyousu);
			}
		}

		/// <summary>
		/// VG7 のマーク出しの刻み幅と小数点以下桁数を取得します。
		/// </summary>
		/// <param name="nData_Syu">数値の種類です。</param>
		/// <param name="nMoto_Data1">nothingです。</param>
		/// <param name="pdrSaki_Data1">nothingです。</param>
		/// <param name="drMoto_Data2">マークを出す数値です。</param>
		/// <param name="pnSaki_Data2">nothingです。</param>
		/// <param name="pwZokusei">nothingです。</param>
		/// <param name="bHaba">絶対補正があるかないかです。</param>
		/// <param name="pszOutVal">nothingです。</param>
		/// <param name="dblMaxFrequency">最大周波数です。</param>
		/// <param name="nFactorySValue">工場値です。</param>
		/// <param name="dblCapacity">インバータ容量です。</param>
		/// <param name="nSyousu">小数点以下桁数です。</param>
		/// <returns>変更した値を返します。</returns>
		private unsafe double Get_Haba_VG7(
									ushort nData_Syu,			//数値の種類
									ushort nMoto_Data1,
									double* pdrSaki_Data1,		//上桁変換を行った数値格納先(宛先ポインタ)
									double drMoto_Data2,		//マークを出す数値
									ushort* pnSaki_Data2,			//最大値整数型（最大周波数整数型）（宛先ポインタ）
									ushort* pwZokusei,		//変換誤対策にchar型を入れた　備えろ備えよ常に変化に対応出来るように（宛先ポインタ）
									bool bHaba,					//絶対補正があるかないか
									char* pszOutVal,			//画面表示用文字列格納先(宛先ポインタ)
									double dblMaxFrequency,     //最大周波数
									int nFactorySValue,     //工場値
									double dblCapacity, //インバータ容量
									int* nSyousu			//小数点以下桁数
									) {

			double drRet = 0;	//ホントに返すもの

			// The incoming place count is only a starting value, because every case below assigns
			// nSyousuu before it is written back.
			int nSyousuu = (int)(*nSyousu);
			int i_data_syu;
			// Only the low byte of the attribute selects the case, for example 0x0109 is treated
			// as 0x09.
			i_data_syu = (int)((nData_Syu) & 0x00ff);

			switch (i_data_syu) {

				case 0x02:		// 0.1単位　キリ下げ/単位付
				case 0x06:		// 0.1単位　キリ下げ(負数有)
				case 0x19:		// 0.1単位　キリ下げ(負数有)
					drRet = 0.1;
					nSyousuu = 1;
					break;

				case 0x03:		//0.01単位　キリ下げ
				case 0x07:		//0.01単位　キリ下げ(負数有)
				case 0x55:		//0.01単位　キリ下げ(負数有)
					drRet = 0.01;
					nSyousuu = 2;
					break;

				case 0x04:		//0.001単位　キリ下げ
				case 0x08:		//0.001単位　キリ下げ(負数有)
					drRet = 0.001;
					nSyousuu = 3;
					break;

				case 0x01:		//2単位　キリ下げ
					drRet = 2;
					nSyousuu = 0;
					break;

				case 0x0c:		//式と属性
					// For negative values the equality tie-break is reversed compared with the
					// positive branch. At -10, a press with bHaba true (up, toward zero) steps
					// 0.01, while a down press steps 0.1.
					if (drMoto_Data2 < 0) {
						drRet = 0.01;
						nSyousuu = 0;

						if (Math.Abs(drMoto_Data2) < 10
							|| (Math.Abs(drMoto_Data2) == 10
							&& bHaba != false)
							) {
							drRet = 0.01;
							nSyousuu = 2;

						} else if (
							Math.Abs(drMoto_Data2) < 100
							|| (Math.Abs(drMoto_Data2) == 100
							&& bHaba != false)
							) {
							drRet = 0.1;
							nSyousuu = 1;

						} else if (
						Math.Abs(drMoto_Data2) < 1000
						|| (Math.Abs(drMoto_Data2) == 1000
						&& bHaba != false)
						) {
							drRet = 1;
							nSyousuu = 0;

						} else {
							drRet = 10;
							nSyousuu = 0;
						}
					} else {

						drRet = 0.01;
						nSyousuu = 0;

						// bHaba carries the spin direction from the spin handler. At exactly 10, a
						// down press (false) uses 0.01 and two places, landing on 9.99, while an
						// up press moves to the next band and steps 0.1 to 10.1.
						if (
							drMoto_Data2 < 10
							|| (drMoto_Data2 == 10
							&& bHaba == false)
							) {
							drRet = 0.01;
							nSyousuu = 2;

						} else if (
							drMoto_Data2 < 100
							|| (drMoto_Data2 == 100
							&& bHaba == false)
							) {
							drRet = 0.1;
							nSyousuu = 1;

						} else if (
							drMoto_Data2 < 1000
							|| (drMoto_Data2 == 1000
							&& bHaba == false)
							) {
							drRet = 1;
							nSyousuu = 0;

						} else {
							drRet = 10;
							nSyousuu = 0;
						}
					}
					break;

				case 0x0D:		//乗算型 
					drRet = 0.01;
					nSyousuu = 0;

					// The multiply type uses bands one decade higher, so 100 to 1000 steps 0.1 and
					// 1000 to 10000 steps 1.
					if (pnSaki_Data2 != null) {

						if (
							drMoto_Data2 < 100
							|| (drMoto_Data2 == 100
							&& bHaba == false)
							) {
							drRet = 0.01;
							nSyousuu = 2;

						} else if (
							drMoto_Data2 < 1000
							|| (drMoto_Data2 == 1000
							&& bHaba == false)
							) {
							drRet = 0.1;
							nSyousuu = 1;

						} else if (
							drMoto_Data2 < 10000
							|| (drMoto_Data2 == 10000
							&& bHaba == false)
							) {
							drRet = 1;
							nSyousuu = 0;

						} else {
							drRet = 10;
							nSyousuu = 0;
						}
					}
					break;

				case 0x1f:		//0.1単位　キリ下げ(負数有)
					drRet = 0.1;
					nSyousuu = 1;
					break;

				case 0x65:		//小数点より重要型  

					drRet = 0.001;
					nSyousuu = 0;
					if (pdrSaki_Data1 != null) {
						*pdrSaki_Data1 = (nMoto_Data1 & 0x3fff);

						// The top two bits of nMoto_Data1 pick the scale of the low 14 bits. For
						// example 0x4064 gives 100 with bits 01, so the value becomes 1.00 with a
						// step of 0.01.
						switch ((nMoto_Data1 & 0xC000) >> 14) {
							case 0:
								*pdrSaki_Data1 *= 0.001;
								nSyousuu = 3;
								drRet = 0.001;
								break;

							case 1:
								*pdrSaki_Data1 *= 0.01;
								nSyousuu = 2;
								drRet = 0.01;
								break;

							case 2:
								*pdrSaki_Data1 *= 0.1;
								nSyousuu = 1;
								drRet = 0.1;
								break;

							case 3:
								*pdrSaki_Data1 *= 1;
								nSyousuu = 0;
								drRet = 1;
								break;
						}
					}

					// This block runs after the one above and overrides its step and places, based
					// on the current value.
					if (pnSaki_Data2 != null) {
						if (
							drMoto_Data2 < 10
							|| (drMoto_Data2 == 10
							&& bHaba == false)
							) {
							drRet = 0.001;
							nSyousuu = 3;

						} else if (
							drMoto_Data2 < 100
							|| (drMoto_Data2 == 100
							&& bHaba == false)
							) {
							drRet = 0.01;
							nSyousuu = 2;

						} else if (
							drMoto_Data2 < 1000
							|| (drMoto_Data2 == 1000
							&& bHaba == false)
							) {
							drRet = 0.1;
							nSyousuu = 1;

						} else {
							drRet = 1;
							nSyousuu = 0;
						}
					}
					break;

				// Codes not listed step by 1 with no decimals.
				default:
					drRet = 1;
					nSyousuu = 0;
					break;
			}
			*nSyousu = (int)(nSyousuu);
			return drRet;
		}

		private unsafe double Get_Haba_MEGA(
									ushort nData_Syu,			//数値の種類
									ushort nMoto_Data1,
									double* pdrSaki_Data1,		//上桁変換を行った数値格納先(宛先ポインタ)
									double drMoto_Data2,		//マークを出す数値
									ushort* pnSaki_Data2,			//最大値整数型（最大周波数整数型）（宛先ポインタ）
									ushort* pwZokusei,		//変換誤対策にchar型を入れた　備えろ備えよ常に変化に対応出来るように（宛先ポインタ）
									bool bHaba,					//絶対補正があるかないか
									char* pszOutVal,			//画面表示用文字列格納先(宛先ポインタ)
									double dblMaxFrequency,     //最大周波数
									int nFactorySValue,     //工場値
									double dblCapacity, //インバータ容量
									int* nSyousu			//小数点以下桁数
									) {

			double drRet = 0;	//ホントに返すもの

			int nSyousuu = (int)(*nSyousu);
			int i_data_syu;
			i_data_syu = (int)((nData_Syu) & 0x00ff);
			// The same low-byte selection as the VG7 table, but with a different code set.
			switch (i_data_syu) {
				case 0x01:		//1単位　キリ下げ（最大周波数０～３２０００）
				case 0x14:		//1単位キリ下げ（最大周波数0～16000 ｙｙｙ）
				case 0x1c:      //1単位キリ下げ（最大周波数0～32000 ）
				case 0x21:		// 1単位　キリ下げ（最大周波数0～32000 、-記号付）
				case 0x23:      // 1単位　キリ下げ（最大周波数0～32000、×100）
					drRet = 1;
					nSyousuu = 0;
					break;

				case 0x03:		//0.1単位キリサゲ（最大周波数100～320）
					drRet = 0.1;
					nSyousuu = 1;
					break;
				case 0x05:		//0.01単位　キリ下げ（最大周波数10～40）
					drRet = 0.01;
					nSyousuu = 2;
					break;

				case 0x07:		//0.001単位　キリ下げ（最大周波数1～8）
					drRet = 0.001;
					nSyousuu = 3;
					break;

				case 0x09:		//2単位　キリ下げ
					drRet = 2;
					nSyousuu = 0;
					break;

				// Here the maximum frequency chooses the precision: 7200 or below steps 0.01 with
				// 2 places, and above that steps 0.1 with 1 place.
				case 0x16:		//0.1単位　キリ下げ（最大周波数1/72～8/72の時,72~32000の時）（負数付）
					if (dblMaxFrequency <= 7200) {
						drRet = 0.01;
						nSyousuu = 2;
					} else {
						drRet = 0.1;
						nSyousuu = 1;
					}
					break;

				case 0x02:		//1単位　キリ下げ（最大周波数0～320、0～1000  ㎓）
				case 0x1d:		//1単位  キリ下げ（最大周波数0～32000  『ｇｇｇ』）
					drRet = 1;
					nSyousuu = 0;
					break;

				case 0x04:		//0.1単位　　キリ下げ　最大周波数:0～1000 (ｋｋｋ） ,0～10 、0～100
					drRet = 0.1;
					nSyousuu = 1;
					break;

				case 0x06:		//0.01単位　　キリ下げ　最大周波数0～100 ( hhh ) ,0～10
					drRet = 0.01;
					nSyousuu = 2;
					break;

				case 0x08:		//0.001単位　　キリ下げ（最大周波数:0～10)
					drRet = 0.001;
					nSyousuu = 3;
					break;

				case 0x0a:		//1単位　キリ下げ（最大周波数: 0～320、0～1000 ‘〒’）
					drRet = 1;
					nSyousuu = 0;
					break;

				case 0x0b:		//0.01単位　キリ下げ（最大周波数：0～320)
					nSyousuu = 2;
					drRet = 0.01;
					break;

				case 0x0c:		// 式と属性
					drRet = 0.01;
					nSyousuu = 0;
					// The same decade bands as VG7 code 0x0c, but with no negative branch; at
					// exactly 10, 100 or 1000 a down press stays in the finer band.
					if (drMoto_Data2 < 10
						|| (drMoto_Data2 == 10
						&& bHaba == false)
						) {
						drRet = 0.01;
						nSyousuu = 2;

					} else if (
						drMoto_Data2 < 100
						|| (drMoto_Data2 == 100
						&& bHaba == false)
						) {
						drRet = 0.1;
						nSyousuu = 1;

					} else if (
					drMoto_Data2 < 1000
					|| (drMoto_Data2 == 1000
					&& bHaba == false)
					) {
						drRet = 1;
						nSyousuu = 0;

					} else {
						drRet = 10;
						nSyousuu = 0;
					}
					break;

				case 0x0d:		//1単位　キリ下げ（最大周波数0～320）
					drRet = 1;
					nSyousuu = 0;
					break;

				case 0x0e:		//1単位　キリ下げ（最大 周波数 0～320 、 0～1000、０～２０，５～１１）
				case 0x0f:		//1単位　キリ下げ（最大 周波数 0～100 、 0～1000）
				case 0x10:		//1単位　キリ下げ（最大 周波数 0～320 、 0～ 1000）
				case 0x11:		//1単位　キリ下げ（最大 周波数 0～320 、 0～ 1000 間隔調整）
				case 0x12:		//1単位　キリ下げ（最大 周波数 0～320 、 0～1000 0~2000方式）
					drRet = 1;
					nSyousuu = 0;
					break;

				case 0x13:		//0.01単位　キリ下げ（最大周波数：0～320)
					nSyousuu = 0;
					drRet = 0.01;
					break;

				case 0x15:		//1単位　キリ下げ（最大 周波数 0～320 ）
					nSyousuu = 0;
					drRet = 1;
					break;

				case 0x17:		//0.01単位　キリ下げ（最大周波数：0～100)
					drRet = 0.01;
					nSyousuu = 2;
					break;

				case 0x18:   // 乗算型
					drRet = 0.01;
					nSyousuu = 0;

					// The same bands as VG7 code 0x0D: 100, 1000 and 10000.
					if (pnSaki_Data2 != null) {

						if (
							drMoto_Data2 < 100
							|| (drMoto_Data2 == 100
							&& bHaba == false)
							) {
							drRet = 0.01;
							nSyousuu = 2;

						} else if (
							drMoto_Data2 < 1000
							|| (drMoto_Data2 == 1000
							&& bHaba == false)
							) {
							drRet = 0.1;
							nSyousuu = 1;

						} else if (
							drMoto_Data2 < 10000
							|| (drMoto_Data2 == 10000
							&& bHaba == false)
							) {
							drRet = 1;
							nSyousuu = 0;

						} else {
							drRet = 10;
							nSyousuu = 0;
						}
					}
					break;

				// A step of 0 makes the spin handler add nothing, so a press only re-applies the
				// clamping.
				case 0x19:		//出力端子割付（最大周波数 0～320）
					drRet = 0;
					nSyousuu = 0;
					break;

				case 0x1A:      //未使用
				case 0x1b:      //mv 単位ｶﾞｶｯﾄ
					drRet = 1;
					nSyousuu = 0;
					break;

				case 0x25:     // 小数点より重要型
					drRet = 0.01;
					nSyousuu = 0;

					// Above 7200 the scale bits select ×0.1 to ×100 instead of ×0.01 to ×10. In
					// that branch cases 1 to 3 leave nSyousuu at the 0 set above.
					if (pdrSaki_Data1 != null) {
						*pdrSaki_Data1 = (nMoto_Data1 & 0x3fff);

						// 最大値 > 7200 の場合
						if (dblMaxFrequency > 7200) {
							// For example scale bits 10 with a maximum frequency above 7200
							// multiply the low 14 bits by 10, giving a step of 10.
							int nTmp = (int)((nMoto_Data1 & 0xC000) >> 14);
							switch (nTmp) {
								case 0:
									*pdrSaki_Data1 *= 0.1;
									nSyousuu = 1;
									drRet = 0.1;
									break;

								case 1:
									*pdrSaki_Data1 *= 1;
									drRet = 1;
									break;

								case 2:
									*pdrSaki_Data1 *= 10;
									drRet = 10;
									break;

								case 3:
									*pdrSaki_Data1 *= 100;
									drRet = 100;
									break;
							}
						} else {
							int nTmp = (int)((nMoto_Data1 & 0xC000) >> 14);
							switch (nTmp) {
								case 0:
									*pdrSaki_Data1 *= 0.01;
									nSyousuu = 2;
									drRet = 0.01;
									break;

								case 1:
									*pdrSaki_Data1 *= 0.1;
									nSyousuu = 1;
									drRet = 0.1;
									break;

								case 2:
									*pdrSaki_Data1 *= 1;
									drRet = 1;
									break;

								case 3:
									*pdrSaki_Data1 *= 10;
									drRet = 10;
									break;
							}
						}
					}

					// This block overrides the scale-bit result. For example, with a maximum above
					// 7200 and a value of 5000, the step is 1 with 0 places; at 7200 or below the
					// same value steps 1 through the 1000 to 10000 band as well.
					if (pnSaki_Data2 != null) {
						// 最大値 > 7200 の場合
						if (dblMaxFrequency > 7200) {
							if (drMoto_Data2 < 1000
							|| (drMoto_Data2 == 1000
							&& bHaba == false)
							) {
								drRet = 0.1;
								nSyousuu = 1;

							} else if (
								drMoto_Data2 < 10000
								|| (drMoto_Data2 == 10000
								&& bHaba == false)
								) {
								drRet = 1;
								nSyousuu = 0;

							} else if (
							drMoto_Data2 < 100000
							|| (drMoto_Data2 == 100000
							&& bHaba == false)
							) {
								drRet = 10;
								nSyousuu = 0;

							} else {
								drRet = 100;
								nSyousuu = 0;
							}
						} else {
							if (drMoto_Data2 < 100
							|| (drMoto_Data2 == 100
							&& bHaba == false)
							) {
								drRet = 0.01;
								nSyousuu = 2;

							} else if (
							drMoto_Data2 < 1000
							|| (drMoto_Data2 == 1000
							&& bHaba == false)
							) {
								drRet = 0.1;
								nSyousuu = 1;

							} else if (
							drMoto_Data2 < 10000
							|| (drMoto_Data2 == 10000
							&& bHaba == false)
							) {
								drRet = 1;
								nSyousuu = 0;

							} else {
								drRet = 10;
								nSyousuu = 0;
							}
						}
					}
					break;

				// 加速時間)  0.01
				case 0x28:      // 0.01    
				case 0x29:      // 0.1
				case 0x2A:      // 1
				case 0x2B:      // 10
				case 0x2C:      // 100

				// 減速時間
				case 0x3C:		// 0.01    
				case 0x3D:		// 0.1
				case 0x3E:		// 1
				case 0x3F:		// 10
				case 0x40:      // 100 
					// Every listed code in these two groups steps by 1 with no decimals.
					nSyousuu = 0;
					drRet = 1;
					break;

				// The same scale-bit and band logic as VG7 code 0x65.
				case 0x2D:		//0.001単位　キリ下げ（最大周波数=320-5120(8x0.640)）
					drRet = 0.001;
					nSyousuu = 0;

					if (pdrSaki_Data1 != null) {
						*pdrSaki_Data1 = ((nMoto_Data1) & 0x3fff);

						switch ((nMoto_Data1 & 0xC000) >> 14) {
							case 0:
								*pdrSaki_Data1 *= 0.001;
								nSyousuu = 3;
								drRet = 0.001;
								break;

							case 1:
								*pdrSaki_Data1 *= 0.01;
								nSyousuu = 2;
								drRet = 0.01;
								break;

							case 2:
								*pdrSaki_Data1 *= 0.1;
								nSyousuu = 1;
								drRet = 0.1;
								break;

							case 3:
								*pdrSaki_Data1 *= 1;
								nSyousuu = 0;
								drRet = 1;
								break;
						}
					}
					if (pnSaki_Data2 != null) {
						if (
							drMoto_Data2 < 10
							|| (drMoto_Data2 == 10
							&& bHaba == false)
							) {
							drRet = 0.001;
							nSyousuu = 3;

						} else if (
							drMoto_Data2 < 100
							|| (drMoto_Data2 == 100
							&& bHaba == false)
							) {
							drRet = 0.01;
							nSyousuu = 2;

						} else if (
						drMoto_Data2 < 1000
						|| (drMoto_Data2 == 1000
						&& bHaba == false)
						) {
							drRet = 0.1;
							nSyousuu = 1;

						} else {
							drRet = 1;
							nSyousuu = 0;
						}
					}
					break;

				case 0x7D:
				case 0x7E:
				case 0x7F:
					drRet = 1;
					nSyousuu = 0;
					break;

				default:
					drRet = 1;
					nSyousuu = 0;
					break;
			}
			*nSyousu = (int)(nSyousuu);
			return drRet;
		}

		/// <summary>
		/// スピンボックスでキーが押された際の処理を行います。
		/// </summary>
		/// <param name="sender">イベント発生元です。</param>
		/// <param name="e">イベントデーターを格納しているキーイベントです。</param>
		private void FuncCodeSet_SpinBox_KeyDown(object sender, KeyEventArgs e) {

			//押されたキーを判断する
			switch (e.KeyCode) {
				// Enter runs the same checks as the OK button; if they fail, the dialog stays
				// open.
				case Keys.Return:

					//押されたのがリターンの時ダイアログの返り値をセットしダイアログを消す
					this.button_OK_Click(sender, e);

					break;
			}
		}

		// [2009/11/11] スピンコントロール制限対応
		/// <summary>
		/// スピンボタンを押した際に、刻み幅を求めて値を上下させ、キャンセルフラグに従って範囲内に収めます
		/// (Dialog_BlockDiagramSetValue の upDown_UpDown と同じ)。
		/// </summary>
		/// <param name="sender">イベント発生元です。</param>
		/// <param name="e">押されたボタン (上/下) です。</param>
		private void FuncCodeSet_SpinBox_UpDown(object sender, ExtendedNumericUpDown.UpDownEventArgs e) {
			// The current places are passed in only to satisfy the ref parameter; the step and
			// places are recomputed from the value and direction on every press, replacing the
			// control's Increment.
			int decimalPlaces = this.FuncCodeSet_SpinBox.DecimalPlaces;
			this.FuncCodeSet_SpinBox.Increment = (decimal)getHaba(this.wInvZokusei, decimal.ToDouble(this.FuncCodeSet_SpinBox.Value), e.Up, this.dblMaxFrequency, this.nInitSetVal, this.dblCapacity, ref decimalPlaces, this.isVG7);
			this.FuncCodeSet_SpinBox.DecimalPlaces = decimalPlaces;

			// This is a tentative value; the control is not updated until the clamping below has
			// run.
			decimal value = this.FuncCodeSet_SpinBox.Value + (e.Up ? this.FuncCodeSet_SpinBox.Increment : -this.FuncCodeSet_SpinBox.Increment);
			// The cancel flag type decides what happens when the value crosses minVal or maxVal.
			BlockDiagramDef.CancelFlag.Type type = BlockDiagramFunc.InvererFunc.getCancelFlagType(this.cancel_flg);
			if (e.Up) {
				switch (type) {
					case BlockDiagramDef.CancelFlag.Type.CancelOFF:
						// 最大値を超えたら OFF (32767)
						if (this.maxVal < value) {
							value = 32767;
						}
						break;
					case BlockDiagramDef.CancelFlag.Type.Jump0:
						// 0 から最小値未満に上げたら最小値
						if (0 < value && value < this.minVal) {
							// For example, with minVal 5 and a step of 1, pressing up from 0 gives
							// 1, which is raised to 5, skipping the gap between 0 and the minimum.
							value = this.minVal;
						}
						break;
					case BlockDiagramDef.CancelFlag.Type.CancelCom:
						// 最大値を超えたら 999 (キャンセル)
						if (this.maxVal < value) {
							// Zero places keep 999 shown as a whole number even after a fine step.
							value = 999;
							this.FuncCodeSet_SpinBox.DecimalPlaces = 0;
						}
						break;
					default:
						// For the remaining types the value stops at maxVal.
						if (this.maxVal < value) {
							value = this.maxVal;
						}
						break;
				}
				//最小値を下回らないように調整
				if (value < this.minVal) {
					// This raises any value still below minVal, for example a negative start, to
					// the minimum.
					value = this.minVal;
				}
			} else {
				//値が最小値より小さいときは，値を最小値 (0ジャンプは 0) にする
				if (value < this.minVal) {
					// For example, with minVal 5, pressing down from 5 gives 4, which becomes 0
					// for Jump0 and 5 for other types.
					value = (type == BlockDiagramDef.CancelFlag.Type.Jump0) ? 0 : this.minVal;
				}
				//最大値を超えないように調整
				if (this.maxVal < value) {
					// This also brings a special value back into range, for example pressing down
					// from 32767 (OFF) with maxVal 100 lands on 100.
					value = this.maxVal;
				}
			}
			// Arms the off flag before the Value assignment, so the text refreshed for 32767 is
			// shown as "OFF".
			if (type == BlockDiagramDef.CancelFlag.Type.CancelOFF && value == 32767) {
				this.FuncCodeSet_SpinBox.Text = "OFF";
			}
			this.FuncCodeSet_SpinBox.Value = value;
			// Prevents ExtendedNumericUpDown from also running the base step.
			e.Handled = true;
		}

		// [2009/11/11] スピンコントロール制限対応
		public class ExtendedNumericUpDown : NumericUpDown {
			/// <summary>
			/// Raised before the base step on each button press; a handler that sets Handled
			/// replaces the default stepping.
			/// </summary>
			public event UpDownEventHandler UpDown;

			/// <summary>
			/// Without a subscriber, Handled stays false and the base NumericUpDown step runs.
			/// </summary>
			public override void DownButton() {
				UpDownEventArgs e = new UpDownEventArgs(false);
				if(this.UpDown != null) {
					this.UpDown(this, e);
				}
				if(!e.Handled) {
					base.DownButton();
				}
			}

			public override void UpButton() {
				UpDownEventArgs e = new UpDownEventArgs(true);
				if(this.UpDown != null) {
					this.UpDown(this, e);
				}
				if(!e.Handled) {
					base.UpButton();
				}
			}

			/// <summary>
			/// Handled is the only value passed back from the handler to the control; Up is fixed
			/// when the args are created.
			/// </summary>
			public class UpDownEventArgs : EventArgs {
				private bool handled;
				private readonly bool up;

				internal UpDownEventArgs(bool up) {
					this.up = up;
				}

				public bool Handled {
					get {
						return this.handled;
					}
					set {
						this.handled = value;
					}
				}

				public bool Up {
					get {
						return this.up;
					}
				}
			}

			public delegate void UpDownEventHandler(object sender, UpDownEventArgs e);

			/// <summary>
			/// A one-shot flag set by writing "OFF"; it turns the next text write into "OFF" and
			/// then clears itself.
			/// </summary>
			private bool off;

			public override string Text {
				get {
					return base.Text;
				}
				set {
					// In hex mode, text that is not hex shows a warning and is ignored; valid text
					// is shown with a "0x" prefix, so "1F" is shown as "0x1F".
					if(this.Hexadecimal) {
						try {
							Convert.ToInt32(value, 16);
						}
						catch {
							Common.dispWarning(VGX_LOADER.Properties.Resources.WarnMsg_OutOfRangeFuncCodeValue);
							return;
						}
						base.Text = "0x" + value;
					} else if(this.off) {
						// Whatever text arrives, for example the refreshed "32767", is replaced by
						// "OFF", and the flag is cleared.
						base.Text = "OFF";
						this.off = false;
					} else if(value == "OFF") {
						// Writing "OFF" leaves the visible text unchanged and only arms the flag
						// for the next write.
						this.off = true;
					} else {
						// Ordinary text is passed through unchanged and clears any pending OFF
						// state.
						base.Text = value;
						this.off = false;
					}
				}
			}
		}
	}
}
