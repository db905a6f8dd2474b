/*
 * Menu strip over block items that offers only digital signals. isAddItemMenu decides, for each
 * group, item and logic, whether a menu entry is added.
 */
using System.ComponentModel;
using System.Windows.Forms;
using BlockDiagramDef;

namespace VGX_LOADER {
    /***********************************************/
    /* 버튼묶음에 설정된 Item을 참조하는 Menu Strip */
    /***********************************************/
    public class BlockSetBlockMenuStrip : BlockSetMenuStrip<BlockSetBlockItem>
    {
        /********************/
        /* Construct/Destory */
        /********************/
        public BlockSetBlockMenuStrip() {}
        public BlockSetBlockMenuStrip(IContainer container) : base(container) {}
            
        /**************/
        /* Protected */
        /**************/
        // 디지털의 선택중인(혹은 Low만 선택된) 항목에 대해서만 추가 가능
        protected override bool isAddItemMenu(BlockMonitorGroup oMonitorGroup, BlockMonitorItem oMonitorItem, DigitalLogic eDigitalLogic) {
            // Each check is ANDed in, so a single false excludes the item. The selection check
            // applies only when CreateMenuSelectedItemOnly is true; otherwise every selectable
            // default digital item qualifies.
            bool bAdd = true;
            bAdd &= oMonitorGroup.GroupKind == SignalKind.Digital;
            bAdd &= !oMonitorItem.IsNotSelection;
            bAdd &= oMonitorItem.DigitalKind == DigitalKind.Default;
            bAdd &= (!CreateMenuSelectedItemOnly || m_oSetItemListRef.isItemSelected(oMonitorGroup.GroupIndex, oMonitorItem.ItemIndex, eDigitalLogic));
            return bAdd;
        }
    }
}
