/*
 * Checks two channel row controls and the line dialog of the trace graph. CHSetting and
 * ChViewSetting copy each property to the label or picture box of the matching designer name.
 * Dialog_LineSet shows the line kind it was created with, and getLineData returns the colour, kind
 * and thickness that were passed in.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace VGX_LOADER.Tests
{
    public class TraceGraphTests
    {
        [Fact]
        public void ChannelRowsShowTheirValues()
        {
            using (VGX_RTM_Dialog.CHSetting row = new VGX_RTM_Dialog.CHSetting())
            {
                row.ChName = "A-Ch1";
                row.LineName = "出力周波数";
                row.ViewState = "100Hz";
                row.AnalogFilter = "あり";
                row.Trigger = "↑";
                row.InvNo = "01";
                Assert.Equal("A-Ch1", row.Controls["label_ChName"].Text);
                Assert.Equal("出力周波数", row.Controls["label_LineName"].Text);
                Assert.Equal("100Hz", row.Controls["label_ViewState"].Text);
                Assert.Equal("あり", row.Controls["label_AnalogFilter"].Text);
                Assert.Equal("↑", row.Controls["label_Trigger"].Text);
                Assert.Equal("01", row.Controls["label_InvNo"].Text);
            }
            using (ChViewSetting view = new ChViewSetting())
            {
                view.ChName = "D-Ch3";
                view.LineName = "FWD";
                view.LineColor = Color.Magenta;
                Assert.Equal("D-Ch3", view.Controls["label_ChName"].Text);
                Assert.Equal("FWD", view.Controls["label_LineName"].Text);
                // The line colour appears as the picture box's background colour.
                Assert.Equal(Color.Magenta, view.Controls["pictureBox_Line"].BackColor);
            }
        }

        [Fact]
        public void LineSetDialogListsTheKindsAndReturnsTheGivenLine()
        {
            // The constructor gets colour 0x0000FF, kind 2 and thickness 1; kind 2 shows as
            // LINEKIND.DOT in the kind list.
            using (VGX_RTM_Dialog.Dialog_LineSet dlg = new VGX_RTM_Dialog.Dialog_LineSet(0x0000FF, 2, 1))
            {
                ComboBox kinds = (ComboBox)dlg.Controls["comboBox_LineKind"];
                Assert.Equal(RealTimeTraceForm.LINEKIND.DOT, kinds.SelectedItem);
                Assert.False(dlg.Controls["comboBox_LineThickness"].Enabled);      // 実線以外は太さを選べない
                uint color;
                short kind, thickness;
                // Even with the thickness box disabled, getLineData still returns the thickness
                // given to the constructor.
                dlg.getLineData(out color, out kind, out thickness);
                Assert.Equal(0x0000FFu, color);
                Assert.Equal(2, kind);
                Assert.Equal(1, thickness);
            }
        }
    }
}
