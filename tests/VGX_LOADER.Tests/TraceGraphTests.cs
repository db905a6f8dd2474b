using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using AxGRPVGLDRLib;
using Xunit;

namespace VGX_LOADER.Tests
{
    public class TraceGraphTests
    {
        private const int Samples = 100;

        // ウィンドウの設定どおり：10ms/div、1ms サンプル（１サンプル 5px）、Ch1 は基準 200px、100/div
        private static AxGrpVGLdr NewGraph()
        {
            AxGrpVGLdr grp = new AxGrpVGLdr();
            grp.Size = new Size(655, 400);
            grp.GrpBackColor = Color.Black;
            grp.SampleTime = 1;
            grp.GridTime = 10;
            grp.AxisXOffset = 0;
            grp.AchY1Show = true;
            grp.ACh1Enable = true;
            grp.AchY1WaveType = 0;
            grp.AchY1Bias = 200;
            grp.AchY1ScaleValue = 100;
            grp.AchY1LnCl = ColorTranslator.FromWin32(0x00FF00);       // 緑 (COLORREF)
            grp.AchY1Line = 0;
            grp.AchY1LnBor = 1;
            return grp;
        }

        // トレースのビューバッファ：Ch1 は i*2（1サンプルで 1px 上がる）
        private static unsafe WrapTraceData NewData()
        {
            WrapTraceData data = new WrapTraceData();
            data.CreateChannelBuffer(Samples * sizeof(int));
            int* view = data.Ch1ViewReference;
            for (int i = 0; i < Samples; i++) view[i] = i * 2;
            data.Count = Samples;
            return data;
        }

        private static bool Near(Bitmap bmp, float x, float y, Color c)
        {
            for (int dx = -1; dx <= 1; dx++)
                for (int dy = -1; dy <= 1; dy++)
                {
                    int px = (int)Math.Round(x) + dx, py = (int)Math.Round(y) + dy;
                    if (px >= 0 && py >= 0 && px < bmp.Width && py < bmp.Height && bmp.GetPixel(px, py).ToArgb() == c.ToArgb()) return true;
                }
            return false;
        }

        [Fact]
        public void GraphDrawsTheViewBufferInTheChannelColour()
        {
            using (AxGrpVGLdr grp = NewGraph())
            {
                grp.SetTraceData(NewData(), new WrapTraceDigitalDataArea());
                grp.FuncGrpDraw(0);
                Assert.Equal(155, grp.PlotLeft);            // 9pt の軸文字：25文字＋5px
                using (Bitmap bmp = grp.RenderImage())
                {
                    foreach (int i in new[] { 5, 40, 80 })
                    {
                        Assert.True(Near(bmp, 155 + i * 5, 200 - i, Color.Lime), "sample " + i);
                        Assert.False(Near(bmp, 155 + i * 5, 200 - i + 20, Color.Lime), "off the line " + i);
                    }
                }

                // 消去後は描かない。X シフト 10 で右に 50px ずれる
                grp.AchX1Shift = 10;
                grp.FuncGrpErase(0);
                using (Bitmap bmp = grp.RenderImage())
                {
                    Assert.False(Near(bmp, 155 + 40 * 5, 160, Color.Lime));
                }
                grp.FuncGrpDraw(0);
                using (Bitmap bmp = grp.RenderImage())
                {
                    Assert.True(Near(bmp, 155 + 50 * 5, 160, Color.Lime));
                }
            }
        }

        [Fact]
        public void CursorAFollowsTheSampleIndexAndTheScroll()
        {
            using (AxGrpVGLdr grp = NewGraph())
            {
                grp.SetTraceData(NewData(), null);
                grp.CursorACl = Color.Red;
                grp.CursolEnable = true;
                grp.CursolXdat = 30;
                using (Bitmap bmp = grp.RenderImage())
                {
                    Assert.True(Near(bmp, 155 + 30 * 5, 10, Color.Red));
                }

                // 20 サンプル右へスクロール：先頭は 20ms、カーソルは 10 サンプル目の位置
                grp.FuncGrpXMove(20, 1);
                Assert.Equal(20, grp.AxisXOffset);
                Assert.Equal("20ms", grp.DispStartTime);
                Assert.Equal("120ms", grp.DispEndTime);
                using (Bitmap bmp = grp.RenderImage())
                {
                    Assert.True(Near(bmp, 155 + 10 * 5, 10, Color.Red));
                    Assert.False(Near(bmp, 155 + 30 * 5, 10, Color.Red));
                }

                // 水平カーソルの値：基準 200px から 50px 上は 1 目盛り = 100
                grp.YkCursolYDat = 150;
                Assert.Equal(100f, grp.YkY1CsYDat);
                Assert.Equal(198f, grp.Ch1DataMax);
            }
        }

        [Fact]
        public void MouseDownIsRaisedWithPixelCoordinates()
        {
            using (AxGrpVGLdr grp = NewGraph())
            {
                int x = -1, y = -1;
                grp.MouseDownEvent += (s, e) => { x = e.x; y = e.y; };
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(grp, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 321, 45, 0) });
                Assert.Equal(321, x);
                Assert.Equal(45, y);
            }
        }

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
                Assert.Equal(Color.Magenta, view.Controls["pictureBox_Line"].BackColor);
            }
        }

        [Fact]
        public void LineSetDialogListsTheKindsAndReturnsTheGivenLine()
        {
            using (VGX_RTM_Dialog.Dialog_LineSet dlg = new VGX_RTM_Dialog.Dialog_LineSet(0x0000FF, 2, 1))
            {
                ComboBox kinds = (ComboBox)dlg.Controls["comboBox_LineKind"];
                Assert.Equal(RealTimeTraceForm.LINEKIND.DOT, kinds.SelectedItem);
                Assert.False(dlg.Controls["comboBox_LineThickness"].Enabled);      // 実線以外は太さを選べない
                uint color;
                short kind, thickness;
                dlg.getLineData(out color, out kind, out thickness);
                Assert.Equal(0x0000FFu, color);
                Assert.Equal(2, kind);
                Assert.Equal(1, thickness);
            }
        }
    }
}
