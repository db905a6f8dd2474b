/*
 * Implements the traceback side of the real-time trace form: it prepares the window for bank
 * reading, reads and caches per-bank information, starts a traceback acquisition and finishes it
 * in TBM_Tick, and loads a second data file into a second graph. The main path runs from
 * button_ReadTraceBackWaveInf_Click through ReadBankFuncCode and doc.Start, which starts
 * timer_RTM. TBM_Tick then reads doc's status and, once the traceback is complete, relocates the
 * wave data, rebinds adaptor and redraws axGrpVGLdr1. The second-file path uses its own doc2, rtm2
 * and adaptor2, created on first use. That path still shares the two horizontal scroll bars and
 * gstSTraceTbl with the primary graph.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;
using Wrap;

using static VGX_LOADER.GraphAdaptor;
using SettingFile = VGX_LOADER.FormSource.MainForm.SettingFile;
using VGX_LOADER.FormSource;

namespace VGX_LOADER
{
    public partial class RealTimeTraceForm : Form
    {
        /// <summary>
        /// Loads a second data file into axGrpVGLdr2 and lays it alongside the primary graph.
        /// Returns false straight away while tracing, and also when anything from OpenFile onward
        /// throws. Returns true only when every step of the try block completes. Settings applied
        /// before an exception are not rolled back.
        /// </summary>
        private bool ReadSecondData(String filePath)
        {
            bool ret = false;
            // Bailing out here keeps the shared scroll bars and cursors from being reset in the
            // middle of a live trace.
            if (isTracing) return false;//トレース中は処理せずに戻る

            // グラフ初期化
            if (doc2 == null)
            {
                // doc2 is null only on the first call, so this block runs once. Later calls reuse
                // doc2, rtm2 and adaptor2 as built here, which means the trace mode passed to
                // their constructors is the one in force at that first call.
                initGraphLineStatus(axGrpVGLdr2);

                // rtm2 is taken from doc2, so the wave info that doc2 fills and the info that
                // adaptor2 reads are the same object.
                doc2 = new RtmDoc((global::TraceMode)traceMode);
                rtm2 = doc2.getRtmWaveInfo();
                adaptor2 = new GraphAdaptor(axGrpVGLdr2, rtm2, traceMode);
                // Haba and Takasa are given the control's current pixel size once, when the second
                // graph is first built; later resizes do not update them here.
                axGrpVGLdr2.Haba = axGrpVGLdr2.Size.Width;
                axGrpVGLdr2.Takasa = axGrpVGLdr2.Size.Height;
                axGrpVGLdr2.XYTxtFont = "ＭＳ Ｐゴシック";
                axGrpVGLdr2.XYTxtFontSize = 90;

                //消す
                axGrpVGLdr1.FuncGrpErase(0);
            }

            //今見ているところの時間幅をセットする。
            axGrpVGLdr2.GridTime = getViewGraphTime();

            //描画領域リフレッシュ
            axGrpVGLdr2.FuncGrpDraw(0);
            // adaptor2.Set runs before doc2 receives the wave info and opens the file, so it
            // applies rtm2's settings as they stood before this file is read.
            adaptor2.Set();

            // Hands rtm2's wave structure to doc2.Access before OpenFile, so the file contents are
            // read into that same structure.
            doc2.Access.SetWaveData(rtm2.m_stRtmWaveInf, (global::TraceMode)traceMode);

            try
            {
                // Every exception from this point on, including those from the graph property
                // setters below, is caught and turned into a false return.
                doc2.OpenFile(filePath, (global::TraceMode)traceMode);

                // データクリア時はUpdate前に移動する
                {
                    // Scroll positions and all four cursor values are set to 0 before the data
                    // update (see the comment above). This keeps the old cursor positions from
                    // being applied to the new data.
                    ResetGraphScroll();
                    ResetCursolScroll();

                    axGrpVGLdr2.CursolXdat = 0;
                    axGrpVGLdr2.CursolXdatB = 0;
                    axGrpVGLdr2.YkCursolYDat = 0;
                    axGrpVGLdr2.YkCursolYDatB = 0;
                }

                //データのupdate
                doc2.Access.UpdateDigitalData();
                // The order matters: the digital data is updated first, then the visible subset is
                // built, and then RelocateWaveData rearranges it. adaptor2 must be pointed at the
                // data only after that, or it would reference the data from before the relocation.
                doc2.Access.MakeVisibleWaveData();

                doc2.RelocateWaveData();　//ここで参照先のデータをつめかえてったりとか代入

                adaptor2.SetDataReference(doc2.Access);
                adaptor2.SetTraceBackTrgPoint(doc2.Access);

                // nSamplingTime is a double; the control takes it as a float.
                axGrpVGLdr2.SampleTime = (float)rtm2.m_stRtmWaveInf.nSamplingTime;

                axGrpVGLdr2.AxisXOffset = 0;


                //スクロールバーの初期化。
                UInt32 numOfData = 0;
                // Both scroll bars are sized to the longer of the primary trace and the second
                // file. For example, 5000 primary points and 3000 second-file points give a
                // maximum of 5000 for both bars.
                if (gstSTraceTbl.Count > doc2.Access.Data.Count)
                {
                    numOfData = gstSTraceTbl.Count;
                }
                else
                {
                    numOfData = doc2.Access.Data.Count;
                }

                hScrollBar_GrphMove.Maximum = (int)numOfData;
                hScrollBar_GageG.Maximum = (int)numOfData;


                // Runs a second time, now after the file has been loaded and before the
                // per-channel display flags below are set.
                initGraphLineStatus(axGrpVGLdr2);

                //アナログチャネルごとにグラフ外観情報をセット
                ANALOG_WAVEINF[] analog = new ANALOG_WAVEINF[8];
                // Only analog channels whose bDispFlg is nonzero are touched; hidden channels keep
                // whatever state the control already had. Channel index i maps to AchY(i+1), so i
                // = 0 is labelled ANA_CH_TEXT + "1". The unit text wraps the unit as "[unit/div]",
                // for example "[V/div]" for a unit of "V".
                for (int i = 0; i < 8; i++)
                {
                    analog[i] = rtm2.getAnalogWaveInf(i);
                    if (analog[i].bDispFlg != 0)
                    {
                        String lnName = ANA_CH_TEXT + (i + 1);
                        String waveName = analog[i].szWaveName;
                        switch (i)
                        {
                            case 0:
                                axGrpVGLdr2.AchY1Show = true;
                                axGrpVGLdr2.AchY1WaveType = 0;
                                axGrpVGLdr2.AchY1UnitText = "[" + analog[i].szUnitName + "/div]";
                                axGrpVGLdr2.AchY1LnName = lnName;
                                axGrpVGLdr2.AchY1WaveName = waveName;
                                axGrpVGLdr2.ACh1Enable = true;
                                break;
                            case 1:
                                axGrpVGLdr2.AchY2Show = true;
                                axGrpVGLdr2.AchY2WaveType = 0;
                                axGrpVGLdr2.AchY2UnitText = "[" + analog[i].szUnitName + "/div]";
                                axGrpVGLdr2.AchY2LnName = lnName;
                                axGrpVGLdr2.AchY2WaveName = waveName;
                                axGrpVGLdr2.ACh2Enable = true;
                                break;
                            case 2:
                                axGrpVGLdr2.AchY3Show = true;
                                axGrpVGLdr2.AchY3WaveType = 0;
                                axGrpVGLdr2.AchY3UnitText = "[" + analog[i].szUnitName + "/div]";
                                axGrpVGLdr2.AchY3LnName = lnName;
                                axGrpVGLdr2.AchY3WaveName = waveName;
                                axGrpVGLdr2.ACh3Enable = true;
                                break;
                            case 3:
                                axGrpVGLdr2.AchY4Show = true;
                                axGrpVGLdr2.AchY4WaveType = 0;
                                axGrpVGLdr2.AchY4UnitText = "[" + analog[i].szUnitName + "/div]";
                                axGrpVGLdr2.AchY4LnName = lnName;
                                axGrpVGLdr2.AchY4WaveName = waveName;
                                axGrpVGLdr2.ACh4Enable = true;
                                break;
                            case 4:
                                axGrpVGLdr2.AchY5Show = true;
                                axGrpVGLdr2.AchY5WaveType = 0;
                                axGrpVGLdr2.AchY5UnitText = "[" + analog[i].szUnitName + "/div]";
                                axGrpVGLdr2.AchY5LnName = lnName;
                                axGrpVGLdr2.AchY5WaveName = waveName;
                                axGrpVGLdr2.ACh5Enable = true;
                                break;
                            case 5:
                                axGrpVGLdr2.AchY6Show = true;
                                axGrpVGLdr2.AchY6WaveType = 0;
                                axGrpVGLdr2.AchY6UnitText = "[" + analog[i].szUnitName + "/div]";
                                axGrpVGLdr2.AchY6LnName = lnName;
                                axGrpVGLdr2.AchY6WaveName = waveName;
                                axGrpVGLdr2.ACh6Enable = true;
                                break;
                            case 6:
                                axGrpVGLdr2.AchY7Show = true;
                                axGrpVGLdr2.AchY7WaveType = 0;
                                axGrpVGLdr2.AchY7UnitText = "[" + analog[i].szUnitName + "/div]";
                                axGrpVGLdr2.AchY7LnName = lnName;
                                axGrpVGLdr2.AchY7WaveName = waveName;
                                axGrpVGLdr2.ACh7Enable = true;
                                break;
                            case 7:
                                axGrpVGLdr2.AchY8Show = true;
                                axGrpVGLdr2.AchY8WaveType = 0;
                                axGrpVGLdr2.AchY8UnitText = "[" + analog[i].szUnitName + "/div]";
                                axGrpVGLdr2.AchY8LnName = lnName;
                                axGrpVGLdr2.AchY8WaveName = waveName;
                                axGrpVGLdr2.ACh8Enable = true;
                                break;
                        }
                    }
                }

                //デジタルチャネルごとにグラフ外観情報をセット
                DIGITAL_WAVEINF[] digital = new DIGITAL_WAVEINF[16];
                // Same scheme for the 16 digital channels, which use wave type 1 where analog
                // channels use 0. Index i maps to DchY(i+1), labelled DIG_CH_TEXT plus i + 1.
                for (int i = 0; i < 16; i++)
                {
                    digital[i] = rtm2.getDigitalWaveInf(i);
                    if (digital[i].bDispFlg != 0)
                    {
                        String lnName = DIG_CH_TEXT + (i + 1);
                        String waveName = digital[i].szWaveName.ToString();
                        switch (i)
                        {
                            case 0:
                                axGrpVGLdr2.DchY1Show = true;
                                axGrpVGLdr2.DchY1WaveType = 1;
                                axGrpVGLdr2.DchY1LnName = lnName;
                                axGrpVGLdr2.DchY1WaveName = waveName;
                                axGrpVGLdr2.DCh1Enable = true;
                                break;
                            case 1:
                                axGrpVGLdr2.DchY2Show = true;
                                axGrpVGLdr2.DchY2WaveType = 1;
                                axGrpVGLdr2.DchY2LnName = lnName;
                                axGrpVGLdr2.DchY2WaveName = waveName;
                                axGrpVGLdr2.DCh2Enable = true;
                                break;
                            case 2:
                                axGrpVGLdr2.DchY3Show = true;
                                axGrpVGLdr2.DchY3WaveType = 1;
                                axGrpVGLdr2.DchY3LnName = lnName;
                                axGrpVGLdr2.DchY3WaveName = waveName;
                                axGrpVGLdr2.DCh3Enable = true;
                                break;
                            case 3:
                                axGrpVGLdr2.DchY4Show = true;
                                axGrpVGLdr2.DchY4WaveType = 1;
                                axGrpVGLdr2.DchY4LnName = lnName;
                                axGrpVGLdr2.DchY4WaveName = waveName;
                                axGrpVGLdr2.DCh4Enable = true;
                                break;
                            case 4:
                                axGrpVGLdr2.DchY5Show = true;
                                axGrpVGLdr2.DchY5WaveType = 1;
                                axGrpVGLdr2.DchY5LnName = lnName;
                                axGrpVGLdr2.DchY5WaveName = waveName;
                                axGrpVGLdr2.DCh5Enable = true;
                                break;
                            case 5:
                                axGrpVGLdr2.DchY6Show = true;
                                axGrpVGLdr2.DchY6WaveType = 1;
                                axGrpVGLdr2.DchY6LnName = lnName;
                                axGrpVGLdr2.DchY6WaveName = waveName;
                                axGrpVGLdr2.DCh6Enable = true;
                                break;
                            case 6:
                                axGrpVGLdr2.DchY7Show = true;
                                axGrpVGLdr2.DchY7WaveType = 1;
                                axGrpVGLdr2.DchY7LnName = lnName;
                                axGrpVGLdr2.DchY7WaveName = waveName;
                                axGrpVGLdr2.DCh7Enable = true;
                                break;
                            case 7:
                                axGrpVGLdr2.DchY8Show = true;
                                axGrpVGLdr2.DchY8WaveType = 1;
                                axGrpVGLdr2.DchY8LnName = lnName;
                                axGrpVGLdr2.DchY8WaveName = waveName;
                                axGrpVGLdr2.DCh8Enable = true;
                                break;
                            case 8:
                                axGrpVGLdr2.DchY9Show = true;
                                axGrpVGLdr2.DchY9WaveType = 1;
                                axGrpVGLdr2.DchY9LnName = lnName;
                                axGrpVGLdr2.DchY9WaveName = waveName;
                                axGrpVGLdr2.DCh9Enable = true;
                                break;
                            case 9:
                                axGrpVGLdr2.DchY10Show = true;
                                axGrpVGLdr2.DchY10WaveType = 1;
                                axGrpVGLdr2.DchY10LnName = lnName;
                                axGrpVGLdr2.DchY10WaveName = waveName;
                                axGrpVGLdr2.DCh10Enable = true;
                                break;
                            case 10:
                                axGrpVGLdr2.DchY11Show = true;
                                axGrpVGLdr2.DchY11WaveType = 1;
                                axGrpVGLdr2.DchY11LnName = lnName;
                                axGrpVGLdr2.DchY11WaveName = waveName;
                                axGrpVGLdr2.DCh11Enable = true;
                                break;
                            case 11:
                                axGrpVGLdr2.DchY12Show = true;
                                axGrpVGLdr2.DchY12WaveType = 1;
                                axGrpVGLdr2.DchY12LnName = lnName;
                                axGrpVGLdr2.DchY12WaveName = waveName;
                                axGrpVGLdr2.DCh12Enable = true;
                                break;
                            case 12:
                                axGrpVGLdr2.DchY13Show = true;
                                axGrpVGLdr2.DchY13WaveType = 1;
                                axGrpVGLdr2.DchY13LnName = lnName;
                                axGrpVGLdr2.DchY13WaveName = waveName;
                                axGrpVGLdr2.DCh13Enable = true;
                                break;
                            case 13:
                                axGrpVGLdr2.DchY14Show = true;
                                axGrpVGLdr2.DchY14WaveType = 1;
                                axGrpVGLdr2.DchY14LnName = lnName;
                                axGrpVGLdr2.DchY14WaveName = waveName;
                                axGrpVGLdr2.DCh14Enable = true;
                                break;
                            case 14:
                                axGrpVGLdr2.DchY15Show = true;
                                axGrpVGLdr2.DchY15WaveType = 1;
                                axGrpVGLdr2.DchY15LnName = lnName;
                                axGrpVGLdr2.DchY15WaveName = waveName;
                                axGrpVGLdr2.DCh15Enable = true;
                                break;
                            case 15:
                                axGrpVGLdr2.DchY16Show = true;
                                axGrpVGLdr2.DchY16WaveType = 1;
                                axGrpVGLdr2.DchY16LnName = lnName;
                                axGrpVGLdr2.DchY16WaveName = waveName;
                                axGrpVGLdr2.DCh16Enable = true;
                                break;
                        }
                    }
                }

                //各チャネルの外観情報をセット
                GRAPH_POSITIONINF stGraphPosInf = rtm2.getGraphPosInf();
                // The position table is indexed with analog channels first: entries 0 to 7 go to
                // AchY1 to AchY8 and entries 8 to 23 go to DchY1 to DchY16. Any index past 23
                // matches no case and is ignored.
                for (int i = 0; i < VIEW_CH_MAX; i++)
                {
                    // The displayed scale is the channel scale divided by its zoom, so a scale of
                    // 10 at zoom 2 gives 5. The value is then capped at the scale spinner's
                    // maximum so the control never gets a value the spinner could not show.
                    float ScaleValue = stGraphPosInf.fChScale[i] / stGraphPosInf.nChZoom[i];

                    if (ScaleValue > (float)numericUpDown_scale.Maximum)
                    {
                        ScaleValue = (float)numericUpDown_scale.Maximum;
                    }

                    switch (i)
                    {
                        case 0:
                            axGrpVGLdr2.AchY1Bias = (int)stGraphPosInf.nChYBias[i];
                            axGrpVGLdr2.AchY1ScaleValue = ScaleValue;
                            break;
                         case 1:
                            axGrpVGLdr2.AchY2Bias = (int)stGraphPosInf.nChYBias[i];
                            axGrpVGLdr2.AchY2ScaleValue = ScaleValue;
                            break;
                         case 2:
                            axGrpVGLdr2.AchY3Bias = (int)stGraphPosInf.nChYBias[i];
                            axGrpVGLdr2.AchY3ScaleValue = ScaleValue;
                            break;
                         case 3:
                            axGrpVGLdr2.AchY4Bias = (int)stGraphPosInf.nChYBias[i];
                            axGrpVGLdr2.AchY4ScaleValue = ScaleValue;
                            break;
                         case 4:
                            axGrpVGLdr2.AchY5Bias = (int)stGraphPosInf.nChYBias[i];
                            axGrpVGLdr2.AchY5ScaleValue = ScaleValue;
                            break;
                         case 5:
                            axGrpVGLdr2.AchY6Bias = (int)stGraphPosInf.nChYBias[i];
                            axGrpVGLdr2.AchY6ScaleValue = ScaleValue;
                            break;
                         case 6:
                            axGrpVGLdr2.AchY7Bias = (int)stGraphPosInf.nChYBias[i];
                            axGrpVGLdr2.AchY7ScaleValue = ScaleValue;
                            break;
                         case 7:
                            axGrpVGLdr2.AchY8Bias = (int)stGraphPosInf.nChYBias[i];
                            axGrpVGLdr2.AchY8ScaleValue = ScaleValue;
                            break;
                         case 8:
                            axGrpVGLdr2.DchY1Bias = (int)stGraphPosInf.nChYBias[i];
                            axGrpVGLdr2.DchY1ScaleValue = ScaleValue;
                            break;
                         case 9:
                            axGrpVGLdr2.DchY2Bias = (int)stGraphPosInf.nChYBias[i];
                            axGrpVGLdr2.DchY2ScaleValue = ScaleValue;
                            break;
                         case 10:
                            axGrpVGLdr2.DchY3Bias = (int)stGraphPosInf.nChYBias[i];
                            axGrpVGLdr2.DchY3ScaleValue = ScaleValue;
                            break;
                         case 11:
                            axGrpVGLdr2.DchY4Bias = (int)stGraphPosInf.nChYBias[i];
                            axGrpVGLdr2.DchY4ScaleValue = ScaleValue;
                            break;
                         case 12:
                            axGrpVGLdr2.DchY5Bias = (int)stGraphPosInf.nChYBias[i];
                            axGrpVGLdr2.DchY5ScaleValue = ScaleValue;
                            break;
                         case 13:
                            axGrpVGLdr2.DchY6Bias = (int)stGraphPosInf.nChYBias[i];
                            axGrpVGLdr2.DchY6ScaleValue = ScaleValue;
                            break;
                         case 14:
                            axGrpVGLdr2.DchY7Bias = (int)stGraphPosInf.nChYBias[i];
                            axGrpVGLdr2.DchY7ScaleValue = ScaleValue;
                            break;
                         case 15:
                            axGrpVGLdr2.DchY8Bias = (int)stGraphPosInf.nChYBias[i];
                            axGrpVGLdr2.DchY8ScaleValue = ScaleValue;
                            break;
                         case 16:
                            axGrpVGLdr2.DchY9Bias = (int)stGraphPosInf.nChYBias[i];
                            axGrpVGLdr2.DchY9ScaleValue = ScaleValue;
                            break;
                         case 17:
                            axGrpVGLdr2.DchY10Bias = (int)stGraphPosInf.nChYBias[i];
                            axGrpVGLdr2.DchY10ScaleValue = ScaleValue;
                            break;
                        case 18:
                            axGrpVGLdr2.DchY11Bias = (int)stGraphPosInf.nChYBias[i];
                            axGrpVGLdr2.DchY11ScaleValue = ScaleValue;
                            break;
                        case 19:
                            axGrpVGLdr2.DchY12Bias = (int)stGraphPosInf.nChYBias[i];
                            axGrpVGLdr2.DchY12ScaleValue = ScaleValue;
                            break;
                        case 20:
                            axGrpVGLdr2.DchY13Bias = (int)stGraphPosInf.nChYBias[i];
                            axGrpVGLdr2.DchY13ScaleValue = ScaleValue;
                            break;
                        case 21:
                            axGrpVGLdr2.DchY14Bias = (int)stGraphPosInf.nChYBias[i];
                            axGrpVGLdr2.DchY14ScaleValue = ScaleValue;
                            break;
                        case 22:
                            axGrpVGLdr2.DchY15Bias = (int)stGraphPosInf.nChYBias[i];
                            axGrpVGLdr2.DchY15ScaleValue = ScaleValue;
                            break;
                        case 23:
                            axGrpVGLdr2.DchY16Bias = (int)stGraphPosInf.nChYBias[i];
                            axGrpVGLdr2.DchY16ScaleValue = ScaleValue;
                            break;
                    }
                }

                // axGrpVGLdr1 is given graph 2's SubDrawPtr before either graph is redrawn. Graph
                // 2 is drawn first, then graph 1.
                axGrpVGLdr1.SubDrawPtr = axGrpVGLdr2.SubDrawPtr;

                axGrpVGLdr2.FuncGrpDraw(0);
                axGrpVGLdr1.FuncGrpDraw(0);

                ret = true;
            }

            catch (Exception)
            {
                // The exception itself is discarded; callers only see false.
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Classifies the trigger setup of the primary wave info. It returns -1 when no channel has
        /// bTrgFlg equal to 1. It returns 0 when only analog channels, or only digital channels,
        /// are triggered. It returns -2 when both kinds are. The digital loop returns at the first
        /// triggered digital channel it finds. Example: analog channel 3 and digital channel 5 both
        /// triggered gives -2; digital channel 5 alone gives 0.
        /// </summary>
        private int checkTrigger()
        {
            short flag = -1;
            for (short i = 0; i < 8; i++)
            {
                if (rtm.m_stRtmWaveInf.astAnalogCh[i].bTrgFlg == 1)
                {
                    flag = 0;
                }
            }
            for (short i = 0; i < 16; i++)
            {
                if (rtm.m_stRtmWaveInf.astDigitalCh[i].bTrgFlg == 1)
                {
                    if (flag == 0)
                    {
                        //アナログとデジタル、両方にトリガがかけられていたらエラー
                        return -2;
                    }

                    return 0;
                }
            }

            return flag;
        }

        // トレースバック用計測イベントハンドラ
        private void TBM_Tick()
        {
            bool isGetRtmData;
            string msg;

            // Acts once on the traceback status reported by doc. The four failure statuses stop
            // timer_RTM, clear isDraw, call stop and show a warning; only the no-bank status calls
            // stop(false). Run and Wait leave everything as it is, so the next call checks again.
            // Comp stops the timer, loads and draws the data.
            RtmDoc.TraceBackStatus status = this.doc.GetTraceStatus();

            isGetRtmData = true;
            msg = string.Empty;

            switch (status)
            {
                // キャンセルされた
                case RtmDoc.TraceBackStatus.TraceBackTrgCancel:
                    isDraw = false;
                    timer_RTM.Stop();
                    this.stop(true);
                    Common.dispWarning(Properties.Resources.WarnMsg_TraceCancel);
                    break;

                //取得不可
                case RtmDoc.TraceBackStatus.TraceBackTrgGetFailed:
                    isDraw = false;
                    timer_RTM.Stop();
                    this.stop(true);
                    Common.dispWarning(Properties.Resources.WarnMsg_NotConnectINV);
                    break;

                //バンク未選択
                case RtmDoc.TraceBackStatus.TraceBackTrgGetFailed_NoBack:
                    isDraw = false;
                    timer_RTM.Stop();
                    this.stop(false);
                    Common.dispWarning(Properties.Resources.WarnMsg_NotSelectBank);
                    break;

                //想定外のエラー
                case RtmDoc.TraceBackStatus.TraceBackTrgUnknownNumber:
                    isDraw = false;
                    timer_RTM.Stop();
                    this.stop(true);
                    Common.dispWarning(Properties.Resources.WarnMsg_NotExpectErr);
                    break;

                //処理継続
                case RtmDoc.TraceBackStatus.TraceBackTrgRun:
                    // Clearing isGetRtmData keeps the controls below disabled while the
                    // acquisition is still in progress.
                    isGetRtmData = false;
                    break;

                case RtmDoc.TraceBackStatus.TraceBackTrgWait:
                    isGetRtmData = false;

                    break;
                case RtmDoc.TraceBackStatus.TraceBackTrgComp:

                    // The timer is stopped before the data is processed, so completion is handled
                    // once.
                    timer_RTM.Stop();

                    doc.Access.UpdateDigitalData();
                    doc.Access.MakeVisibleWaveData();

                    // Same order as in ReadSecondData: update, build the visible subset, relocate,
                    // then give adaptor the relocated data and the traceback trigger point.
                    doc.RelocateWaveData();                   

                    adaptor.SetDataReference(doc.Access);
                    adaptor.SetTraceBackTrgPoint(doc.Access);

                    //CursolAFollowingGraphをtrueにして移動させる
                    axGrpVGLdr1.CursolAFollowingGraph = true;
                    // FuncGrpXMove runs while cursor A is set to follow the graph. If the width
                    // check below fails, CursolAFollowingGraph stays true, and neither OnUpdate
                    // nor stop runs; the controls at the end are still re-enabled.
                    axGrpVGLdr1.FuncGrpXMove(0, 1);

                    //グラフ幅が最小幅より大きいとき（データを読んだときのグラフデータの幅）
                    if (axGrpVGLdr1.Width > MIN_GRAPH_WIDTH)
                    {

                        //CursolAFollowingGraphをfalseにリセット
                        axGrpVGLdr1.CursolAFollowingGraph = false;

                        //水平スクロールを先頭へ
                        //G軸スクロールの初期化
                        if (gstSTraceTbl.Count > 0UL)
                        {
                            // Both branches leave hScrollBar_GageG at 0; when no trace rows exist,
                            // hScrollBar_GrphMove is also disabled.
                            hScrollBar_GageG.Value = 0;
                        }
                        else
                        {
                            hScrollBar_GrphMove.Enabled = false;
                        }
                        // These three reset every scroll position regardless of the branch above.
                        hScrollBar_GageG.Value = 0;
                        vScrollBar_GageH.Value = 0;
                        hScrollBar_GrphMove.Value = 0;

                        //ハイスピードトレースモードだった場合の表示
                        //ハイスピードトレースモードはSamplingindex2以下
                        if ((this.traceMode == TRACE_MODE.HIM) && 
                            (this.rtm.m_stRtmWaveInf.nSamplingIndex < 2))
                        {
                            //HIMの高速サンプリング時はサンプリング時間を再計算する
                            this.rtm.m_stRtmWaveInf.nSamplingTime =
                                (double)this.rtm.m_stRtmWaveInf.GetHighSamplingTime_us(this.rtm.m_stRtmWaveInf.nSamplingIndex,this.doc.Access.TraceCommand.TraceBackBankReadInfo.K82Setting) / 1000;
                        }
                        else if (this.rtm.m_stRtmWaveInf.nSamplingIndex < 3)
                        {
                            // Only this branch or the HIM branch above changes the sampling time.
                            // In HIM mode, index 0 or 1 takes the high-speed value and index 2
                            // takes the low-speed value. In any other mode, indexes 0 to 2 take
                            // the low-speed value. Index 3 or above keeps nSamplingTime as read.
                            // Both helpers return microseconds and the result is divided by 1000.
                            this.rtm.m_stRtmWaveInf.nSamplingTime =
                                (double)this.rtm.m_stRtmWaveInf.GetLowSamplingTime_us(this.doc.Access.TraceCommand.TraceBackBankReadInfo.K82Setting) / 1000;
                        }

                        // isDrawView is set before OnUpdate so that the update pass draws the
                        // view.
                        isDrawView = true;

                        OnUpdate(this, null); //グラフ更新

                        axGrpVGLdr1.FuncGrpDraw(0);

                        // isDraw is set only after the redraw, and stop(true) then ends the
                        // traceback run.
                        isDraw = true;
                        stop(true); //止める

                    }
                    break;
            }

            // データ取得中の場合は、タブ操作の可否を切り替えない
            if (isGetRtmData)
            {
                //トレースしてなかったらExportとcopyと保存開始と停止メモ登録を操作可能状態に
                this.tabControl_Setting.Enabled = true;
                // Runs for every final status and for any status not listed above. It re-enables
                // the controls that button_ReadTraceBackWaveInf_Click disabled and clears the wait
                // cursor that method set.
                this.button_Save.Enabled = true;
                this.button_Copy.Enabled = true;
                this.button_RtmDetailInfo.Enabled = true;

                System.Windows.Forms.Cursor.Current = Cursors.Default;
                Application.UseWaitCursor = false;

            }
        }
        private void splitContainer1_Panel1_Paint(object sender, PaintEventArgs e)
        {
        }
        private void axGrpVGLdr1_Enter(object sender, EventArgs e)
        {
        }

        private void tabPage_Graph_Click(object sender, EventArgs e)
        {

        }

        private void tabPage_Mon_Click(object sender, EventArgs e)
        {

        }

        #region バンク読み込みに関するもの

        // バンク情報タブ
        private void InitTraceBackMode()
        {
            //バンク読取のタイトルをリソースファイルから設定
            this.Text = Properties.Resources.Str_Traceback;

            //トレースバックウィンドウのアイコン
            this.Icon = Properties.Resources.idr_back;

            // 'バンク情報'タブを選択
            tabControl_Setting.SelectedTab = tabPage_Bank;

            // バンク情報選択
            comboBox_Bank.Items.Clear();
            // The order of these items defines the bank numbers. The selected index is passed
            // unchanged as the bank to ReadBankFuncCode, doc.Start and the K74 write, and as the
            // cache slot datas0, datas1 or datas2.
            comboBox_Bank.Items.Add(Properties.Resources.TraceBack_AlarmLast);
            comboBox_Bank.Items.Add(Properties.Resources.TraceBack_Alarm1);
            comboBox_Bank.Items.Add(Properties.Resources.TraceBack_Alarm2);
            comboBox_Bank.SelectedIndex = 0;

            //トレースバック中はシアンをつける
            titleColor = Color.Cyan;
            // titleColor keeps the cyan so it can be reused outside this method; the text box is
            // set here directly.
            textBox_Title.BackColor = titleColor;

            //トレースバック中にタイトルにトレースバック文字付与

            textBox_Title.Text = "Trace back";

            //ボタンのIsEnabled
            button_ReadTraceBackWaveInfo.Enabled = false;
            // These controls start disabled in traceback mode; nothing in this file enables them
            // again.
            button_FuncCodeInfo.Enabled = false;
            groupBox_Start_Stop.Enabled = false;
        }

        // 一バンク情報読み込み
        private int ReadBankFuncCode(int index)
        {
            // Reads one bank's information from the device and caches it in datas0, datas1 or
            // datas2, chosen by index. The cached slot is set to null when the read fails. names0
            // is refreshed on every call, whatever the result. An index outside 0 to 2 touches no
            // slot but still performs the read. The nonzero result codes are the ones
            // DispErrorReadTraceBackBankInfo maps to messages.
            bool ret = false;

            names0 = doc.GetTraceBackBankSetting(SettingFile.MainSetting.Default.Language);
            int result = doc.ReadTraceBackBankInfo(index, (global::TraceMode)this.traceMode);

            // Only 0 counts as success; any other value, negative or positive, leaves the slot
            // null.
            if (result == 0)
            {

                switch (index)
                {
                    case 0:
                        datas0 = doc.GetTraceBackBankData(SettingFile.MainSetting.Default.Language);

                        break;

                    case 1:
                        datas1 = doc.GetTraceBackBankData(SettingFile.MainSetting.Default.Language);

                        break;

                    case 2:
                        datas2 = doc.GetTraceBackBankData(SettingFile.MainSetting.Default.Language);

                        break;
                }
                ret = true;
            }
            else
            {
                switch (index)
                {
                    case 0:
                        datas0 = null;
                        break;

                    case 1:
                        datas1 = null;
                        break;

                    case 2:
                        datas2 = null;
                        break;
                }
                ret = false;
            }

            // 選択バンク情報のみ表示
            if (index == comboBox_Bank.SelectedIndex)
            {
                Display_BankInfo(comboBox_Bank.SelectedIndex);
            }

            if (ret == true)
            {
                //読み込み成功時は全チャネルを表示状態にする

                for (int i = 0; i < rtm.m_stRtmWaveInf.nNumOfAnalogCh; i++)
                {
                    // A successful read marks every analog and digital channel of the primary wave
                    // info as displayed. The counts come from nNumOfAnalogCh and nNumOfDigitalCh,
                    // not from fixed sizes of 8 and 16.
                    rtm.getAnalogWaveInf(i).bDispFlg = 1;
                }


                for (int i = 0; i < rtm.m_stRtmWaveInf.nNumOfDigitalCh; i++)
                {
                    rtm.getDigitalWaveInf(i).bDispFlg = 1;
                }
            }

            // The raw result is returned, not ret, so callers can tell the error codes apart.
            return result;
        }

        // 一バンク情報読み込みエラー表示
        private void DispErrorReadTraceBackBankInfo(int errorCode)
        {
            // Maps the negative bank-read codes -1 to -4 to warnings. Any other code, 0 included,
            // shows nothing.
            switch (errorCode)
            {
                // バンク情報必要エラー
                case -1:
                    Common.dispWarning(Properties.Resources.WarnMsg_TraceBankErr);
                    break;
                // 通信エラー
                case -2:
                    Common.dispWarning(Properties.Resources.WarnMsg_NotConnectINV);
                    break;
                // 未接続
                case -3:
                    Common.dispWarning(Properties.Resources.WarnMsg_NotSelectBank);
                    break;
                // 関数エラー
                case -4:
                    Common.dispWarning(Properties.Resources.WarnMsg_TraceBankFuncErr);
                    break;
            }
        }

        // TraceData取得スタート
        private void button_ReadTraceBackWaveInf_Click(object sender, EventArgs e)
        {
            // The wait cursor is cleared on both failure returns below. On success it stays on
            // until TBM_Tick clears it once the traceback reaches a final status.
            Cursor.Current = Cursors.WaitCursor;
            Application.UseWaitCursor = true;

            //グラフのスクロールなどのリセット
            ResetGraphScroll();
            ResetCursolScroll();


            // トレースバックデータ残っている場合はクリア
            if (gstSTraceTbl.Count > 0UL)
            {
                // トレースバックデータクリア
                doc.Access.ClearGraphData();

                // グラフ消す
                axGrpVGLdr1.FuncGrpErase(0);
                axGrpVGLdr1.FuncGrpDraw(0);

                // View更新
                OnUpdate(this, null);

                this.data_change = true;
                this.axGrpVGLdr1.Refresh();
            }

            // isSaved is cleared, and the first-display count and flag are reset, so the next
            // completed run is treated as new unsaved data.
            isSaved = false;
            // グラフ初期表示用の全波形データ数を0で初期化
            m_nNumOfData = 0;
            // グラフ初期表示フラグ
            m_bGraphFirstFlg = false;

            // バンク情報取得
            int result = ReadBankFuncCode(comboBox_Bank.SelectedIndex);
            // On a failed bank read the acquisition is not started and doc stays idle.
            if (result != 0)
            {
                Cursor.Current = Cursors.Default;
                Application.UseWaitCursor = false;
                DispErrorReadTraceBackBankInfo(result);
                return;
            }

            // グラフ設定
            adaptor.Set();
            // The graph setup and the view tab are refreshed with the bank just read before
            // acquisition starts.
            OnUpdateViewTub();

            // トレースバック開始
            int result2 = doc.Start((global::TraceMode)traceMode, comboBox_Bank.SelectedIndex);
            // Only a zero from doc.Start disables the tab and buttons and starts timer_RTM.
            // TBM_Tick re-enables them once the run ends.
            if(result2 == 0)
            {
                // タブの切り替えと、出力、保存、計測開始ボタンを操作不可にする
                tabControl_Setting.Enabled = false;
                button_Save.Enabled = false;
                button_Copy.Enabled = false;
                button_RtmDetailInfo.Enabled = false;

                // トレースとsamplingの取得開始
                timer_RTM.Start();
            }
            else
            {
                Cursor.Current = Cursors.Default;
                Application.UseWaitCursor = false;
            }
        }

        // アラーム情報取得
        private void button_FuncCodeInfo_Click(object sender, EventArgs e)
        {
            // The form must be hosted in a MainForm, because the connection check and the
            // function-code form both belong to it.
            MainForm mainForm = MdiParent as MainForm;
            if (mainForm == null)
            {
                Common.dispError(Properties.Resources.WarnMsg_ForcedEnding);
                return;
            }

            // バンク情報取得
            int result = doc.ReadTraceBackBankInfo(comboBox_Bank.SelectedIndex, (global::TraceMode)traceMode);
            // The bank is read again here, straight into doc, rather than taken from the cached
            // datas slots.
            if (result != 0)
            {
                Cursor.Current = Cursors.Default;
                Application.UseWaitCursor = false;
                DispErrorReadTraceBackBankInfo(result);
                return;
            }

            // 接続チェック停止
            mainForm.StopConnectionCheck();

            // バンク情報取得 K74=トレースバックデータ読み込み
            int invNo = rtm.getAnalogWaveInf(0).nInvNo;
            // The device number comes from analog channel 0. The K74 write takes the selected bank
            // index. On failure the connection check stopped above is restarted before returning.
            try
            {
                PrdAdaptor.WriteFuncCode((short)invNo, "K74", (UInt16)comboBox_Bank.SelectedIndex);
            }
            catch (Exception)
            {
                Common.dispWarning(Properties.Resources.WarnMsg_NotConnectINV);
                mainForm.StartConnectionCheck();
                return;
            }

            // ルートディレクトリのファイル名を求める
            ConnectInfo conn = new ConnectInfo();
            // The connection index is 1-based. A value of 0 or less means no usable connection, so
            // the method warns, restarts the connection check and returns.
            CONNECTINF inf = conn.getConnectInfo(invNo);
            if (inf.index - 1 < 0)
            {
                Common.dispWarning(Properties.Resources.WarnMsg_NotConnectINV);
                mainForm.StartConnectionCheck();
                return;
            }

            // 取得データを利用して、ユニークなファイル名を作成
            string[] setting = doc.GetTraceBackBankData(SettingFile.MainSetting.Default.Language);
            // The file name is built from bank field 3 and the alarm date and time in fields 2 and
            // 1. ja-JP general formatting begins with a ten-character year/month/day part and a
            // space, so Substring(0, 11) keeps just those. TimeOfDay then adds hh:mm:ss. After the
            // three replacements below, the result has the form field3_yyyy-MM-dd_hhmmss.
            DateTime stAlarmDateTime = DateTime.Parse(
                setting[2] + " " + setting[1]);
            String fileName = setting[3].ToString() + "_"
                            + stAlarmDateTime.ToString(new System.Globalization.CultureInfo("ja-JP")).Substring(0, 11)
                            + stAlarmDateTime.TimeOfDay.ToString();
            // Slashes, colons and spaces are replaced so the string can serve as a file name.
            fileName = fileName.Replace("/", "-");
            fileName = fileName.Replace(":", "");
            fileName = fileName.Replace(" ", "_");

            // トレース取得完了後の処理
            mainForm.CreateFuncCodeFormByInverterRead(inf.index - 1, true, fileName);

            // 接続チェック再開
            mainForm.StartConnectionCheck();
        }
        #endregion

        private void comboBox_Bank_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows the cached information for the newly selected bank; nothing is read from the
            // device.
            Display_BankInfo(comboBox_Bank.SelectedIndex);
        }

        //バンク情報更新
        private void button_TraceBackUpdate_Click(object sender, EventArgs e)
        {
            DialogResult ret;
            // Existing trace data is cleared only after the user confirms. Cancel returns at once
            // and leaves the data, the graph and the bank caches unchanged.
            if (gstSTraceTbl.Count > 0UL)
            {
                ret = Common.dispInfoOKCancel(Properties.Resources.InfoMsg_TraceClearConfirmation);

                if (ret == DialogResult.OK)
                {
                    //グラフのスクロールなどのリセット
                    ResetGraphScroll();
                    ResetCursolScroll();

                    // トレースバックデータクリア
                    doc.Access.ClearGraphData();

                    // グラフ消す
                    axGrpVGLdr1.FuncGrpErase(0);
                    axGrpVGLdr1.FuncGrpDraw(0);

                    // View更新
                    OnUpdate(this, null);

                    this.axGrpVGLdr1.Refresh();
                    this.data_change = true;
                }
                else
                {
                    return;
                }
            }

            // The wait cursor is set only after the confirmation dialog, and is reset at the end
            // whatever the results.
            Cursor.Current = Cursors.WaitCursor;

            // バンク情報取得。トレースバック最新のバンク情報を読み込み
            int result = ReadBankFuncCode(0);
            // Only the first read reports its error. The results of the two reads below are
            // overwritten without being shown; a failure there only leaves datas1 or datas2 null.
            if (result != 0)
            {
                DispErrorReadTraceBackBankInfo(result);
            }

            // バンク情報取得。トレースバックアラーム最新のバンク情報を読み込み
            result = ReadBankFuncCode(1);

            // バンク情報取得。トレースバックアラーム２つ前のバンク情報を読み込み
            result = ReadBankFuncCode(2);

            //updateボタンを押してから最新バンクの情報をセットしなおす
            OnUpdateViewTub();
            // Only Cursor.Current is reset here, because this method never sets
            // Application.UseWaitCursor.
            Cursor.Current = Cursors.Default;
        }

        // TraceBackバンク情報一覧表示
        private bool ReadBank(string[] data)
        {
            // Fills listView1 with one row per setting name, paired with the value at the same
            // index. When data is shorter than the names, the remaining rows get an empty value;
            // values beyond the last name are ignored. The list is cleared first, so rows never
            // accumulate across calls. data must be non-null whenever there is at least one name,
            // since value.Length is read for each row.
            bool ret = false;

            listView1.Items.Clear();

            string[] name = doc.GetTraceBackBankSetting(SettingFile.MainSetting.Default.Language);
            string[] value = data;

            for (int i = 0; i < name.Length; i++)
            {
                string[] set = { name[i], i < value.Length ? value[i] : string.Empty };
                ListViewItem item = new ListViewItem(set);
                listView1.Items.Add(item);
            }

            // The method returns true whenever it gets this far; no outcome yields false.
            ret = true;

            return ret;
        }
    }
}
