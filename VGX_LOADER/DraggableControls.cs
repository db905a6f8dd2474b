/*
 * Keeps one DraggableControl per registered control in a dictionary keyed by that control.
 * Registering a control again replaces its wrapper, and the collection overload registers each
 * direct child in turn.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace VGX_LOADER
{
    public class DraggableControls
    {
        private Dictionary<Control, DraggableControl> m_oCtrlList = new Dictionary<Control,DraggableControl>();

        public void
        Regist(Control oCtrl)
        {
            m_oCtrlList[oCtrl] = new DraggableControl(oCtrl);
        }

        public void
        Regist(Control.ControlCollection oCtrls)
        {
            foreach(Control oCtrl in oCtrls)
            {
                Regist(oCtrl);
            }
        }
    }
}
