/*
 * Stand-in for the maker's ActiveX graph control AxGRPVGLDRLib.AxGrpVGLdr (the trace window's
 * waveform graph), which can't be had and is not rebuilt. A plain UserControl with the members the
 * trace window calls: it keeps every property the window sets, draws the visible part of each shown
 * channel's view buffer as a line in its colour, width and dash style, the grid, the A/B cursors and
 * the trigger marker, raises the mouse events with pixel coordinates, accepts the designer's
 * OcxState and renders to an image for save and copy.
 *
 * Geometry (what the window assumes): the plot starts at x = 25 characters + 5 px of the axis font
 * (XYTxtFont, XYTxtFontSize in 1/10 pt), one division is 50 px on both axes, GridTime ms per
 * division, SampleTime ms per sample, AxisXOffset is the time of the left edge (samples x
 * SampleTime). Y is a virtual 1800 px area scrolled by ScrollY: a channel's zero line lies at its
 * Bias, an analog value v at Bias - v * 50 / ScaleValue; a digital bit is drawn half a division
 * (times Amplitude) high. The horizontal cursors' YkCursolYDat are virtual y (px + ScrollY).
 * The horizontal grid lines divide the plot's height into SubXAxisPartValue (4 or 5) parts.
 * The data comes in through SetTraceData (the view buffers of the trace library's buffers).
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace AxGRPVGLDRLib
{
    /// <summary>マウスイベントの引数（ピクセル座標）</summary>
    public class _DGrpVGLdrEvents_MouseDownEvent
    {
        public int x;
        public int y;
        public _DGrpVGLdrEvents_MouseDownEvent(int x, int y) { this.x = x; this.y = y; }
    }

    public class _DGrpVGLdrEvents_MouseUpEvent
    {
        public int x;
        public int y;
        public _DGrpVGLdrEvents_MouseUpEvent(int x, int y) { this.x = x; this.y = y; }
    }

    public class _DGrpVGLdrEvents_MouseMoveEvent
    {
        public int x;
        public int y;
        public _DGrpVGLdrEvents_MouseMoveEvent(int x, int y) { this.x = x; this.y = y; }
    }

    public delegate void _DGrpVGLdrEvents_MouseDownEventHandler(object sender, _DGrpVGLdrEvents_MouseDownEvent e);
    public delegate void _DGrpVGLdrEvents_MouseUpEventHandler(object sender, _DGrpVGLdrEvents_MouseUpEvent e);
    public delegate void _DGrpVGLdrEvents_MouseMoveEventHandler(object sender, _DGrpVGLdrEvents_MouseMoveEvent e);

    /// <summary>トレース波形グラフ</summary>
    public partial class AxGrpVGLdr : UserControl, ISupportInitialize
    {
        private const int GRID = 50;            // １目盛りのピクセル数
        private const int ANALOG = 8;
        private const int LINES = 24;           // アナログ８＋デジタル１６

        /// <summary>１チャンネル分の表示設定</summary>
        private sealed class Line
        {
            public int Bias, Shift, WaveType, Kind, Width = 1;
            public float Amplitude = 1, Scale = 1000;
            public bool Show, Enable;
            public string UnitText = "", LnName = "", WaveName = "";
            public Color Color;
        }

        // チャンネルの既定の線の色（アナログ１～８、デジタル１～１６）
        private static readonly Color[] palette = { Color.Yellow, Color.Cyan, Color.Magenta, Color.Lime, Color.Orange, Color.DeepSkyBlue, Color.HotPink, Color.White };

        private readonly Line[] line = new Line[LINES];
        private WrapTraceData analogData;
        private WrapTraceDigitalDataArea digitalData;
        private double left;                    // 表示先頭のサンプル位置
        private bool erased;
        private static int drawPtrSeed;

        public AxGrpVGLdr()
        {
            for (int i = 0; i < LINES; i++)
            {
                line[i] = new Line();
                line[i].Bias = DefaultBias(i);
                line[i].Color = palette[i % palette.Length];
            }
            SubDrawPtr = ++drawPtrSeed;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        #region 設計時の状態

        /// <summary>
        /// The designer's state is only stored here and changes nothing drawn, whereas a wrapper
        /// generated on AxHost hands OcxState to the ActiveX control, which restores its saved
        /// settings from it.
        /// </summary>
        public AxHost.State OcxState { get; set; }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        #endregion

        #region イベント

        public event _DGrpVGLdrEvents_MouseDownEventHandler MouseDownEvent;
        public event _DGrpVGLdrEvents_MouseUpEventHandler MouseUpEvent;
        public event _DGrpVGLdrEvents_MouseMoveEventHandler MouseMoveEvent;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (MouseDownEvent != null) MouseDownEvent(this, new _DGrpVGLdrEvents_MouseDownEvent(e.X, e.Y));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (MouseUpEvent != null) MouseUpEvent(this, new _DGrpVGLdrEvents_MouseUpEvent(e.X, e.Y));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (MouseMoveEvent != null) MouseMoveEvent(this, new _DGrpVGLdrEvents_MouseMoveEvent(e.X, e.Y));
        }

        #endregion

        #region 軸・カーソル・トリガ・書式

        public float SampleTime { get; set; } = 1;
        public int GridTime { get; set; } = 100;
        public int ScreenTime { get; set; }
        public int ScrollY { get; set; }
        public int SubXAxisPartValue { get; set; } = 4;

        public int AxisXOffset
        {
            get { return (int)(left * SampleTime); }
            set { left = SampleTime > 0 ? value / SampleTime : 0; }
        }

        public string DispStartTime { get { return FormatTime(left * SampleTime); } }
        public string DispEndTime { get { return FormatTime(left * SampleTime + VisibleDivisions * GridTime); } }

        public bool CursolEnable { get; set; }
        public bool CursolEnableB { get; set; }
        public int CursolXdat { get; set; }
        public int CursolXdatB { get; set; }
        public bool YkCursolEnable { get; set; }
        public bool YkCursolEnableB { get; set; }
        public float YkCursolYDat { get; set; }
        public float YkCursolYDatB { get; set; }
        public bool CursolAFollowingGraph { get; set; }

        public bool TrgPointMove { get; set; }
        public bool WaveMixture { get; set; }
        public int TrgPntX { get; set; } = -1;

        public bool MainShow { get; set; }
        public int Haba { get; set; }
        public int Takasa { get; set; }
        public string XYTxtFont { get; set; } = "ＭＳ Ｐゴシック";
        public int XYTxtFontSize { get; set; } = 90;
        public int SubDrawPtr { get; set; }

        public Color GrpBackColor { get; set; } = Color.Black;
        public Color SubXAxisCl { get; set; } = Color.Gray;
        public int SubXAxisBo { get; set; } = 1;
        public int SubXAxisLn { get; set; } = 2;
        public Color CursorACl { get; set; } = Color.Red;
        public int CursorABo { get; set; } = 1;
        public int CursorALn { get; set; }
        public Color CursorBCl { get; set; } = Color.Blue;
        public int CursorBBo { get; set; } = 1;
        public int CursorBLn { get; set; }
        public Color TriggerCl { get; set; } = Color.Yellow;
        public int TriggerBo { get; set; } = 1;
        public int TriggerLn { get; set; }

        #endregion

        #region データ

        /// <summary>表示するビューバッファ（アナログ Ch1～8 と件数、デジタル Ch1～16）を渡す</summary>
        public void SetTraceData(WrapTraceData data, WrapTraceDigitalDataArea digital)
        {
            analogData = data;
            digitalData = digital;
            Invalidate();
        }

        private int Count
        {
            get { return analogData == null ? 0 : (int)analogData.Count; }
        }

        private bool HasData(int c)
        {
            return c < ANALOG ? analogData != null : digitalData != null;
        }

        private int Value(int c, int i)
        {
            switch (c)
            {
                case 0: return analogData.get_Ch1ViewData(i);
                case 1: return analogData.get_Ch2ViewData(i);
                case 2: return analogData.get_Ch3ViewData(i);
                case 3: return analogData.get_Ch4ViewData(i);
                case 4: return analogData.get_Ch5ViewData(i);
                case 5: return analogData.get_Ch6ViewData(i);
                case 6: return analogData.get_Ch7ViewData(i);
                case 7: return analogData.get_Ch8ViewData(i);
                case 8: return digitalData.get_Ch1ViewBitData(i);
                case 9: return digitalData.get_Ch2ViewBitData(i);
                case 10: return digitalData.get_Ch3ViewBitData(i);
                case 11: return digitalData.get_Ch4ViewBitData(i);
                case 12: return digitalData.get_Ch5ViewBitData(i);
                case 13: return digitalData.get_Ch6ViewBitData(i);
                case 14: return digitalData.get_Ch7ViewBitData(i);
                case 15: return digitalData.get_Ch8ViewBitData(i);
                case 16: return digitalData.get_Ch9ViewBitData(i);
                case 17: return digitalData.get_Ch10ViewBitData(i);
                case 18: return digitalData.get_Ch11ViewBitData(i);
                case 19: return digitalData.get_Ch12ViewBitData(i);
                case 20: return digitalData.get_Ch13ViewBitData(i);
                case 21: return digitalData.get_Ch14ViewBitData(i);
                case 22: return digitalData.get_Ch15ViewBitData(i);
                default: return digitalData.get_Ch16ViewBitData(i);
            }
        }

        #endregion

        #region 操作

        /// <summary>描画する（消去状態を解く）</summary>
        public void FuncGrpDraw(short mode)
        {
            erased = false;
            Invalidate();
        }

        /// <summary>波形を消す（次の FuncGrpDraw まで）</summary>
        public void FuncGrpErase(short mode)
        {
            erased = true;
            Invalidate();
        }

        /// <summary>トレース中の更新：カーソルＡ追従時は最新サンプルを表示する</summary>
        public void FuncGrpRealRflash()
        {
            if (CursolAFollowingGraph)
            {
                CursolXdat = Math.Max(Count - 1, 0);
                if (CursolXdat >= left + VisibleSamples) left = Math.Max(Count - VisibleSamples, 0);
            }
            Invalidate();
        }

        /// <summary>表示位置の移動（0:先頭へ、1:delta サンプル移動、2:末尾へ）</summary>
        public void FuncGrpXMove(int delta, short mode)
        {
            if (mode == 0) left = 0;
            else if (mode == 2) left = Count - VisibleSamples;
            else left += delta;
            left = Math.Max(Math.Min(left, Count - VisibleSamples), 0);
            if (CursolAFollowingGraph) CursolXdat = Math.Max(Count - 1, 0);
            Invalidate();
        }

        private List<int> Shown()
        {
            List<int> shown = new List<int>();
            for (int c = 0; c < LINES; c++)
            {
                if (line[c].Enable && line[c].Show) shown.Add(c);
            }
            return shown;
        }

        /// <summary>
        /// 表示中のチャンネルを描画域の高さに等間隔に並べ、倍率を等倍に戻す。各チャンネルの帯に
        /// データが収まる１目盛りあたりの値は AxisY#PScale / AxisY#NScale で読める
        /// </summary>
        public void FuncGrpYGraphAdjust()
        {
            List<int> shown = Shown();
            for (int k = 0; k < shown.Count; k++)
            {
                line[shown[k]].Bias = ScrollY + PlotBottom * (2 * k + 1) / (2 * shown.Count);
                line[shown[k]].Amplitude = 1;
            }
            Invalidate();
        }

        /// <summary>チャンネル（1～24）の位置・ずらし・倍率を初期値に戻す</summary>
        public void FuncGrpGraphIchiReset(int ch)
        {
            if (ch < 1 || ch > LINES) return;
            line[ch - 1].Bias = DefaultBias(ch - 1);
            line[ch - 1].Shift = 0;
            line[ch - 1].Amplitude = 1;
            Invalidate();
        }

        private static int DefaultBias(int c)
        {
            return (c + 1) * GRID;
        }

        #endregion

        #region 座標

        private string fontKey;
        private int textHeight = 12, textWidth = 6;

        /// <summary>軸文字の高さと幅（ウィンドウと同じく LOGFONT の 1/10）</summary>
        private void MeasureText()
        {
            string key = XYTxtFont + "/" + XYTxtFontSize;
            if (key == fontKey) return;
            fontKey = key;
            VGX_LOADER.RealTimeTraceForm.LOGFONT lf = new VGX_LOADER.RealTimeTraceForm.LOGFONT();
            using (Font font = new Font(XYTxtFont, Math.Max(XYTxtFontSize, 1)))
            {
                font.ToLogFont(lf);
            }
            textHeight = Math.Abs(lf.lfHeight / 10);
            textWidth = lf.lfWidth / 10 != 0 ? lf.lfWidth / 10 : (textHeight != 0 ? textHeight / 2 : 6);
        }

        /// <summary>描画域の左端（25文字＋5ピクセル）</summary>
        public int PlotLeft
        {
            get { MeasureText(); return textWidth * 25 + 5; }
        }

        /// <summary>描画域の下端（X軸の文字１行分を除く）</summary>
        private int PlotBottom
        {
            get { MeasureText(); return Height - textHeight; }
        }

        private float VisibleDivisions
        {
            get { return (Width - PlotLeft) / (float)GRID; }
        }

        private double VisibleSamples
        {
            get { return SampleTime > 0 ? VisibleDivisions * GridTime / SampleTime : 0; }
        }

        /// <summary>サンプル位置のＸピクセル</summary>
        public float SampleX(double index)
        {
            return PlotLeft + (float)((index - left) * SampleTime / (GridTime != 0 ? GridTime : 1) * GRID);
        }

        private float Scale(int c)
        {
            return line[c].Scale != 0 && !float.IsInfinity(line[c].Scale) && !float.IsNaN(line[c].Scale) ? line[c].Scale : 1;
        }

        /// <summary>値のＹピクセル（画面座標）</summary>
        public float ValueY(int c, double v)
        {
            Line l = line[c];
            double h = l.WaveType == 1 ? v * GRID / 2 * l.Amplitude : v * GRID / Scale(c);
            return (float)(l.Bias - ScrollY - h);
        }

        private float CursorValue(int c, float virtualY)
        {
            return (line[c].Bias - virtualY) * Scale(c) / GRID;
        }

        /// <summary>データの最大（最小）値が FuncGrpYGraphAdjust で並べた帯の上端（下端）に届く１目盛りあたりの値</summary>
        private float AxisValue(int c, bool max)
        {
            float half = PlotBottom / (2f * Math.Max(Shown().Count, 1));
            return half > 0 ? DataLimit(c, max) * GRID / half : 0;
        }

        private float DataLimit(int c, bool max)
        {
            if (!HasData(c) || Count == 0) return 0;
            int r = Value(c, 0);
            for (int i = 1; i < Count; i++)
            {
                int v = Value(c, i);
                if (max ? v > r : v < r) r = v;
            }
            return r;
        }

        private static string FormatTime(double ms)
        {
            if (ms < 1000) return ms.ToString("0.###", CultureInfo.InvariantCulture) + "ms";
            if (ms < 60000) return (ms / 1000).ToString("0.###", CultureInfo.InvariantCulture) + "s";
            return (ms / 60000).ToString("0.###", CultureInfo.InvariantCulture) + "min";
        }

        #endregion

        #region 描画

        protected override void OnPaint(PaintEventArgs e)
        {
            Render(e.Graphics);
        }

        /// <summary>グラフを画像にする（保存・コピー用）</summary>
        public Bitmap RenderImage()
        {
            Bitmap bmp = new Bitmap(Math.Max(Width, 1), Math.Max(Height, 1));
            using (Graphics g = Graphics.FromImage(bmp))
            {
                Render(g);
            }
            return bmp;
        }

        private static Pen MakePen(Color color, int width, int kind)
        {
            Pen pen = new Pen(color, Math.Max(width, 1));
            switch (kind)
            {
                case 1: pen.DashStyle = DashStyle.Dash; break;
                case 2: pen.DashStyle = DashStyle.Dot; break;
                case 3: pen.DashStyle = DashStyle.DashDot; break;
                case 4: pen.DashStyle = DashStyle.DashDotDot; break;
                default: pen.DashStyle = DashStyle.Solid; break;
            }
            return pen;
        }

        private void Render(Graphics g)
        {
            g.Clear(GrpBackColor);
            int x0 = PlotLeft;
            int bottom = PlotBottom;
            if (Width <= x0 || bottom <= 0) return;
            Rectangle plot = new Rectangle(x0, 0, Width - x0, bottom);

            // 目盛り線：縦は１目盛り（50px）ごと、横は描画域の高さを SubXAxisPartValue 等分
            using (Pen pen = MakePen(SubXAxisCl, SubXAxisBo, SubXAxisLn))
            {
                for (int x = x0; x <= Width; x += GRID) g.DrawLine(pen, x, 0, x, bottom);
                int parts = Math.Max(SubXAxisPartValue, 1);
                for (int k = 1; k < parts; k++) g.DrawLine(pen, x0, bottom * k / parts, Width, bottom * k / parts);
            }

            g.SetClip(plot);
            if (!erased)
            {
                int count = Count;
                for (int c = 0; c < LINES; c++)
                {
                    Line l = line[c];
                    if (!l.Enable || !l.Show || !HasData(c) || count == 0) continue;
                    // 見えている範囲（前後１サンプルを含む）
                    int first = Math.Max((int)Math.Floor(left) - l.Shift - 1, 0);
                    int last = Math.Min((int)Math.Ceiling(left + VisibleSamples) - l.Shift + 1, count - 1);
                    if (last < first) continue;
                    List<PointF> pts = new List<PointF>();
                    for (int i = first; i <= last; i++) pts.Add(new PointF(SampleX(i + l.Shift), Math.Max(Math.Min(ValueY(c, Value(c, i)), 100000f), -100000f)));
                    using (Pen pen = MakePen(l.Color, l.Width, l.Kind))
                    {
                        if (pts.Count == 1) g.DrawLine(pen, pts[0], new PointF(pts[0].X + 1, pts[0].Y));
                        else g.DrawLines(pen, pts.ToArray());
                    }
                }
            }

            // トリガ位置・カーソル
            if (TrgPntX >= 0)
            {
                using (Pen pen = MakePen(TriggerCl, TriggerBo, TriggerLn)) DrawVertical(g, pen, TrgPntX, bottom);
            }
            if (CursolEnable)
            {
                using (Pen pen = MakePen(CursorACl, CursorABo, CursorALn)) DrawVertical(g, pen, CursolXdat, bottom);
            }
            if (CursolEnableB)
            {
                using (Pen pen = MakePen(CursorBCl, CursorBBo, CursorBLn)) DrawVertical(g, pen, CursolXdatB, bottom);
            }
            if (YkCursolEnable)
            {
                using (Pen pen = MakePen(CursorACl, CursorABo, CursorALn)) g.DrawLine(pen, x0, YkCursolYDat - ScrollY, Width, YkCursolYDat - ScrollY);
            }
            if (YkCursolEnableB)
            {
                using (Pen pen = MakePen(CursorBCl, CursorBBo, CursorBLn)) g.DrawLine(pen, x0, YkCursolYDatB - ScrollY, Width, YkCursolYDatB - ScrollY);
            }
            g.ResetClip();
        }

        private void DrawVertical(Graphics g, Pen pen, int index, int bottom)
        {
            float x = SampleX(index);
            g.DrawLine(pen, x, 0, x, bottom);
        }

        #endregion
    }
}
