/*
 * Joins one trace (RtmWaveInfo and the trace library's buffers) to the graph control: Set pushes the
 * stored line and position settings (stGrpLine, stGrpPos) into the control, SetDataReference hands
 * it the view buffers, the only path by which samples reach the graph, SetTraceBackTrgPoint places
 * the trigger marker of a trace-back wave, and GetGraphImage renders the graph for save and copy.
 * A trace whose line, position and scale settings were never set takes the graph's own defaults first.
 * Analog channels 1-8 are entries 0-7 of the tables, digital channels 1-16 entries 8-23.
 */
using System;
using System.Drawing;
using System.Reflection;
using AxGRPVGLDRLib;

namespace VGX_LOADER
{
    /// <summary>グラフ表示アダプタ</summary>
    public class GraphAdaptor
    {
        /// <summary>
        /// The graph control that every method writes to. Per-channel properties are reached by
        /// name through ChProperty, and the rest are set directly.
        /// </summary>
        private readonly AxGrpVGLdr graph;
        private readonly RtmWaveInfo rtm;
        /// <summary>
        /// Read by SetTraceBackTrgPoint alone. TBM places a trigger marker, and every other mode
        /// writes -1.
        /// </summary>
        private readonly RealTimeTraceForm.TRACE_MODE mode;

        public GraphAdaptor(AxGrpVGLdr graph, RtmWaveInfo rtm, RealTimeTraceForm.TRACE_MODE mode)
        {
            this.graph = graph;
            this.rtm = rtm;
            this.mode = mode;
            // Runs before any Set call, so Set never pushes an untouched all-zero record into the
            // control. FromWin32 of 0 is black, so otherwise every line and the background would
            // turn black.
            TakeGraphDefaults();
        }

        /// <summary>
        /// 一度も設定されていない波形設定（色も基準位置もすべて 0）は、グラフの既定の外観
        /// （線の色・種類・太さ、グリッド・カーソル・背景の色、チャンネルの基準位置）を初期値として受け取る
        /// </summary>
        private void TakeGraphDefaults()
        {
            GRAPH_LINEINF line = rtm.getGraphLineInf();
            GRAPH_POSITIONINF pos = rtm.getGraphPosInf();
            // The three checks are independent. A record whose colors are set but whose biases are
            // all zero still takes the biases. One nonzero channel, background or grid color
            // counts as set, and then no color, kind or thickness is taken, for channels or
            // globally.
            bool noColor = line.dwGrpBackColor == 0 && line.dwGridLineColor == 0 && Array.TrueForAll(line.dwChLineColor, c => c == 0);
            bool noBias = Array.TrueForAll(pos.nChYBias, b => b == 0);
            bool noScale = Array.TrueForAll(pos.fChScale, v => v == 0);
            for (int ch = 0; ch < RealTimeTraceForm.VIEW_CH_MAX; ch++)
            {
                if (noColor)
                {
                    line.dwChLineColor[ch] = (uint)ColorTranslator.ToWin32((Color)GetCh(ch, "Y{0}LnCl"));
                    // The value comes back boxed as the property's own type, so it is unboxed to
                    // int first and narrowed afterwards. A direct (short) cast of the object would
                    // throw InvalidCastException.
                    line.nChLineKind[ch] = (short)(int)GetCh(ch, "Y{0}Line");
                    line.nChLineThickness[ch] = (short)(int)GetCh(ch, "Y{0}LnBor");
                }
                if (noBias)
                {
                    pos.nChYBias[ch] = (short)(int)GetCh(ch, "Y{0}Bias");
                }
                if (noScale)
                {
                    // The control's float scale is truncated to a whole number here; for example,
                    // 12.7 becomes 12.
                    pos.fChScale[ch] = (ushort)(float)GetCh(ch, "Y{0}ScaleValue");
                }
            }
            if (noColor)
            {
                // The grid line settings live in the control's sub X axis properties, and Set
                // writes them back the same way.
                line.dwGrpBackColor = (uint)ColorTranslator.ToWin32(graph.GrpBackColor);
                line.dwGridLineColor = (uint)ColorTranslator.ToWin32(graph.SubXAxisCl);
                line.nGridLineThickness = (short)graph.SubXAxisBo;
                line.nGridLineKind = (short)graph.SubXAxisLn;
                line.dwCurALineColor = (uint)ColorTranslator.ToWin32(graph.CursorACl);
                line.nCurALineThickness = (short)graph.CursorABo;
                line.nCurALineKind = (short)graph.CursorALn;
                line.dwCurBLineColor = (uint)ColorTranslator.ToWin32(graph.CursorBCl);
                line.nCurBLineThickness = (short)graph.CursorBBo;
                line.nCurBLineKind = (short)graph.CursorBLn;
                line.dwCurtriggerLineColor = (uint)ColorTranslator.ToWin32(graph.TriggerCl);
                line.nCurtriggerLineThickness = (short)graph.TriggerBo;
                line.nCurtriggerLineKind = (short)graph.TriggerLn;
            }
        }

        /// <summary>記憶している線と表示位置の設定をグラフへ反映する</summary>
        public void Set()
        {
            GRAPH_LINEINF line = rtm.getGraphLineInf();
            GRAPH_POSITIONINF pos = rtm.getGraphPosInf();

            for (int ch = 0; ch < RealTimeTraceForm.VIEW_CH_MAX; ch++)
            {
                // A zoom of 0 counts as 1, which keeps the division below finite. The control gets
                // the zoom as amplitude and the stored scale divided by it. Scale 100 with zoom 4
                // gives ScaleValue 25. Scale 100 with zoom 0 gives amplitude 1 and ScaleValue 100.
                float zoom = pos.nChZoom[ch] != 0 ? pos.nChZoom[ch] : 1;
                SetCh(ch, "Y{0}Bias", (int)pos.nChYBias[ch]);
                SetCh(ch, "X{0}Shift", (int)pos.nChXBias[ch]);
                SetCh(ch, "Y{0}Amplitude", zoom);
                SetCh(ch, "Y{0}ScaleValue", pos.fChScale[ch] / zoom);
                SetCh(ch, "Y{0}LnCl", ColorTranslator.FromWin32((int)line.dwChLineColor[ch]));
                SetCh(ch, "Y{0}Line", (int)line.nChLineKind[ch]);
                SetCh(ch, "Y{0}LnBor", (int)line.nChLineThickness[ch]);
            }

            graph.GrpBackColor = ColorTranslator.FromWin32((int)line.dwGrpBackColor);
            graph.SubXAxisCl = ColorTranslator.FromWin32((int)line.dwGridLineColor);
            graph.SubXAxisBo = line.nGridLineThickness;
            graph.SubXAxisLn = line.nGridLineKind;
            // Only 4 and 5 are accepted as grid divisions. Any other stored value, such as 0 in a
            // fresh record, leaves the control's current division count.
            if (line.nGridSubAxisLineNum == 4 || line.nGridSubAxisLineNum == 5)
            {
                graph.SubXAxisPartValue = line.nGridSubAxisLineNum;
            }
            graph.CursorACl = ColorTranslator.FromWin32((int)line.dwCurALineColor);
            graph.CursorABo = line.nCurALineThickness;
            graph.CursorALn = line.nCurALineKind;
            graph.CursorBCl = ColorTranslator.FromWin32((int)line.dwCurBLineColor);
            graph.CursorBBo = line.nCurBLineThickness;
            graph.CursorBLn = line.nCurBLineKind;
            graph.TriggerCl = ColorTranslator.FromWin32((int)line.dwCurtriggerLineColor);
            graph.TriggerBo = line.nCurtriggerLineThickness;
            graph.TriggerLn = line.nCurtriggerLineKind;
        }

        /// <summary>トレースのビューバッファと、その１サンプルの時間（ms）をグラフに渡す</summary>
        public void SetDataReference(TrgAccess access)
        {
            // 低速サンプリングのチャンネルがあれば低速側の周期（RealTimeTraceForm.getSamplingTime と同じ）
            double sampling = rtm.m_stRtmWaveInf.nSamplingTime;
            // Only the first nNumOfAnalogCh entries are checked, and a zero nHighSamplingTime
            // keeps nSamplingTime. Example: nSamplingTime 1 and nHighSamplingTime 10, with one
            // channel whose isHighSampling is 0, give SampleTime 10. With every flag nonzero it
            // stays 1.
            for (int i = 0; i < rtm.m_stRtmWaveInf.nNumOfAnalogCh; i++)
            {
                if (rtm.m_stRtmWaveInf.astAnalogCh[i].isHighSampling == 0 && rtm.m_stRtmWaveInf.nHighSamplingTime != 0)
                {
                    sampling = rtm.m_stRtmWaveInf.nHighSamplingTime;
                    break;
                }
            }
            graph.SampleTime = (float)sampling;
            graph.SetTraceData(access.Data, access.DigitalData);
        }

        /// <summary>遡及トレースのトリガ位置（プリトリガの最後のサンプル）をグラフに示す。他のモードでは示さない</summary>
        public void SetTraceBackTrgPoint(TrgAccess access)
        {
            int point = -1;
            if (mode == RealTimeTraceForm.TRACE_MODE.TBM)
            {
                // RealTimeTraceForm.dspGageData と同じく、低速チャンネルがあれば低速側のプリトリガで数える
                point = rtm.m_stRtmWaveInf.nNumOfPreTrig - 1;
                // nHighSamplingTime is not consulted here; a channel whose isHighSampling is 0
                // alone switches to nNumOfHighPreTrig. Example: nNumOfPreTrig 100 gives 99. With
                // such a channel and nNumOfHighPreTrig 40 it gives 39.
                for (int i = 0; i < rtm.m_stRtmWaveInf.nNumOfAnalogCh; i++)
                {
                    if (rtm.m_stRtmWaveInf.astAnalogCh[i].isHighSampling == 0)
                    {
                        point = rtm.m_stRtmWaveInf.nNumOfHighPreTrig - 1;
                        break;
                    }
                }
            }
            graph.TrgPntX = point;
        }

        /// <summary>グラフの画像</summary>
        public Image GetGraphImage()
        {
            return graph.RenderImage();
        }

        /// <summary>チャンネル ch（0～7 アナログ、8～23 デジタル）のグラフのプロパティ（例 "Y{0}Bias" は AchY1Bias）</summary>
        private PropertyInfo ChProperty(int ch, string format)
        {
            bool analog = ch < RealTimeTraceForm.ANALOG_CH_MAX;
            // no is the 1-based channel number within its group. For the format Y{0}Bias, ch 3
            // gives AchY4Bias, ch 8 gives DchY1Bias and ch 23 gives DchY16Bias, with analog
            // channels at 0-7.
            int no = analog ? ch + 1 : ch - RealTimeTraceForm.ANALOG_CH_MAX + 1;
            // GetProperty returns null when the control has no property of the built name, and
            // GetCh or SetCh then throw NullReferenceException. Each format used must therefore
            // exist under both the Ach and the Dch prefix.
            return graph.GetType().GetProperty((analog ? "Ach" : "Dch") + string.Format(format, no));
        }

        private object GetCh(int ch, string format)
        {
            // Returns the property value boxed; callers unbox it to the property's exact type
            // before converting.
            return ChProperty(ch, format).GetValue(graph, null);
        }

        private void SetCh(int ch, string format, object value)
        {
            ChProperty(ch, format).SetValue(graph, value, null);
        }
    }
}
