/*
 * One row of the detailed-settings dialog's confirmation tabs (Dialog_WaveDetailsSetting): a
 * channel's name, inverter number, signal name, display state, analog filter and trigger, each
 * shown as given in a label. Layout and texts come from CHSetting.resx.
 */
using System.Windows.Forms;

namespace VGX_RTM_Dialog
{
    /// <summary>
    /// チャンネル設定確認の１行
    /// </summary>
    public class CHSetting : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label_ChName;
        private System.Windows.Forms.Label label_InvNo;
        private System.Windows.Forms.Label label_LineName;
        private System.Windows.Forms.Label label_ViewState;
        private System.Windows.Forms.Label label_AnalogFilter;
        private System.Windows.Forms.Label label_Trigger;

        /// <summary>コンストラクタ</summary>
        public CHSetting()
        {
            // Builds the six labels and applies their positions, sizes and texts from the
            // resources. The properties below only read and set each label's Text, so callers pass
            // finished strings such as those A_WaveDetailsSetting.GetChStr and GetCHSetting
            // produce.
            InitializeComponent();
        }

        /// <summary>チャンネル名</summary>
        public string ChName
        {
            // The setter shows the string as given, without formatting or checks; the getter
            // returns whatever the label currently holds.
            get { return this.label_ChName.Text; }
            set { this.label_ChName.Text = value; }
        }

        /// <summary>信号名</summary>
        public string LineName
        {
            get { return this.label_LineName.Text; }
            set { this.label_LineName.Text = value; }
        }

        /// <summary>表示の有無（アナログはフィルタ周波数）</summary>
        public string ViewState
        {
            get { return this.label_ViewState.Text; }
            set { this.label_ViewState.Text = value; }
        }

        /// <summary>アナログフィルタ</summary>
        public string AnalogFilter
        {
            get { return this.label_AnalogFilter.Text; }
            set { this.label_AnalogFilter.Text = value; }
        }

        /// <summary>トリガ</summary>
        public string Trigger
        {
            get { return this.label_Trigger.Text; }
            set { this.label_Trigger.Text = value; }
        }

        /// <summary>インバータ番号</summary>
        public string InvNo
        {
            get { return this.label_InvNo.Text; }
            set { this.label_InvNo.Text = value; }
        }

        /// <summary>
        /// Disposes the designer container only when it exists; the base class disposes the labels
        /// as child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The second argument of each ApplyResources call is the resource key for that label's
        /// layout and text, and "$this" holds the row's own size.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CHSetting));
            this.label_ChName = new System.Windows.Forms.Label();
            this.label_InvNo = new System.Windows.Forms.Label();
            this.label_LineName = new System.Windows.Forms.Label();
            this.label_ViewState = new System.Windows.Forms.Label();
            this.label_AnalogFilter = new System.Windows.Forms.Label();
            this.label_Trigger = new System.Windows.Forms.Label();
            this.SuspendLayout();
            resources.ApplyResources(this.label_ChName, "label_ChName");
            this.label_ChName.Name = "label_ChName";
            resources.ApplyResources(this.label_InvNo, "label_InvNo");
            this.label_InvNo.Name = "label_InvNo";
            resources.ApplyResources(this.label_LineName, "label_LineName");
            this.label_LineName.Name = "label_LineName";
            resources.ApplyResources(this.label_ViewState, "label_ViewState");
            this.label_ViewState.Name = "label_ViewState";
            resources.ApplyResources(this.label_AnalogFilter, "label_AnalogFilter");
            this.label_AnalogFilter.Name = "label_AnalogFilter";
            resources.ApplyResources(this.label_Trigger, "label_Trigger");
            this.label_Trigger.Name = "label_Trigger";
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.label_Trigger);
            this.Controls.Add(this.label_AnalogFilter);
            this.Controls.Add(this.label_ViewState);
            this.Controls.Add(this.label_LineName);
            this.Controls.Add(this.label_InvNo);
            this.Controls.Add(this.label_ChName);
            this.Name = "CHSetting";
            this.ResumeLayout(false);
        }
    }
}
