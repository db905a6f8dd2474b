/*
 * The trace window's line kinds, as Dialog_LineSet lists them: the index of each kind is the value
 * stored in graphLine (nChLineKind, nGridLineKind, nCur*LineKind) and handed to the graph's *Line /
 * *Ln properties. The main part of the window (public partial class RealTimeTraceForm : Form) names the
 * base class.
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
