/*
 * Drives RtmDoc directly against the simulated inverter, in the order the trace window uses: build
 * a document, fill its wave settings from the setting file's signal sources, Start, poll the
 * status, Stop, then build the display data. The tests belong to the SimInverter collection, so
 * xUnit runs them one after another with the other tests sharing the simulator's state, such as
 * the value set through SimInverter.Write. The cases are a real-time trace with a level trigger, a
 * historical read and re-read, a trace-back bank's header and waveform, an empty bank, saving and
 * reopening a free-running trace, and refusing a file that is no trace file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace VGX_LOADER.Tests
{
    // トレース画面と同じ順で RtmDoc を動かす：new RtmDoc、波形設定、Start、状態の監視、Stop
    [Collection("SimInverter")]
    public class TraceEngineTests
    {
        /// <summary>
        /// Written into every channel's nInvNo so that each channel names the simulated inverter.
        /// </summary>
        private const int Sim = SimInverter.SIM_ID;

        // 波形詳細設定と同じく、設定ファイルの信号源（アナログ項目の番号、デジタルは先頭の FWD）をチャンネルへ写す
        private static RtmDoc NewDoc(TraceMode mode, params int[] analogItems)
        {
            RtmDoc doc = new RtmDoc(mode);
            // The edits made through w and a below reach the document only if these types are
            // classes, not structs.
            RTM_WAVEINF w = doc.getRtmWaveInfo().m_stRtmWaveInf;
            // The arguments 1 and 3 match the byKisyuCode and byGenerationCode written into each
            // channel below.
            ANALOGUEINF source = doc.getSettingInfo().getAnalogSourceInfo(1, 3);
            for (int ch = 0; ch < analogItems.Length; ch++)
            {
                // Channel ch gets item analogItems[ch] of the source table; for example,
                // NewDoc(TBM, 0, 2) puts item 0 on channel 0 and item 2 on channel 1.
                ANALOGITEM item = source.astAnalogItem[analogItems[ch]];
                ANALOG_WAVEINF a = w.astAnalogCh[ch];
                a.nInvNo = Sim;
                a.byKisyuCode = 1;
                a.byGenerationCode = 3;
                a.byFuncCodeKind = item.byFuncCodeKind;
                a.byFuncCodeNo = item.byFuncCodeNo;
                a.nSign = item.nSign;
                a.isHighSampling = item.isHighSampling;
                a.conversionFormula = item.conversionFormula;
            }
            // The single digital channel always takes the first item of the first digital block.
            DIGITALITEM d = doc.getSettingInfo().getDigitalSourceInfo(1, 3).astDigitalBlock[0].astDigitaItem[0];
            w.astDigitalCh[0].nInvNo = Sim;
            w.astDigitalCh[0].byFileNo = d.byFileNo;
            w.astDigitalCh[0].byBitPosi = d.byBitPosi;
            // The counts match the channels filled above: one per analog argument, and one
            // digital.
            w.nNumOfAnalogCh = (short)analogItems.Length;
            w.nNumOfDigitalCh = 1;
            // The real-time test relies on these two values: with 100 pre-trigger points the
            // trigger lands at index 100, and a 5 Hz signal sampled every 0.05 ms repeats every
            // 4000 points.
            w.nSamplingTime = 0.05;
            w.nNumOfPreTrig = 100;
            return doc;
        }

        /// <summary>
        /// Arms a level trigger on analog channel 0 only; the tests pass edge 1 for a rising edge
        /// and 2 for a falling edge.
        /// </summary>
        private static void Trigger(RtmDoc doc, float level, byte edge)
        {
            ANALOG_WAVEINF a = doc.getRtmWaveInfo().m_stRtmWaveInf.astAnalogCh[0];
            a.bTrgFlg = 1;
            a.fTrgValue = level;
            a.byTrgEdge = edge;
        }

        private static void WaitFor(Func<bool> done)
        {
            // Polls every 10 ms and fails after 20 seconds, so a trace that never ends fails the
            // test instead of hanging it.
            Stopwatch clock = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(clock.Elapsed.TotalSeconds < 20, "trace did not finish");
                Thread.Sleep(10);
            }
        }

        // 画面の停止処理と同じく表示用データを作る
        private static WrapTraceData Shown(RtmDoc doc)
        {
            // The order follows the window's stop handling: digital data is updated and the
            // visible wave data built before RelocateWaveData rearranges it.
            doc.Access.UpdateDigitalData();
            doc.Access.MakeVisibleWaveData();
            doc.RelocateWaveData();
            return doc.Access.Data;
        }

        [Fact]
        public void RealTimeTraceWithLevelTriggerHasTheSignalAndTheTriggerAtTheCrossing()
        {
            RtmDoc doc = NewDoc(TraceMode.RTM, 0);      // 速度指令 M1
            Trigger(doc, 50, 1);                        // 50 r/min 立上り
            // Sets the simulator's M1 value that serves as the amplitude; the finally block puts
            // it back to 0 so later tests in the collection start from zero.
            SimInverter.Write(Sim, 8, 1, 500);          // 振幅はインバータの M1 の値
            try
            {
                Assert.Equal(0, doc.Start(TraceMode.RTM, 0));
                // The wait ends when WatchThread returns false.
                WaitFor(() => !doc.Access.WatchThread());
            }
            finally
            {
                SimInverter.Write(Sim, 8, 1, 0);
            }
            // After the trace ends by itself, the trigger status must have its Stop bit set.
            Assert.NotEqual(0, doc.Access.GetTriggerStatus() & (short)TrgAccess.TriggerStatus.Stop);
            Assert.Equal(0, doc.GetRealTimeTraceStatus());
            Assert.True(doc.Stop((int)TraceMode.RTM));

            WrapTraceData data = Shown(doc);
            // A triggered real-time trace holds exactly TrgAccess.MaxPoints samples.
            Assert.Equal((uint)TrgAccess.MaxPoints, data.Count);
            // The rising crossing of 50 falls between index 99 and 100: the point before the
            // trigger is below the level, and the trigger point is at or above it.
            Assert.True(data.get_Ch1ViewData(99) < 50 && data.get_Ch1ViewData(100) >= 50);
            // 5 Hz を 0.05 ms ごと：4000 点で一周、振幅 500
            int[] cycle = Enumerable.Range(100, 4000).Select(data.get_Ch1ViewData).ToArray();
            // Index 4100 is one full cycle after index 100, so the two values agree within 1, and
            // the peak over that cycle lies within 5 of the amplitude 500.
            Assert.InRange(data.get_Ch1ViewData(4100) - cycle[0], -1, 1);
            Assert.InRange(cycle.Max(), 495, 500);
            // Over the same cycle the digital channel takes exactly two distinct values, so its
            // bit changes at least once.
            Assert.Equal(2, Enumerable.Range(100, 4000).Select(doc.Access.DigitalData.get_Ch1ViewBitData).Distinct().Count());
        }

        [Fact]
        public void HistoricalTraceIsReadAndReadAgainFromTheInvertersRecord()
        {
            RtmDoc doc = NewDoc(TraceMode.HIM, 1);      // 速度検出 M2
            Trigger(doc, 0, 2);                         // 0 r/min 立下り
            Assert.Equal(0, doc.Start(TraceMode.HIM, 0));
            WaitFor(() => doc.GetTraceStatus() == RtmDoc.TraceBackStatus.TraceBackTrgComp);
            Assert.True(doc.Stop((int)TraceMode.HIM));
            WrapTraceData data = Shown(doc);
            Assert.Equal((uint)TrgAccess.MaxPoints, data.Count);
            // Falling trigger at 0: the point before the trigger is positive, and the trigger
            // point is at or below zero.
            Assert.True(data.get_Ch1ViewData(99) > 0 && data.get_Ch1ViewData(100) <= 0);
            // Raw samples are copied now because the later check reads this same data object
            // again, after ClearGraphData and the re-read.
            int[] first = Enumerable.Range(0, (int)data.Count).Select(data.get_Ch1Data).ToArray();

            // 再読込：インバータに残った記録を読み直す
            Assert.Equal(0, doc.ReHistricalCommand(TraceMode.HIM));
            doc.Access.ClearGraphData();
            Assert.Equal(0, doc.ReStart(TraceMode.HIM));
            WaitFor(() => doc.GetTraceStatus() == RtmDoc.TraceBackStatus.TraceBackTrgComp);
            Assert.Equal(first, Enumerable.Range(0, (int)data.Count).Select(data.get_Ch1Data).ToArray());
        }

        [Fact]
        public void TraceBackBankReadGivesItsHeaderAndWaveformOnTheTrigger()
        {
            RtmDoc doc = NewDoc(TraceMode.TBM, 0, 2);   // 速度指令（低速）、トルク指令（高速）
            // Bank 0 of the simulator holds data, and its header is compared against
            // SimTrace.Banks[0].
            Assert.Equal(0, doc.ReadTraceBackBankInfo(0, TraceMode.TBM));
            // The fields are, in order: a data-present marker, the date as year/month/day without
            // zero padding, the time as HH:mm:ss, and the alarm name.
            string[] header = doc.GetTraceBackBankData("");
            SimTrace.Bank bank = SimTrace.Banks[0];
            DateTime t = bank.Time;
            Assert.Equal("データ有", header[0]);
            Assert.Equal(string.Format("{0}/{1}/{2}", t.Year, t.Month, t.Day), header[1]);
            Assert.Equal(t.ToString("HH:mm:ss"), header[2]);
            Assert.Equal("OC", header[3]);
            // The last-read alarm time joins the date and time fields with one space.
            Assert.Equal(header[1] + " " + header[2], doc.GetLastReadAlarmDateTime());

            Assert.Equal(0, doc.Start(TraceMode.TBM, 0));
            WaitFor(() => doc.GetTraceStatus() == RtmDoc.TraceBackStatus.TraceBackTrgComp);
            WrapTraceData data = Shown(doc);
            // A trace-back read holds PreHigh + PostHigh samples, the high-speed point counts.
            Assert.Equal((uint)(bank.PreHigh + bank.PostHigh), data.Count);
            // 高速点はそのまま、低速点は RelocateWaveData で高速点の間隔に並べ替わる（低速のトリガ点が高速の PreHigh 点目）
            Assert.Equal(data.get_Ch2Data(500), data.get_Ch2ViewData(500));
            // Low-speed channel 1 is spread onto the high-speed grid, so its last pre-trigger
            // point, PreLow - 1, lands on the high-speed trigger index, PreHigh.
            Assert.Equal(data.get_Ch1Data(bank.PreLow - 1), data.get_Ch1ViewData(bank.PreHigh));
        }

        [Fact]
        public void EmptyTraceBackBankHasNoData()
        {
            RtmDoc doc = NewDoc(TraceMode.TBM, 0);
            // Reading the header of the empty bank 2 still returns 0 but reports no data, and a
            // trace started on it ends in the no-data failure status instead of completing.
            Assert.Equal(0, doc.ReadTraceBackBankInfo(2, TraceMode.TBM));
            Assert.Equal("データ無", doc.GetTraceBackBankData("")[0]);
            Assert.Equal(0, doc.Start(TraceMode.TBM, 2));
            WaitFor(() => doc.GetTraceStatus() == RtmDoc.TraceBackStatus.TraceBackTrgGetFailed_NoBack);
        }

        [Fact]
        public void FreeRunningTraceSavedAndOpenedHoldsTheSameSamples()
        {
            RtmDoc doc = NewDoc(TraceMode.RTM, 0, 1);
            // Sampling time 1 instead of 0.05, and no trigger is armed here, so the trace runs
            // until Stop.
            doc.getRtmWaveInfo().m_stRtmWaveInf.nSamplingTime = 1;
            Assert.Equal(0, doc.Start(TraceMode.RTM, 0));
            // The trace is stopped once at least 100 samples are in, so the exact count varies and
            // is read afterwards.
            WaitFor(() => doc.Access.Data.Count >= 100);
            Assert.True(doc.Stop((int)TraceMode.RTM));
            WrapTraceData data = doc.Access.Data;
            int count = (int)data.Count;

            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".RT1");
            // count is passed as the number of samples to save, and a positive result is taken as
            // success.
            Assert.True(doc.SaveFile(path, TraceMode.RTM, 0, count, 0, 0, new string[12], 0, 1 << 20, "", 0) > 0);
            RtmDoc opened = new RtmDoc(TraceMode.RTM);
            // A new document reads the file back; every sample of both analog channels and of the
            // digital channel must match.
            opened.OpenFile(path, TraceMode.RTM);
            WrapTraceData read = opened.Access.Data;
            Assert.Equal((uint)count, read.Count);
            for (int i = 0; i < count; i++)
            {
                Assert.Equal(data.get_Ch1Data(i), read.get_Ch1Data(i));
                Assert.Equal(data.get_Ch2Data(i), read.get_Ch2Data(i));
                Assert.Equal(data.get_ChdData(i), read.get_ChdData(i));
            }
            // Building display data for the reopened document keeps the last channel 2 point equal
            // to its raw value.
            Assert.Equal(data.get_Ch2Data(count - 1), Shown(opened).get_Ch2ViewData(count - 1));
        }

        [Fact]
        public void FileWithAShortFirstLineIsNoTraceFile()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".RT1");
            // A single-line file is refused as both a real-time and a trace-back file.
            File.WriteAllText(path, "x\n");
            Assert.False(RealTimeTraceFileParser.EqualTraceFile(path, TraceMode.RTM));
            Assert.False(RealTimeTraceFileParser.EqualTraceFile(path, TraceMode.TBM));
        }
    }
}
