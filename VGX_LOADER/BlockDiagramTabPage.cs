/*
 * Tab page event handlers: a splitter move triggers resizing through the parent form, and
 * double-clicking an analog readout starts value entry.
 */
using System;
using System.Windows.Forms;

namespace VGX_LOADER {
	public partial class BlockDiagramTabPage: BlockDiagramTabPageBase {

		private void splitContainer_SplitterMoved(object sender, SplitterEventArgs e) {
			adjustSize();
		}

		//--------------------------

		private void MonitorControl_DoubleClick(object sender, EventArgs e) {
			if(sender is BlockDiagramAnalogMonitorControl) {
				setAnalogValue(sender as BlockDiagramAnalogMonitorControl);
			}
		}

	}
}
