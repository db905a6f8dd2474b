/*
 * Builds a tab page from its monitor and set info, and lets the user write values to the device
 * from it. updateLayout clears and rebuilds the condition grid and the readouts placed on the
 * picture box, hooking each readout's double-click. setAnalogValue then asks for a value and sends
 * it through writeFuncCode. It does this only when the owning form is monitoring this page and the
 * item is editable.
 */
using System;
using System.Windows.Forms;

namespace VGX_LOADER {
	public partial class BlockDiagramTabPage: BlockDiagramTabPageBase {
		public BlockDiagramTabPage(int nTab, BlockMonitorInfo oMonitorInfo, BlockSetInfo oSetInfo)
			: base(nTab, oMonitorInfo, oSetInfo) {
			InitializeComponent();

			updateLayout();
		}

		public int MonitorFunctionCount{ get{ return SetTab.MonitorFunctionCount; }}

		//-------------------------

		private Control MonitorControlParent {
			get {
				return pictureBox;
			}
		}

		//-------------------------

		private BlockDiagramForm BlockDiagramForm {
			get {
				return BlockDiagramFunc.OtherFunc.findParentControl<BlockDiagramForm>(this);
			}
		}
		/// <summary>
		/// True only when an enclosing BlockDiagramForm exists and its monitoring page is this one;
		/// otherwise value edits are refused.
		/// </summary>
		private bool IsMonitoring {
			get {
				return BlockDiagramForm != null
					&& BlockDiagramForm.MonitoringPage == this;
			}
		}

		public void updateLayout() {
			TabName = DisplayTabName;

			dataGridView_Condition.initialize();

			// Runs before the parts are placed, so each call rebuilds the readouts from
			// SetTab.BlockList.
			BlockDiagramMonitorControl.removeAll(MonitorControlParent);

			pictureBox.ImageFilePath = SetTab.BitmapPath;
			// パーツを配置
			foreach(BlockSetBlockItem blockItem in SetTab.BlockList) {
				if(blockItem.IsLayouted) {
					createMonitorControl(blockItem);
				}
			}
			dataGridView_Condition.setMonitorItems(SetTab.ConditionList);
		}

		public void adjustSize(BlockDiagramTabPage oBasePage) {
			// Skips the page that started the resize; other pages copy its collapsed state of the
			// condition panel.
			if(this == oBasePage){
				return;
			}
			splitContainer.Panel2Collapsed = oBasePage.splitContainer.Panel2Collapsed;
		}
		public void adjustSize() {
			if(BlockDiagramForm != null){
				BlockDiagramForm.adjustSize(this);
			}
		}
		private BlockDiagramMonitorControl createMonitorControl(BlockSetBlockItem oBlockItem) {
			BlockDiagramMonitorControl oBlock = oBlockItem.createControl(false);
			if(oBlock != null) {
				oBlock.DoubleClick += new EventHandler(MonitorControl_DoubleClick);
				MonitorControlParent.Controls.Add(oBlock);
				oBlock.BringToFront();
			}
			return oBlock;
		}

		private void setAnalogValue(BlockDiagramAnalogMonitorControl oAnalogMonitorControl) {
			if(!IsMonitoring || !oAnalogMonitorControl.SetItem.IsValueEditable) {
				return;
			}
			using(Dialog_BlockDiagramSetValue dlg = new Dialog_BlockDiagramSetValue(MonitorInfo, oAnalogMonitorControl.MonitorItem)) {
				dlg.FuncNo = oAnalogMonitorControl.FuncNo;
				dlg.Value = oAnalogMonitorControl.SetValue;
				if(DialogResult.OK == dlg.ShowDialog(oAnalogMonitorControl)) {
					// Writes the dialog's ComValue, not Value, under the readout's
					// MonitorItem.FuncNo.
					if(!writeFuncCode(oAnalogMonitorControl.MonitorItem.FuncNo, dlg.ComValue)) {
						Common.dispError(Properties.Resources.WarnMsg_WriteInverter);
					}
				}
			}
		}
		private bool writeFuncCode(string strFuncNo, UInt16 usValue) {
			bool bResult = false;
			// Any exception, including a missing parent form, is swallowed and reported only as
			// false.
			try {
				PrdAdaptor.WriteFuncCode(BlockDiagramForm.SelectedKyoku, strFuncNo, usValue);
				bResult = true;
			}
			catch {
			}
			return bResult;
		}
	}
}
