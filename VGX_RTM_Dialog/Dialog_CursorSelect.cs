/*
 * Asks which line of the trace graph to restyle (RealTimeTraceForm.button_CurLineSet_Click): a
 * channel line, the grid, a cursor line (cursor A, cursor B or the trigger marker) or the graph's
 * background colour. The window then opens the matching line or colour dialog.
 */
using System;
using System.Windows.Forms;
using VGX_LOADER;

namespace VGX_RTM_Dialog
{
    /// <summary>線の設定対象の選択</summary>
    public class Dialog_CursorSelect : Form
    {
        /// <summary>設定の対象</summary>
        public enum SETTING_TYPE
        {
            /// <summary>
            /// Values run from 0 to 3 in declaration order.
            /// </summary>
            CH_LINE = 0,        // チャンネルの線
            GRID_LINE,          // グリッド
            CURSOR_LINE,        // カーソル
            GRAPH_BACK_COLOR    // 背景色
        }

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox_Type;
        private RadioButton radioButton_ChLine;
        private RadioButton radioButton_GridLine;
        private RadioButton radioButton_BackColor;
        private RadioButton radioButton_CurLine;
        private Panel panel_Cursor;
        private RadioButton radioButton_CurA;
        private RadioButton radioButton_CurB;
        private RadioButton radioButton_Trigger;
        private Button button_OK;
        private Button button_Cancel;

        public Dialog_CursorSelect()
        {
            InitializeComponent();
            // The cursor choices start disabled because the cursor-line option is not checked at
            // start; the handler below turns them on and off with that option.
            this.panel_Cursor.Enabled = false;
        }

        /// <summary>選ばれた設定の対象</summary>
        public SETTING_TYPE GetSettingType()
        {
            // The checks run in this order. When none of these three is checked, the answer is
            // channel line, which is also the designer's default choice.
            if (this.radioButton_GridLine.Checked) return SETTING_TYPE.GRID_LINE;
            if (this.radioButton_CurLine.Checked) return SETTING_TYPE.CURSOR_LINE;
            if (this.radioButton_BackColor.Checked) return SETTING_TYPE.GRAPH_BACK_COLOR;
            return SETTING_TYPE.CH_LINE;
        }

        /// <summary>選ばれたカーソル（A、B またはトリガ）</summary>
        internal RealTimeTraceForm.GRP_CURSOR GetSelectedCurType()
        {
            // Returns a cursor even when another target was chosen, because the panel keeps its
            // last pick. A is both the designer default and the fallback.
            if (this.radioButton_CurB.Checked) return RealTimeTraceForm.GRP_CURSOR.B;
            if (this.radioButton_Trigger.Checked) return RealTimeTraceForm.GRP_CURSOR.Trigger;
            return RealTimeTraceForm.GRP_CURSOR.A;
        }

        private void radioButton_CurLine_CheckedChanged(object sender, EventArgs e)
        {
            this.panel_Cursor.Enabled = this.radioButton_CurLine.Checked;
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
        /// OK and Cancel carry DialogResult values, so ShowDialog closes with those results, and
        /// Enter and Esc press them through AcceptButton and CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_CursorSelect));
            this.groupBox_Type = new GroupBox();
            this.radioButton_ChLine = new RadioButton();
            this.radioButton_GridLine = new RadioButton();
            this.radioButton_BackColor = new RadioButton();
            this.radioButton_CurLine = new RadioButton();
            this.panel_Cursor = new Panel();
            this.radioButton_CurA = new RadioButton();
            this.radioButton_CurB = new RadioButton();
            this.radioButton_Trigger = new RadioButton();
            this.button_OK = new Button();
            this.button_Cancel = new Button();
            this.groupBox_Type.SuspendLayout();
            this.panel_Cursor.SuspendLayout();
            this.SuspendLayout();
            this.groupBox_Type.Controls.Add(this.radioButton_ChLine);
            this.groupBox_Type.Controls.Add(this.radioButton_GridLine);
            this.groupBox_Type.Controls.Add(this.radioButton_BackColor);
            this.groupBox_Type.Controls.Add(this.radioButton_CurLine);
            this.groupBox_Type.Controls.Add(this.panel_Cursor);
            resources.ApplyResources(this.groupBox_Type, "groupBox_Type");
            this.groupBox_Type.Name = "groupBox_Type";
            this.groupBox_Type.TabStop = false;
            resources.ApplyResources(this.radioButton_ChLine, "radioButton_ChLine");
            this.radioButton_ChLine.Checked = true;
            this.radioButton_ChLine.Name = "radioButton_ChLine";
            this.radioButton_ChLine.TabStop = true;
            resources.ApplyResources(this.radioButton_GridLine, "radioButton_GridLine");
            this.radioButton_GridLine.Name = "radioButton_GridLine";
            resources.ApplyResources(this.radioButton_BackColor, "radioButton_BackColor");
            this.radioButton_BackColor.Name = "radioButton_BackColor";
            resources.ApplyResources(this.radioButton_CurLine, "radioButton_CurLine");
            this.radioButton_CurLine.Name = "radioButton_CurLine";
            this.radioButton_CurLine.CheckedChanged += new EventHandler(this.radioButton_CurLine_CheckedChanged);
            this.panel_Cursor.Controls.Add(this.radioButton_CurA);
            this.panel_Cursor.Controls.Add(this.radioButton_CurB);
            this.panel_Cursor.Controls.Add(this.radioButton_Trigger);
            resources.ApplyResources(this.panel_Cursor, "panel_Cursor");
            this.panel_Cursor.Name = "panel_Cursor";
            resources.ApplyResources(this.radioButton_CurA, "radioButton_CurA");
            this.radioButton_CurA.Checked = true;
            this.radioButton_CurA.Name = "radioButton_CurA";
            this.radioButton_CurA.TabStop = true;
            resources.ApplyResources(this.radioButton_CurB, "radioButton_CurB");
            this.radioButton_CurB.Name = "radioButton_CurB";
            resources.ApplyResources(this.radioButton_Trigger, "radioButton_Trigger");
            this.radioButton_Trigger.Name = "radioButton_Trigger";
            this.button_OK.DialogResult = DialogResult.OK;
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_Cancel.DialogResult = DialogResult.Cancel;
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_Cancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox_Type);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_CursorSelect";
            this.StartPosition = FormStartPosition.CenterParent;
            this.groupBox_Type.ResumeLayout(false);
            this.panel_Cursor.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
