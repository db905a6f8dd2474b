using System;
using System.Windows.Forms;
using BlockDiagramDef;

namespace VGX_LOADER {
    /************************************************/
    /* Group용 템플릿 값을 가지는 Tag */
    /************************************************/
    public class BlockSetMenuStripGroupTag : BlockSetMenuStripTag<BlockMonitorGroup, Object>
    {
        // Construction
        public BlockSetMenuStripGroupTag(BlockMonitorGroup oMonitorGroup) : base(oMonitorGroup, null) {}
    }
}
