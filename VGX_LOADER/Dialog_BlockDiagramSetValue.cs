/*
 * Modal form for editing one function-code value within a given range, with cancel-code rules
 * deciding what happens at the limits. The constructor stores the range, format and cancel code
 * and resolves the model code. Callers then set Value, MaxFrequency, InitSetVal and Capacity
 * before showing the form. OnShown fixes the decimal places. Each arrow click recomputes the step
 * size and then runs upValue or downValue to clamp the result. OK validates the typed text and
 * stores it in m_dValue, and ComValue turns m_dValue and the stored settings into the ushort to
 * send.
 */
using System;
using System.Windows.Forms;

using Common = VGX_LOADER.Common;

namespace VGX_LOADER
{
    public class Dialog_BlockDiagramSetValue : System.Windows.Forms.Form
    {
        /// <summary>ファンクションコードの形式</summary>
        private ushort m_usFormat;

        /// <summary>ファンクションコードの最小値</summary>
        private decimal m_decMinValue = decimal.MinValue;

        /// <summary>ファンクションコードの最大値</summary>
        private decimal m_decMaxValue = decimal.MaxValue;

        /// <summary>キャンセルコードを格納する変数</summary>
        private byte m_byCancel = 0;

        /// <summary>
        /// Model code from PrdAdaptor; it feeds GetDecimalPoint, ToUInt16 and IsVG_Model, so it
        /// must be set before the form is shown.
        /// </summary>
        private int m_nModel;

        /// <summary>ファンクションコードの小数点以下タイ部</summary>
        int m_nDigit;

        /// <summary>ファンクションコードの値</summary>
        double m_dValue;

        /// <summary>モータ最大周波数</summary>
        double m_dMaxFrequency;

        /// <summary>初期実行値</summary>
        int m_nInitSetVal;

        /// <summary>インバータ容量</summary>
        double m_dCapacity;

        /// <summary>
        /// Never assigned after its initializer in this class, so ComValue always passes 0 for it.
        /// </summary>
        ushort m_usNMax = 0;


        /// <summary>
        /// Dialog_BlockDiagramSetValueコンストラクタ
        /// </summary>
        /// <remarks>カスタム数値調整用UpDownコントロールを初期化する処理を行う</remarks>
        public Dialog_BlockDiagramSetValue(byte byKisyu, byte byGeneration, ushort usFormat, decimal decMinValue, decimal decMaxValue, byte byCancel)
        {
            // Runs first because every later line that touches upDown needs the control to exist.
            InitializeComponent();

            // 最小値，最大値とデータ形式
            this.m_decMinValue = decMinValue;
            this.m_decMaxValue = decMaxValue;
            this.m_usFormat = usFormat;
            this.m_byCancel = byCancel;

            m_nModel = PrdAdaptor.ConvertInverterKisyuCodeToApply(byKisyu, byGeneration);

            // Opens the control's own limits to the full decimal range, so its limits never apply;
            // the stored range is applied only by upValue, downValue and the OK check.
            upDown.Minimum = decimal.MinValue;
            upDown.Maximum = decimal.MaxValue;
        }

        /// <summary>
        /// Always passes cancel code 0, so CancelFlagType for this overload is whatever
        /// getCancelFlagType returns for 0.
        /// </summary>
        public Dialog_BlockDiagramSetValue(BlockMonitorInfo oMonitorInfo, BlockMonitorItem oMonitorItem)
            : this(oMonitorInfo.SelectedKisyu, oMonitorInfo.SelectedGeneration, oMonitorItem.Format, oMonitorItem.MinValue, oMonitorItem.MaxValue, 0)
        {
        }

        /// <summary>
        /// ファンクションコード番号の取得/設定プロパティ
        /// </summary>
        public string FuncNo
        {
            get
            {
                return label_FuncNo.Text;
            }
            set
            {
                label_FuncNo.Text = value;
            }
        }

        /// <summary>
        /// ファンクションコードの値の取得/設定プロパティ
        /// </summary>
        public double Value
        {
            get
            {
                return m_dValue;
            }
            set
            {
                m_dValue = value;
                // Also pushes the value into the control; casting a double that is NaN or beyond
                // decimal's range to decimal throws OverflowException.
                upDown.Value = (decimal)m_dValue;
            }
        }

        /// <summary>
        /// モータ最大周波数（ファンクションコード「08-01」）の取得/設定プロパティ
        /// </summary>
        public double MaxFrequency
        {
            get
            {
                return m_dMaxFrequency;
            }
            set
            {
                // Read by OnShown, each step-size calculation and ComValue, so it should be set
                // before the form is shown.
                m_dMaxFrequency = value;
            }
        }

        /// <summary>
        /// 初期起動値（監視用）の取得/設定プロパティ
        /// </summary>
        public int InitSetVal
        {
            get
            {
                return m_nInitSetVal;
            }
            set
            {
                m_nInitSetVal = value;
            }
        }

        /// <summary>
        /// インバータ容量の取得/設定プロパティ
        /// </summary>
        public double Capacity
        {
            get
            {
                return m_dCapacity;
            }
            set
            {
                m_dCapacity = value;
            }
        }

        /// <summary>
        /// 送信コード値取得プロパティ
        /// </summary>
        public ushort ComValue
        {
            // Recomputed on each read from m_dValue. Arrow steps that hit no clamp branch and a
            // Cancel close leave m_dValue unchanged, so ComValue reflects only Value, the clamp
            // branches and a successful OK.
            get { return PrdAdaptor.ToUInt16(m_nModel, m_dValue, m_usFormat, m_dMaxFrequency, m_nInitSetVal, m_dCapacity, m_byCancel, m_usNMax); }
        }

        /// <summary>
        /// 調整値の上矢印ボタンクリック時の処理を行う関数
        /// </summary>
        /// <remarks>常時動作安定度はOFFの場合の処理を行う</remarks>
        private void upValue()
        {
            // The cancel type decides what happens when a step goes past the maximum, or into the
            // gap below the minimum.
            switch (CancelFlagType)
            {
                case BlockDiagramDef.CancelFlag.Type.CancelOFF:
                    // Past the maximum, both the control and m_dValue jump to 32767. For example,
                    // with max 100, stepping up from 100 by 1 gives 101, which becomes 32767.
                    if (this.m_decMaxValue < this.upDown.ValueOfIncrement)
                    {
                        upDown.ValueOfIncrement = decimal.Parse("32767");
                        m_dValue = 32767;
                    }
                    // Landing exactly on the maximum, whether by a normal step or because the
                    // maximum is 32767, shows the text OFF in place of a number.
                    if (this.m_decMaxValue == this.upDown.ValueOfIncrement)
                    {
                        this.upDown.Text = "OFF";
                    }
                    break;
                // Zero stays allowed below the minimum. With min 5, stepping up from 0 to 1 lifts
                // the value to 5, and m_dValue is taken from getValueOfDecrement rather than from
                // the minimum directly.
                case BlockDiagramDef.CancelFlag.Type.Jump0:
                    //値が，その他（初期値以外）の機能コードへのジャンプ値より小さいときは，値を初期値にする
                    if (0 < this.upDown.ValueOfIncrement && this.upDown.ValueOfIncrement < this.m_decMinValue)
                    {
                        this.upDown.ValueOfIncrement = this.m_decMinValue;
                        m_dValue = (double)upDown.getValueOfDecrement(this.m_decMinValue);
                    }
                    break;
                case BlockDiagramDef.CancelFlag.Type.NMax:
                    if (this.m_decMaxValue < this.upDown.ValueOfIncrement)
                    {
                        upDown.ValueOfIncrement = this.m_decMaxValue;
                        m_dValue = (double)this.m_decMaxValue;
                    }
                    break;
                // Past the maximum, the control shows 999 with no decimals while m_dValue becomes
                // 32767, so the displayed number and the stored value differ.
                case BlockDiagramDef.CancelFlag.Type.CancelCom:
                    if (this.m_decMaxValue < this.upDown.ValueOfIncrement)
                    {
                        upDown.ValueOfIncrement = decimal.Parse("999");
                        upDown.DecimalPlaces = 0;
                        this.m_dValue = 32767;
                    }
                    break;
                default:
                    if (this.m_decMaxValue < this.upDown.ValueOfIncrement)
                    {
                        upDown.ValueOfIncrement = m_decMaxValue;
                        m_dValue = (double)this.m_decMaxValue;
                    }
                    break;
            }

            //最小値を下回らないように調整
            if (this.upDown.ValueOfIncrement < this.m_decMinValue)
            {
                upDown.ValueOfIncrement = m_decMinValue;
            }
        }

        /// <summary>
        /// Derived from m_byCancel on every read, so there is no cached state to keep in step.
        /// </summary>
        private BlockDiagramDef.CancelFlag.Type CancelFlagType
        {
            get
            {
                return BlockDiagramFunc.InvererFunc.getCancelFlagType(m_byCancel);
            }
        }

        /// <summary>
        /// Passed to getHaba so that the step size can depend on the model.
        /// </summary>
        private bool IsVgModel
        {
            get
            {
                return PrdAdaptor.IsVG_Model(m_nModel);
            }
        }

        /// <summary>
        /// 調整値の下矢印ボタンクリック時の処理を行う関数
        /// </summary>
        /// <remarks>
        /// 常時動作安定度,40kW以上のインバータの電流制限動作レベル2(43)の場合の処理を行う
        /// </remarks>
        private void downValue()
        {
            // Mirrors upValue for the down arrow: the case handles the lower edge, and a final
            // check caps the maximum.
            switch (CancelFlagType)
            {
                // Anything below the minimum drops to 0 rather than to the minimum, with no beep
                // and no update to m_dValue. With min 5, stepping down from 5 gives 0.
                case BlockDiagramDef.CancelFlag.Type.Jump0:
                    //値が0のとき特別にマイナスを押しても0のままにする
                    if (this.upDown.ValueOfDecrement < this.m_decMinValue)
                        upDown.ValueOfDecrement = 0;
                    break;
                // Same as the default branch: clamp to the minimum, copy it into m_dValue and beep
                // to signal the limit.
                case BlockDiagramDef.CancelFlag.Type.NMax:
                    //値が，その他（初期値以外）の機能コードへのジャンプ値より小さいときは，値を初期値にする
                    if (this.upDown.ValueOfDecrement < this.m_decMinValue)
                    {
                        this.upDown.ValueOfDecrement = this.m_decMinValue;
                        m_dValue = (double)this.upDown.ValueOfDecrement;
                        System.Media.SystemSounds.Beep.Play();
                    }
                    break;
                default:
                    //値が最小値より小さいときは，値を最小値にする
                    if (this.upDown.ValueOfDecrement < this.m_decMinValue)
                    {
                        this.upDown.ValueOfDecrement = this.m_decMinValue;
                        m_dValue = (double)this.upDown.ValueOfDecrement;
                        System.Media.SystemSounds.Beep.Play();
                    }
                    break;
            }

            //最大値を超えないように調整
            if (this.m_decMaxValue < this.upDown.ValueOfDecrement)
            {
                // Caps values above the maximum without updating m_dValue or beeping.
                upDown.ValueOfDecrement = this.m_decMaxValue;
            }
        }

        /// <summary>
        /// 画面表示後に発生するイベント
        /// </summary>
        /// <param name="e">イベントパラメータ</param>
        protected override void OnShown(EventArgs e)
        {
            // Computed here, not in the constructor, because MaxFrequency is only set through its
            // property after construction.
            m_nDigit = PrdAdaptor.GetDecimalPoint(m_nModel, m_usFormat, m_dMaxFrequency);
            upDown.DecimalPlaces = m_nDigit;

            base.OnShown(e);
        }

        /// <summary>
        /// 矢印を押して値を上下させたときのイベント
        /// </summary>
        /// <param name="sender">送信元情報</param>
        /// <param name="e">UpDownクリック時のイベントパラメータ</param>
        /// <remarks>機能コードの入力値をチェックし，値を上下させる</remarks>
        private void upDown_UpDown(object sender, VGX_LOADER.BlockDiagramSetValueUpDown.UpDownEventArgs e)
        {
            // The step size is recomputed on every click from the format, current value,
            // direction, frequency, initial value, capacity and model. getHaba may also change
            // m_nDigit through ref, which is why DecimalPlaces is applied again right after.
            upDown.Increment = (decimal)VGX_Dialog.Dialog_FuncCodeSet.getHaba(m_usFormat, Decimal.ToDouble(this.upDown.Value), e.IsUp, m_dMaxFrequency, m_nInitSetVal, m_dCapacity, ref m_nDigit, IsVgModel);
            upDown.DecimalPlaces = m_nDigit;

            // The step size is already set when upValue or downValue runs, so their range checks
            // see this click's result.
            switch (e.Direction)
            {
                case BlockDiagramSetValueUpDown.UpDownDirection.Up:
                    this.upValue();
                    break;
                case BlockDiagramSetValueUpDown.UpDownDirection.Down:
                    this.downValue();
                    break;
            }
        }

        /// <summary>
        /// OKボタンをクリックしたときのイベント
        /// </summary>
        /// <param name="sender">送信元情報</param>
        /// <param name="e">クリック時のイベントパラメータ</param>
        /// <remarks>入力値をチェックし問題なかったら戻り値はOK，それ以外はキャンセルとする</remarks>
        private void button_OK_Click(object sender, EventArgs e)
        {
            // Validates the control's text rather than its Value, so typed input and the text OFF
            // both go through the checker against the stored range.
            BlockDiagramInputChecker checker = new BlockDiagramInputChecker(this.upDown.Text, (double)this.m_decMinValue, (double)this.m_decMaxValue);

            switch (checker.Result)
            {
                case BlockDiagramInputChecker.CheckResult.NoError:
                    //エラーが見つからなかった
                    upDown.Value = (decimal)checker.Value;
                    m_dValue = (double)upDown.Value;
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                    break;
                // All three error kinds show the same warning and keep the dialog open, so the
                // user can correct the input.
                case BlockDiagramInputChecker.CheckResult.Null:
                case BlockDiagramInputChecker.CheckResult.NotNumber:
                case BlockDiagramInputChecker.CheckResult.RangeOver:
                    //値の入力に間違いがある場合
                    Common.dispWarning(VGX_LOADER.Properties.Resources.WarnMsg_OutOfRangeFuncCodeValue);
                    break;
            }
        }

        private System.ComponentModel.IContainer components;
        private BlockDiagramSetValueUpDown upDown;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.Label label_FuncNo;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer container. The controls are disposed through
            // base.Dispose, since they belong to the form's Controls collection.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_BlockDiagramSetValue));
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.label_FuncNo = new System.Windows.Forms.Label();
            this.upDown = new BlockDiagramSetValueUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.upDown)).BeginInit();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // label_FuncNo
            // 
            resources.ApplyResources(this.label_FuncNo, "label_FuncNo");
            this.label_FuncNo.Name = "label_FuncNo";
            // 
            // upDown
            // 
            resources.ApplyResources(this.upDown, "upDown");
            this.upDown.Name = "upDown";
            this.upDown.ValueOfDecrement = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.upDown.ValueOfIncrement = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upDown.UpDown += new VGX_LOADER.BlockDiagramSetValueUpDown.UpDownEventHandler(this.upDown_UpDown);
            // 
            // Dialog_BlockDiagramSetValue
            // 
            this.AcceptButton = this.button_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.label_FuncNo);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.upDown);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_BlockDiagramSetValue";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.upDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
