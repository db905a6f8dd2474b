/*
 * Asks how function-code data is to be had: created new, read from a file, or read from the
 * target inverter (or keypad) chosen in the list of connected devices. ButtonState holds the
 * button pressed (Dialog_FileOrTouch.BUTTON_STATUS), -1 when the dialog was closed without one.
 */
using System;
using System.Windows.Forms;

namespace VGX_Dialog
{
    /// <summary>
    /// The caller shows the dialog, then reads ButtonState and ComboBox_INV_Target_index.
    /// </summary>
    public class Dialog_FileOrAmp : Form
    {
        /// <summary>読込み先: インバータかタッチパネル (キーパッド)</summary>
        public enum AmpOrTouch
        {
            /// <summary>
            /// Amp shows the inverter wording on the label and the read button.
            /// </summary>
            Amp,
            /// <summary>
            /// Touch shows the keypad wording on the label and the read button.
            /// </summary>
            Touch,
        }

        private Label label_Target;
        private ComboBox comboBox_INV_Target;
        private Button button_Create;
        private Button button_Read;
        private Button button_Online;
        private Button button_Cancel;

        /// <summary>押されたボタン (Dialog_FileOrTouch.BUTTON_STATUS, 押されなければ -1)</summary>
        public int ButtonState = -1;

        /// <summary>選ばれた対象インバータ (接続チェックされた機器の中の位置)</summary>
        public int ComboBox_INV_Target_index
        {
            // Returns -1 if the list was empty, because SetTargetInverterList selects an entry
            // only when it has items.
            get { return comboBox_INV_Target.SelectedIndex; }
        }

        /// <summary>
        /// Every action button keeps its BUTTON_STATUS value as an int in Tag, and one handler,
        /// button_Click, reads it. Cancel has no handler, so closing with it leaves ButtonState at
        /// -1.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_FileOrAmp));
            label_Target = new Label();
            comboBox_INV_Target = new ComboBox();
            button_Create = new Button();
            button_Read = new Button();
            button_Online = new Button();
            button_Cancel = new Button();
            SuspendLayout();
            resources.ApplyResources(label_Target, "label_Target");
            label_Target.Name = "label_Target";
            comboBox_INV_Target.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(comboBox_INV_Target, "comboBox_INV_Target");
            comboBox_INV_Target.Name = "comboBox_INV_Target";
            resources.ApplyResources(button_Create, "button_Create");
            button_Create.Name = "button_Create";
            button_Create.Tag = (int)Dialog_FileOrTouch.BUTTON_STATUS.CREATE;
            button_Create.Click += new EventHandler(button_Click);
            resources.ApplyResources(button_Read, "button_Read");
            button_Read.Name = "button_Read";
            button_Read.Tag = (int)Dialog_FileOrTouch.BUTTON_STATUS.READ;
            button_Read.Click += new EventHandler(button_Click);
            resources.ApplyResources(button_Online, "button_Online");
            button_Online.Name = "button_Online";
            button_Online.Tag = (int)Dialog_FileOrTouch.BUTTON_STATUS.ONLINE;
            button_Online.Click += new EventHandler(button_Click);
            button_Cancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(button_Cancel, "button_Cancel");
            button_Cancel.Name = "button_Cancel";
            CancelButton = button_Cancel;
            resources.ApplyResources(this, "$this");
            Controls.AddRange(new Control[] { label_Target, comboBox_INV_Target, button_Create, button_Read, button_Online, button_Cancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "Dialog_FileOrAmp";
            ShowIcon = false;
            ShowInTaskbar = false;
            ResumeLayout(false);
            PerformLayout();
        }

        public Dialog_FileOrAmp(AmpOrTouch target)
        {
            InitializeComponent();
            bool isTouch = (target == AmpOrTouch.Touch);
            label_Target.Text = isTouch ? VGX_LOADER.Properties.Resources.Str_TPTargetNo : VGX_LOADER.Properties.Resources.Str_INVTargetNo;
            // The text is set after InitializeComponent, so it replaces whatever the resources
            // gave.
            button_Online.Text = isTouch ? VGX_LOADER.Properties.Resources.Str_TPReadbutton : VGX_LOADER.Properties.Resources.Str_INVReadbutton;
        }

        /// <summary>対象インバータの一覧を設定する (先頭を選ぶ)</summary>
        public void SetTargetInverterList(string[] list)
        {
            // The list is cleared first, so repeated calls replace the entries rather than append
            // to them.
            comboBox_INV_Target.Items.Clear();
            comboBox_INV_Target.Items.AddRange(list);
            if (list.Length > 0)
            {
                comboBox_INV_Target.SelectedIndex = 0;
            }
        }

        /// <summary>今の対象インバータ (一覧の位置) を選ぶ</summary>
        public void SetInvNum(int no)
        {
            // An index out of range keeps the current selection, so call this after
            // SetTargetInverterList.
            if (no >= 0 && no < comboBox_INV_Target.Items.Count)
            {
                comboBox_INV_Target.SelectedIndex = no;
            }
        }

        private void button_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal dialog, so the Tag is stored first.
            ButtonState = (int)((Button)sender).Tag;
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// タッチパネル接続時の作成・ファイル読込み・キーパッドからの読込みの選択
    /// </summary>
    public class Dialog_FileOrTouch : Dialog_FileOrAmp
    {
        /// <summary>押されたボタン</summary>
        public enum BUTTON_STATUS
        {
            /// <summary>
            /// These values are the Tags of the Create, Read and Online buttons.
            /// </summary>
            CREATE = 0,
            READ = 1,
            ONLINE = 2,
        }

        /// <summary>
        /// This subclass only fixes the target to Touch.
        /// </summary>
        public Dialog_FileOrTouch()
            : base(AmpOrTouch.Touch)
        {
        }
    }
}
