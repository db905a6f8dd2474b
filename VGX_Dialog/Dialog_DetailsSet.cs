/*
 * Details dialog of the function-code window: which of the grid's optional columns (6 to 17: range,
 * factory value, minimum, maximum, step, unit, change while running, read-only, data copy, cancel,
 * format, hex) are shown, whether printing uses the compact layout (PrintFlg 1) or the detailed one
 * (0), and a button that clears the codes' error marks (ClickClearErrorButton). OK shows and hides
 * the columns and keeps the choice in DataGridViewSetting (DispListFlg bit n = column 6 + n,
 * Flg_Print), which the window reads when it opens.
 */
using System;
using System.Windows.Forms;
using VGX_LOADER.FormSource.FuncCodeForm.SettingFile;

namespace VGX_Dialog
{
    /// <summary>
    /// 詳細設定ダイアログ
    /// </summary>
    public class Dialog_DetailsSet : Form
    {
        /// <summary>表示を選べる最初の列</summary>
        private const int FIRST_COLUMN = 6;
        /// <summary>表示を選べる列の数</summary>
        private const int COLUMN_COUNT = 12;

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox_Column;
        /// <summary>
        /// Box i stands for grid column FIRST_COLUMN + i, so the twelve boxes cover columns 6 to
        /// 17; InitializeComponent creates and names them.
        /// </summary>
        private CheckBox[] checkBox_Columns;
        private GroupBox groupBox_Print;
        private RadioButton radioButton_PrintDetail;
        private RadioButton radioButton_PrintSimple;
        private Button button_ClearError;
        private Button button_OK;
        private Button button_Cancel;

        /// <summary>
        /// The grid passed to the constructor, kept so that OK can show and hide its columns
        /// directly.
        /// </summary>
        private DataGridView grid;

        /// <summary>エラー解除ボタンが押された</summary>
        public event EventHandler ClickClearErrorButton;

        /// <param name="grid">機能コードの一覧</param>
        public Dialog_DetailsSet(ref DataGridView grid)
        {
            // InitializeComponent must run first, because the loop below fills check boxes that it
            // creates. The grid needs at least 18 columns, or the indexing throws.
            InitializeComponent();
            this.grid = grid;
            for (int i = 0; i < COLUMN_COUNT; i++)
            {
                DataGridViewColumn column = grid.Columns[FIRST_COLUMN + i];
                checkBox_Columns[i].Text = column.HeaderText;
                // Each box starts from the column's current visibility, so the dialog opens
                // showing what the grid shows now; PrintFlg is not set here and is left to the
                // caller.
                checkBox_Columns[i].Checked = column.Visible;
            }
        }

        /// <summary>印刷の形式 (0 詳細, 1 簡易)</summary>
        public byte PrintFlg
        {
            // The getter returns only 0 or 1, while the setter treats any nonzero value as
            // compact, e.g. setting 2 reads back as 1.
            get { return radioButton_PrintSimple.Checked ? (byte)1 : (byte)0; }
            set
            {
                radioButton_PrintSimple.Checked = (value != 0);
                radioButton_PrintDetail.Checked = (value == 0);
            }
        }

        private void button_ClearError_Click(object sender, EventArgs e)
        {
            // With no subscriber the click does nothing; in either case the dialog stays open.
            if (ClickClearErrorButton != null)
            {
                ClickClearErrorButton(this, e);
            }
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // Bit i is set when box i is checked, e.g. columns 6 and 9 ticked give bits 0 and 3,
            // so flags is 0x0009; twelve bits fit in a ushort.
            ushort flags = 0;
            for (int i = 0; i < COLUMN_COUNT; i++)
            {
                grid.Columns[FIRST_COLUMN + i].Visible = checkBox_Columns[i].Checked;
                if (checkBox_Columns[i].Checked)
                {
                    flags |= (ushort)(1 << i);
                }
            }
            DataGridViewSetting.Default.DispListFlg = flags;
            DataGridViewSetting.Default.Flg_Print = (PrintFlg != 0);
            // The settings are saved before the dialog closes, so the choice holds even if the
            // caller ignores the result.
            DataGridViewSetting.Default.Save();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each check box is named "checkBox_Column" plus its grid column number, and that name is
        /// also its resource key. Cancel only sets DialogResult, so it leaves the grid and the
        /// settings untouched.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_DetailsSet));
            this.groupBox_Column = new GroupBox();
            this.checkBox_Columns = new CheckBox[COLUMN_COUNT];
            this.groupBox_Print = new GroupBox();
            this.radioButton_PrintDetail = new RadioButton();
            this.radioButton_PrintSimple = new RadioButton();
            this.button_ClearError = new Button();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.groupBox_Column.SuspendLayout();
            this.groupBox_Print.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.groupBox_Column, "groupBox_Column");
            this.groupBox_Column.Name = "groupBox_Column";
            for (int i = 0; i < COLUMN_COUNT; i++)
            {
                this.checkBox_Columns[i] = new CheckBox();
                this.checkBox_Columns[i].Name = "checkBox_Column" + (FIRST_COLUMN + i);
                resources.ApplyResources(this.checkBox_Columns[i], this.checkBox_Columns[i].Name);
                this.groupBox_Column.Controls.Add(this.checkBox_Columns[i]);
            }
            resources.ApplyResources(this.groupBox_Print, "groupBox_Print");
            this.groupBox_Print.Name = "groupBox_Print";
            this.groupBox_Print.Controls.Add(this.radioButton_PrintDetail);
            this.groupBox_Print.Controls.Add(this.radioButton_PrintSimple);
            resources.ApplyResources(this.radioButton_PrintDetail, "radioButton_PrintDetail");
            this.radioButton_PrintDetail.Name = "radioButton_PrintDetail";
            resources.ApplyResources(this.radioButton_PrintSimple, "radioButton_PrintSimple");
            this.radioButton_PrintSimple.Name = "radioButton_PrintSimple";
            resources.ApplyResources(this.button_ClearError, "button_ClearError");
            this.button_ClearError.Name = "button_ClearError";
            this.button_ClearError.UseVisualStyleBackColor = true;
            this.button_ClearError.Click += new EventHandler(this.button_ClearError_Click);
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            this.button_Cancel.UseVisualStyleBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.groupBox_Column);
            this.Controls.Add(this.groupBox_Print);
            this.Controls.Add(this.button_ClearError);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_DetailsSet";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.groupBox_Column.ResumeLayout(false);
            this.groupBox_Print.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
