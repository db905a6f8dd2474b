/*
 * Lets the user drag a control with the mouse. The constructor subscribes to the control's
 * MouseDown, MouseMove and MouseUp events. MouseDown records where the pointer grabbed the control
 * and starts the drag, MouseMove shifts the control by how far the pointer has moved from that
 * grab point, and MouseUp ends the drag. The handlers are never unsubscribed, so dragging stays
 * active for as long as the control exists.
 */
using System.Windows.Forms;
using System.Drawing;

namespace VGX_LOADER
{
    /// <summary>
    /// コントロールをドラッグして移動できるようにするクラス
    /// </summary>
    public class DraggableControl
    {
        #region フィールド

        private Control m_oCtrl;

        private bool m_bDragging;

        private Point m_ptStartPos = Point.Empty;
        #endregion

        #region コンストラクタ

        public DraggableControl(Control oCtrl)
        {
            this.m_oCtrl = oCtrl;
            this.m_oCtrl.MouseDown += Control_MouseDown;
            this.m_oCtrl.MouseMove += Control_MouseMove;
            this.m_oCtrl.MouseUp += Control_MouseUp;
        }
        #endregion

        #region メソッド

        void Control_MouseDown(object sender, MouseEventArgs e)
        {
            // e.X and e.Y are relative to the control, so this is the grab point inside the
            // control.
            this.m_ptStartPos.X = e.X;
            this.m_ptStartPos.Y = e.Y;

            this.m_bDragging = true;
        }

        void Control_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.m_bDragging == false) return;

            // The control moves together with the pointer, which keeps the grab point fixed. For
            // example, grabbing at (10,5) and moving the pointer to (14,5) adds 4 to Left, after
            // which the pointer is back at (10,5) relative to the control.
            this.m_oCtrl.Left += (e.X - this.m_ptStartPos.X);
            this.m_oCtrl.Top  += (e.Y - this.m_ptStartPos.Y);
        }

        void Control_MouseUp(object sender, MouseEventArgs e)
        {
            this.m_bDragging = false;
        }
        #endregion
    }
}
