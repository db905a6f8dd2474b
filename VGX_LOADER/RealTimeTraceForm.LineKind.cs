/*
 * The trace window's line kinds, as Dialog_LineSet lists them: the index of each kind is the value
 * stored in graphLine (nChLineKind, nGridLineKind, nCur*LineKind) and handed to the graph's *Line /
 * *Ln properties. This part joins the window's other parts (public partial class RealTimeTraceForm :
 * Form); it names no base class so that it also stands alone until they are built.
 */
namespace VGX_LOADER
{
    public partial class RealTimeTraceForm
    {
        /// <summary>線の種類</summary>
        public enum LINEKIND
        {
            SOLID = 0,          // 実線
            DASH,               // 破線
            DOT,                // 点線
            DASHDOT,            // 一点鎖線
            DASHDOTDOT          // 二点鎖線
        }
    }
}
