/*
 * Lets the user edit a working copy of a block set tab: the constructor copies the tab, prepares
 * the layout map, builds the assign submenu and places a control for every block already laid out.
 * Opening the context menu records where it was opened and on which control. Assign places a new
 * control at that point, and Remove resets one block and disposes its control. Keys go to the
 * selected control. OK closes the dialog only when the count check passes, and the caller then
 * reads SetTab.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using BlockDiagramFunc;

namespace VGX_LOADER
{
    public partial class Dialog_BlockDiagramLayout : Form
    {
        /// <summary>
        /// Every monitor control placed by addMonitorControl is registered here.
        /// </summary>
        private DraggableControls m_oMonitorCtrls = new DraggableControls();
        /// <summary>
        /// All edits go to this tab rather than to the tab passed to the constructor.
        /// </summary>
        private BlockSetTab m_oSetTabTemp;

        private BlockLayoutBlockMap m_oBlockLayoutMap = new BlockLayoutBlockMap();
        /// <summary>
        /// Set when the menu opens on the picture background, in picture box client coordinates;
        /// Assign gives it to the new block as its location.
        /// </summary>
        private Point m_ptPopupLocation = new Point(0, 0);

        /// <summary>
        /// Set when the menu opens on a monitor control, and cleared once that control is removed.
        /// </summary>
        private BlockDiagramMonitorControl m_oDeleteTarget = null;

        /// <summary>
        /// The only control that receives key events; null when nothing is selected.
        /// </summary>
        private BlockDiagramMonitorControl m_oSelecterControl = null;

        public Dialog_BlockDiagramLayout(BlockSetTab oSetTab, bool bDirectLayout)
        {
            InitializeComponent();

            this.m_oSetTabTemp = new BlockSetTab(oSetTab.MonitorInfo);
            oSetTab.copyTo(this.m_oSetTabTemp);

            pictureBox.ImageFilePath = oSetTab.BitmapPath;

            this.m_oBlockLayoutMap.initialize(this.m_oSetTabTemp.BlockList, bDirectLayout);

            this.contextMenuStrip.CreateMenuSelectedItemOnly = !bDirectLayout;

            this.contextMenuStrip.createSetMenuItem(
                this.m_oSetTabTemp.MonitorInfo,
                this.m_oSetTabTemp.BlockList,
                this.menuItem_Assign,
                new EventHandler(this.menuItem_Assign_Click));

            // Each assign menu item is enabled only when the layout map accepts its data and
            // option.
            this.contextMenuStrip.NeedEnabledItemMenu += contextMenuStrip_NeedEnabledItemMenu;
            // A mouse-up on the bare picture passes the picture box to selectControl, which clears
            // the selection.
            this.MonitorControlParent.MouseUp += new MouseEventHandler(Control_MouseUp);

            initLayout();

            updateData();
        }

        public BlockSetTab SetTab
        {
            get { return this.m_oSetTabTemp; }
        }

        private Control MonitorControlParent
        {
            get { return this.pictureBox; }
        }

        void initLayout()
        {
            // Existing controls are cleared first, so a second call does not duplicate them.
            BlockDiagramMonitorControl.removeAll(this.MonitorControlParent);

            foreach (BlockSetBlockItem oBlockItem in this.m_oSetTabTemp.BlockList)
            {
                if (oBlockItem.IsLayouted)
                {
                    this.addMonitorControl(oBlockItem);
                }
            }
        }

        void updateData()
        {
            // Called after every assign and remove, so the label follows the working copy.
            this.label_MonitorCount.Text = this.m_oSetTabTemp.MonitorFunctionCount.ToString();
      }

        BlockDiagramMonitorControl addMonitorControl(BlockSetBlockItem oBlockItem)
        {
            // createControl may return null; then nothing is added and null is returned.
            BlockDiagramMonitorControl oMonitorControl = oBlockItem.createControl(true);

            if (oMonitorControl != null)
            {
                this.MonitorControlParent.Controls.Add(oMonitorControl);
                // Raises the newest control above those placed earlier.
                oMonitorControl.BringToFront();
                this.m_oMonitorCtrls.Regist(oMonitorControl);

                oMonitorControl.ContextMenuStrip = this.contextMenuStrip;

                oMonitorControl.MouseUp += new MouseEventHandler(Control_MouseUp);
            }

            return oMonitorControl;
        }

        private void selectControl(object sender)
        {
            if (this.m_oSelecterControl != null)
            {
                this.m_oSelecterControl.IsSelected = false;
            }

            // Any sender that is not a monitor control, including null, leaves nothing selected.
            this.m_oSelecterControl = sender as BlockDiagramMonitorControl;
        
            if (this.m_oSelecterControl != null)
            {
                this.m_oSelecterControl.IsSelected = true;
            }
        }

        private void Dialog_BlockDiagramLayout_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.m_oSelecterControl != null)
            {
                // KeyPreview is set on the form, so keys reach this handler before the focused
                // control.
                this.m_oSelecterControl.sendKeyEvent(e);
            }
        }

        private void Control_MouseUp(object sender, MouseEventArgs e)
        {
            selectControl(sender);
        }

        private void contextMenuStrip_NeedEnabledItemMenu(object sender, BlockSetMenuStrip<BlockSetBlockItem>.NeedEnabledItemMenuEventArgs e)
        {
            e.Enabled = this.m_oBlockLayoutMap.isLayoutOK(e.MenuItemTag.Data, e.MenuItemTag.Option);
        }

        private void contextMenuStrip_Opened(object sender, EventArgs e)
        {
            ContextMenuStrip oContextMenuStrip = sender as ContextMenuStrip;

            // Assign is offered only on the picture background and Remove only on a monitor
            // control; both stay off if the sender is not a ContextMenuStrip.
            this.menuItem_Assign.Enabled = (oContextMenuStrip != null
                && (oContextMenuStrip.SourceControl is PictureBox));

            this.menuItem_Remove.Enabled = (oContextMenuStrip != null
                && (oContextMenuStrip.SourceControl is BlockDiagramMonitorControl));

            if (this.menuItem_Assign.Enabled)
            {
               this.m_ptPopupLocation = this.MonitorControlParent.PointToClient(Cursor.Position);
            }

            if (this.menuItem_Remove.Enabled)
            {
                this.m_oDeleteTarget = oContextMenuStrip.SourceControl as BlockDiagramMonitorControl;
            }
        }

        private void menuItem_Assign_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem oMenuItem = sender as ToolStripMenuItem;

            if(oMenuItem != null)
            {
                BlockSetMenuStripItemTag oSetItem = oMenuItem.Tag as BlockSetMenuStripItemTag;

                if (oSetItem != null)
                {
                    // A null result means the map placed nothing, so no control is added, but the
                    // count is still refreshed below.
                    BlockSetBlockItem oBlockItem = this.m_oBlockLayoutMap.setLayoutInfo(oSetItem.Data, oSetItem.Option);

                    if(oBlockItem != null)
                    {
                        oBlockItem.Location = this.m_ptPopupLocation;
                        this.selectControl(this.addMonitorControl(oBlockItem));
                    }
                }
            }

            this.updateData();
        }

        private void menuItem_Remove_Click(object sender, EventArgs e)
        {
            if (this.m_oDeleteTarget != null)
            {
                // The layout is reset before disposal, because disposing the control also removes
                // it from the picture box.
                m_oBlockLayoutMap.resetLayout(this.m_oDeleteTarget.SetItem);

                if (this.m_oSelecterControl == this.m_oDeleteTarget)
                {
                    this.selectControl(null);
                }

                this.m_oDeleteTarget.Dispose(); // remove the control!
                this.m_oDeleteTarget = null;
            }

            this.updateData();
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // When the limit is exceeded, returning here leaves the dialog open with its result
            // unchanged.
            if (DisplayFunc.isFuncCountLimitOver(this.SetTab.MonitorInfo.SelectedIni, this.SetTab))
            {
                return;
            }

            DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }
    }
}
