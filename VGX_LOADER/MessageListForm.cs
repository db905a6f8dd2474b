/*
 * Shows the shared message list in a grid and keeps it readable as messages arrive. The grid is
 * bound to the default view of ShareData's message table, so rows appear whenever that table
 * grows. Each RowsAdded event refits every row's height and, while the lock menu item is checked,
 * scrolls to the newest row. The lock item's state is mirrored into the shared unlock flag, and a
 * left-button drag copies the selected cells out.
 */
using System;
using System.Windows.Forms;

namespace VGX_LOADER
{
    public partial class MessageListForm : FormSub
    {
        private DataGridView.HitTestInfo isMouseDown;

        public MessageListForm()
        {
            InitializeComponent();

            try
            {
                // The form name keys the saved window position; any failure loading it is
                // swallowed so the form still opens.
                string name = GetFormName();
                ShareData.LoadFormLocationSetting(this, name);
            }
            catch{}

            messageGridView.DataSource = ShareData.SubData.MsgList.MsgData.DefaultView;
            // The menu item starts from the inverted shared flag, then ChangeLock writes it back
            // and sets the label so both agree.
            lockToolSriptMenuItem.Checked = !ShareData.SubData.MsgList.unlock;
            ChangeLock();
            messageGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.messageGridView_MouseDown);
            messageGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.messageGridView_MouseMove);
            // 変更時に行の高さを自動調整する
            messageGridView.RowsAdded +=new DataGridViewRowsAddedEventHandler(messageGridView_RowsAdded);
        }

        public override string GetFormNameOfEnglish()
        {
            return GetFormName();
        }

        public static string GetFormName()
        {
            return "MessageListForm";
        }

        private void lockToolSriptMenuItem_Click(object sender, EventArgs e)
        {
            ChangeLock();
        }

        private void clearToolScriptMenuItem_Click(object sender, EventArgs e)
        {
            ShareData.SubData.MsgList.Clear();
        }

        private void ChangeLock()
        {
            // Checked means locked: unlock is stored as false and the ViewChanger text is shown;
            // unchecked stores true and blanks the label.
            ShareData.SubData.MsgList.unlock = !lockToolSriptMenuItem.Checked;
            if (!lockToolSriptMenuItem.Checked)
            {
                label_SwitchView.Text = "";
            }
            else
            {
                label_SwitchView.Text = VGX_LOADER.Properties.Resources.ViewChanger;
            }

        }

        private void messageGridView_MouseDown(object sender, MouseEventArgs e)
        {
            isMouseDown = messageGridView.HitTest(e.X, e.Y);
        }

        private void messageGridView_MouseMove(object sender, MouseEventArgs e)
        {
            // Any move with the left button held starts a copy drag; with no cells selected
            // GetClipboardContent returns null and no drag starts.
            if (e.Button == MouseButtons.Left)
            {
                DataGridView grid = (DataGridView)sender;
                //ドラッグするデータを取り出す
                DataObject obj =
                    grid.GetClipboardContent();
                if (obj != null)
                    //ドラッグを開始
                    grid.DoDragDrop(obj,
                        DragDropEffects.Copy);
            }
        }

        private delegate void RowsRemovedDelegate();

        private void messageGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // When rows are added from another thread, the refit and scroll are posted to the UI
            // thread with BeginInvoke instead of touching the grid directly.
            if (InvokeRequired)
            {
                try
                {
                    // Windowsのメッセージ・キューに処理を入れる。
                    BeginInvoke(new RowsRemovedDelegate(MessageGridView_AfterRowsChange));
                }
                catch (System.ComponentModel.InvalidAsynchronousStateException ex)
                {
                    Common.ErrPrint( ex );
                }
            }
            else
            {
                this.MessageGridView_AfterRowsChange();
            }
        }

        /// <summary>
        /// メッセージリストの行が変更された直後のイベントハンドラ。
        /// </summary>
        private void MessageGridView_AfterRowsChange()
        {
            // 行の高さを自動調整する
            UpdateGridHeight();
            // 一番下へスクロールする
            ScrollPos_Update();
        }

        private void UpdateGridHeight()
        {
            // 行の内容に合わせて行の高さを調整する
            foreach (DataGridViewRow wRow in messageGridView.Rows)
            {
                // Each row is fitted to its content and fixed there: MinimumHeight equal to Height
                // stops shrinking, Resizable false stops user dragging. Every row is recomputed on
                // each addition, not only the new ones.
                wRow.Resizable = DataGridViewTriState.False;
                wRow.Height = wRow.GetPreferredHeight(wRow.Index, DataGridViewAutoSizeRowMode.AllCells, true);
                wRow.MinimumHeight = wRow.Height;
            }
        }

        private void ScrollPos_Update()
        {
            if (lockToolSriptMenuItem.Checked)
            {
                // 最新位置までスクロール
                ScrollPos_Scroll();
            }
        }

        private void ScrollPos_Scroll()
        {
            // スクロールする前にインデックスが範囲内かチェックしないと
            // System.ArgumentOutOfRangeException が発生することがある
            if (0 <= messageGridView.Rows.Count - 1)
            {
                // Scrolls only when the newest row is out of view, that is, when the rows no longer
                // fit; with 40 rows and row 39 hidden, the grid jumps to show row 39.
                bool isNewestRowDisplayed = messageGridView.Rows[messageGridView.Rows.Count - 1].Displayed;
                if (!isNewestRowDisplayed)
                {
                    messageGridView.FirstDisplayedScrollingRowIndex = messageGridView.Rows.Count - 1;
                }
            }
        }
    }
}
