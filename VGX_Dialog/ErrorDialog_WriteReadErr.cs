/*
 * Lists the function codes that failed in a read, a write, a parameter file or the definition file:
 * code, name and the reason. The function-code window fills it and shows it only when it holds a row.
 */
using System;
using System.Windows.Forms;
using VGX_LOADER.Properties;

namespace VGX_Dialog
{
    /// <summary>
    /// 読み書きエラー一覧ダイアログ
    /// </summary>
    public class ErrorDialog_WriteReadErr : Form
    {
        // ファイル読込のエラーコード (WrapFuncCodeCollection.readFromFile)
        private const int ERROR_FUNCTION_ADDRESS = 29;
        private const int ERROR_DATA_RANGE_OVER = 31;

        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridView_Err;
        private DataGridViewTextBoxColumn Column_Code;
        private DataGridViewTextBoxColumn Column_Name;
        private DataGridViewTextBoxColumn Column_Message;
        private Button button_OK;

        /// <param name="title">ダイアログの名前</param>
        public ErrorDialog_WriteReadErr(string title)
        {
            InitializeComponent();
            this.Text = title;
        }

        /// <summary>通信エラーの行を加える</summary>
        public void WriteReadErr_setgrid(string code, string name, string message)
        {
            // The arguments fill the Code, Name and Message columns in that order, matching the
            // column order set in InitializeComponent.
            dataGridView_Err.Rows.Add(code, name, message);
        }

        /// <summary>エラーの行数</summary>
        public int WriteReadErr_count()
        {
            // AllowUserToAddRows is false, so the grid has no blank new-row and the count equals
            // the rows added. An empty dialog returns 0.
            return dataGridView_Err.Rows.Count;
        }

        /// <summary>ファイル読込エラーの行を加える (エラーコードから理由を求める)</summary>
        public void setFileReadErr(string code, string name, int errorCode)
        {
            string message;
            switch (errorCode)
            {
                case ERROR_FUNCTION_ADDRESS:
                    message = Resources.WarnMsg_DifferenceFuncAddress;
                    break;
                case ERROR_DATA_RANGE_OVER:
                    message = Resources.WarnMsg_RangeOver;
                    break;
                default:
                    // Any other code is shown as its number, so errorCode 7 gives the text "7",
                    // while 31 gives the range-over warning.
                    message = errorCode.ToString();
                    break;
            }
            dataGridView_Err.Rows.Add(code, name, message);
        }

        /// <summary>定義ファイルのエラーの行を加える</summary>
        public void PushReadDefineFileError(string code, string name, string message)
        {
            // This adds the same kind of row as WriteReadErr_setgrid.
            dataGridView_Err.Rows.Add(code, name, message);
        }

        /// <summary>エラーの行があるか</summary>
        public bool IsErrorExist()
        {
            return dataGridView_Err.Rows.Count != 0;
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
        /// BeginInit and EndInit bracket the grid setup so that the columns and resources are
        /// applied together. OK is both the AcceptButton and the CancelButton, so Enter, Escape and
        /// the button all close with DialogResult.OK. ReadOnly and the disabled add and delete keep
        /// the rows exactly as the code added them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ErrorDialog_WriteReadErr));
            this.dataGridView_Err = new DataGridView();
            this.Column_Code = new DataGridViewTextBoxColumn();
            this.Column_Name = new DataGridViewTextBoxColumn();
            this.Column_Message = new DataGridViewTextBoxColumn();
            this.button_OK = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Err)).BeginInit();
            this.SuspendLayout();
            this.dataGridView_Err.AllowUserToAddRows = false;
            this.dataGridView_Err.AllowUserToDeleteRows = false;
            this.dataGridView_Err.ReadOnly = true;
            this.dataGridView_Err.RowHeadersVisible = false;
            this.dataGridView_Err.Columns.AddRange(new DataGridViewColumn[] { this.Column_Code, this.Column_Name, this.Column_Message });
            resources.ApplyResources(this.dataGridView_Err, "dataGridView_Err");
            this.dataGridView_Err.Name = "dataGridView_Err";
            resources.ApplyResources(this.Column_Code, "Column_Code");
            this.Column_Code.Name = "Column_Code";
            resources.ApplyResources(this.Column_Name, "Column_Name");
            this.Column_Name.Name = "Column_Name";
            resources.ApplyResources(this.Column_Message, "Column_Message");
            this.Column_Message.Name = "Column_Message";
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.DialogResult = DialogResult.OK;
            this.button_OK.UseVisualStyleBackColor = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AcceptButton = this.button_OK;
            this.CancelButton = this.button_OK;
            this.Controls.Add(this.dataGridView_Err);
            this.Controls.Add(this.button_OK);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ErrorDialog_WriteReadErr";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Err)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
