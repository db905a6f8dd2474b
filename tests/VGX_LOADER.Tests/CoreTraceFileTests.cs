/*
 * Round-trips real-time (RTM) and trace-back (TBM) traces through RealTimeTraceFileParser.
 * TraceToSave fills a wave header and a five-sample buffer and returns the parser that saves them.
 * A fresh parser from NewParser then reads the file into new objects, and AssertSameTrace compares
 * header fields and samples. Other tests check that wrong trace kinds or extensions throw
 * ArgumentException, and that SettingInfo reads the shipped model definition.
 */
using System;
using System.IO;
using Xunit;

namespace VGX_LOADER.Tests
{
    public class CoreTraceFileTests
    {
        private const int Samples = 5;

        /// <summary>
        /// Each call makes its own random directory, so tests can reuse names like trace.RT1
        /// without colliding.
        /// </summary>
        private static string TempFile(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        // RtmDoc の組み立てと同じ：波形情報とトレースバッファをパーサに渡す
        private static RealTimeTraceFileParser NewParser(TraceMode mode, out RtmWaveInfo wave, out WrapTraceData data)
        {
            // The parser keeps the wave and data objects handed out here, so Read fills exactly
            // what the caller gets back.
            wave = new RtmWaveInfo(mode);
            data = new WrapTraceData();
            return new RealTimeTraceFileParser(wave, data, new WrapTraceDigitalDataArea(), new WrapTraceDigitalGritchArea());
        }

        private static RealTimeTraceFileParser TraceToSave(TraceMode mode, out RtmWaveInfo wave, out WrapTraceData data)
        {
            RealTimeTraceFileParser parser = NewParser(mode, out wave, out data);
            RTM_WAVEINF inf = wave.m_stRtmWaveInf;
            inf.INVModel = "VGX";
            inf.nSamplingTime = 1;
            inf.nNumOfPreTrig = 2;
            inf.nNumOfAnalogCh = 8;
            inf.nNumOfDigitalCh = 16;
            inf.byTrgCondition = 1;
            inf.astAnalogCh[3].szWaveName = "速度検出";
            inf.astAnalogCh[3].bTrgFlg = 1;
            inf.astAnalogCh[3].fTrgValue = 12.5f;
            inf.astDigitalCh[4].szWaveName = "FWD";
            inf.astDigitalCh[4].bTrgFlg = 1;      // 立ち上がり(0)とは別に保存される
            inf.stGrpPos.nChXBias[2] = 40000;     // 符号なし
            inf.stGrpPos.nChYBias[9] = -30;
            inf.stGrpPos.byGraphTime = 3;
            data.Count = Samples;
            data.CreateChannelBuffer(Samples * 4);
            // Sample i holds i*10 on channel 1 and -i on channel 8, and the digital word
            // alternates by parity; for i=3 that gives 30, -3 and 0x0002.
            for (int i = 0; i < Samples; i++)
            {
                data.set_Ch1Data(i, i * 10);
                data.set_Ch8Data(i, -i);
                data.set_ChdData(i, (i & 1) == 0 ? 0x8001 : 0x0002);
            }
            return parser;
        }

        /// <summary>
        /// first shifts the expected values for split files: read sample i must equal original
        /// sample first+i, so with first=1, ch1 of sample 0 is 10.
        /// </summary>
        private static void AssertSameTrace(RtmWaveInfo wave, WrapTraceData data, int first)
        {
            RTM_WAVEINF inf = wave.m_stRtmWaveInf;
            Assert.Equal("VGX", inf.INVModel);
            Assert.Equal(2, inf.nNumOfPreTrig);
            Assert.Equal(1, inf.byTrgCondition);
            Assert.Equal("速度検出", inf.astAnalogCh[3].szWaveName);
            Assert.Equal(12.5f, inf.astAnalogCh[3].fTrgValue);
            Assert.Equal("FWD", inf.astDigitalCh[4].szWaveName);
            Assert.Equal(1, inf.astDigitalCh[4].bTrgFlg);
            Assert.Equal(40000, inf.stGrpPos.nChXBias[2]);
            Assert.Equal(-30, inf.stGrpPos.nChYBias[9]);
            Assert.Equal(3, inf.stGrpPos.byGraphTime);
            for (int i = 0; i < data.Count; i++)
            {
                Assert.Equal((first + i) * 10, data.get_Ch1Data(i));
                Assert.Equal(-(first + i), data.get_Ch8Data(i));
                Assert.Equal(((first + i) & 1) == 0 ? 0x8001 : 0x0002, data.get_ChdData(i));
            }
        }

        /// <summary>
        /// A new array on each call lets a test edit its copy; the 12 fields, ending in an empty
        /// one, must read back unchanged.
        /// </summary>
        private static string[] Bank()
        {
            return new[] { "1", "2024/1/2", "03:04:05", "OC1", "0.05", "1", "0", "10", "20", "30", "40", "" };
        }

        [Fact]
        public void TraceWrittenToCsvReadsBackTheSame()
        {
            RtmWaveInfo wave;
            WrapTraceData data;
            string path = TempFile("trace.csv");    // 小文字の拡張子も CSV
            // For CSV, Write returns 1 on success.
            Assert.Equal(1, TraceToSave(TraceMode.RTM, out wave, out data).Write(path, TraceMode.RTM, 0, Samples, 1, 2, Bank(), 0, 0, "", 0));

            Assert.True(RealTimeTraceFileParser.EqualTraceFile(path, TraceMode.RTM));
            string[] bank = NewParser(TraceMode.RTM, out wave, out data).Read(path, TraceMode.RTM);
            Assert.Equal(Bank(), bank);
            Assert.Equal((uint)Samples, data.Count);
            AssertSameTrace(wave, data, 0);
        }

        // 遡及トレースの CSV：高速チャンネルは高速側の標本数まで書き、標本数より後ろの空欄も読み戻せる
        [Fact]
        public void TraceBackCsvKeepsHighSpeedSamplesAndReadsBlankCells()
        {
            RtmWaveInfo wave;
            WrapTraceData data;
            string path = TempFile("traceback.csv");
            RealTimeTraceFileParser parser = TraceToSave(TraceMode.TBM, out wave, out data);
            // Analog channel 0 is marked as a high-speed channel.
            wave.m_stRtmWaveInf.astAnalogCh[0].isHighSampling = 1;
            string[] bank = Bank();
            bank[7] = "2"; bank[8] = "1"; bank[9] = "2"; bank[10] = "1";     // 高速 4 点、低速 2 点
            Assert.Equal(1, parser.Write(path, TraceMode.TBM, 0, Samples, 1, 2, bank, 0, 0, "", 0));

            NewParser(TraceMode.TBM, out wave, out data).Read(path, TraceMode.TBM);
            Assert.Equal(30, data.get_Ch1Data(3));
            // The high-speed channel keeps its first four samples (index 3 is 30), and the blank
            // cell at index 4 reads back as 0.
            Assert.Equal(0, data.get_Ch1Data(4));
            // Digital data stops at the low-speed count, so index 3 reads 0 although 0x0002 was
            // written.
            Assert.Equal(0, data.get_ChdData(3));
        }

        [Fact]
        public void TraceWrittenToRt1ReadsBackTheSameAndSplitsBySampleCount()
        {
            RtmWaveInfo wave;
            WrapTraceData data;
            string path = TempFile("trace.RT1");
            RealTimeTraceFileParser parser = TraceToSave(TraceMode.RTM, out wave, out data);
            int size = parser.Write(path, TraceMode.RTM, 0, Samples, 0, 0, Bank(), 0, 1 << 20, "", 0);
            // For RT1, Write returns the byte size, which matches the file on disk.
            Assert.Equal(new FileInfo(path).Length, size);
            Assert.True(RealTimeTraceFileParser.EqualTraceFile(path, TraceMode.RTM));
            // An RTM file is not taken as a HIM trace.
            Assert.False(RealTimeTraceFileParser.EqualTraceFile(path, TraceMode.HIM));

            string[] bank = NewParser(TraceMode.RTM, out wave, out data).Read(path, TraceMode.RTM);
            Assert.Equal(Bank(), bank);
            Assert.Equal((uint)Samples, data.Count);
            AssertSameTrace(wave, data, 0);

            // 分割保存：2点目から2点だけ
            string part = TempFile("part.rt1");
            // Starting at index 1 with a count of 2 saves samples 1 and 2 only, which
            // AssertSameTrace checks with first=1.
            Assert.True(parser.Write(part, TraceMode.RTM, 1, Samples, 0, 0, Bank(), 2, 1 << 20, "", 0) > 0);
            NewParser(TraceMode.RTM, out wave, out data).Read(part, TraceMode.RTM);
            Assert.Equal(2u, data.Count);
            AssertSameTrace(wave, data, 1);
        }

        [Fact]
        public void TraceFileOfAnotherKindOrExtensionIsRefused()
        {
            RtmWaveInfo wave;
            WrapTraceData data;
            string csv = TempFile("trace.CSV");
            TraceToSave(TraceMode.RTM, out wave, out data).Write(csv, TraceMode.RTM, 0, Samples, 0, 0, Bank(), 0, 0, "", 0);
            string rt1 = TempFile("trace.RT1");
            TraceToSave(TraceMode.RTM, out wave, out data).Write(rt1, TraceMode.RTM, 0, Samples, 0, 0, Bank(), 0, 0, "", 0);
            // The RTM content copied under a .HT1 name is still refused by a HIM read, as is the
            // CSV.
            string ht1 = Path.ChangeExtension(rt1, ".HT1");
            File.Copy(rt1, ht1);

            Assert.Throws<ArgumentException>(() => NewParser(TraceMode.HIM, out wave, out data).Read(csv, TraceMode.HIM));
            Assert.Throws<ArgumentException>(() => NewParser(TraceMode.HIM, out wave, out data).Read(ht1, TraceMode.HIM));
            // A .TXT extension is refused for both reading and writing.
            Assert.Throws<ArgumentException>(() => NewParser(TraceMode.RTM, out wave, out data).Read(Path.ChangeExtension(csv, ".TXT"), TraceMode.RTM));
            Assert.Throws<ArgumentException>(() => TraceToSave(TraceMode.RTM, out wave, out data).Write(Path.ChangeExtension(csv, ".TXT"), TraceMode.RTM, 0, Samples, 0, 0, Bank(), 0, 0, "", 0));
        }

        [Fact]
        public void SettingInfoReadsTheShippedModelFile()
        {
            SettingInfo info = new MainDoc().getSettingInfo();
            // Station value 5 maps to model code 1 and generation 3, the key pair used for every
            // lookup below.
            Assert.Equal(1, info.getbyKisyuCode(5));
            Assert.Equal(3, info.getbyGenerationCode(5));
            KISYUINF kisyu = info.getInvInfo(1, 3).m_kisyuInfo;
            Assert.Equal(1, kisyu.bRealTraceEnable);
            Assert.Equal(1, kisyu.bTraceBackEnable);

            // Each read call loads its table; the matching get call below depends on it having
            // run.
            info.readAnalogSourceInfo(TraceMode.RTM);
            info.readDigitalSourceInfo(TraceMode.RTM);
            info.readRealTimeTraceInfo(TraceMode.RTM);
            info.readTraceBackBankSetting();

            ANALOGUEINF analog = info.getAnalogSourceInfo(1, 3);
            Assert.Equal(8, analog.nNumofItem);
            Assert.Equal("速度指令", analog.astAnalogItem[0].szName);
            Assert.Equal(8, analog.astAnalogItem[0].byFuncCodeKind);       // M
            // The conversion formula of analog item 2 turns the raw value -123 into "-12.3".
            Assert.Equal("-12.3", analog.astAnalogItem[2].conversionFormula.ToDisp(-123));

            DIGITALINF digital = info.getDigitalSourceInfo(1, 3);
            Assert.Equal(2, digital.nNumofBlock);
            Assert.Equal("運転状態", digital.astDigitalBlock[1].szBlockName);
            Assert.Equal(4, digital.astDigitalBlock[1].nNumofItem);
            Assert.Equal(31, digital.astDigitalBlock[1].astDigitaItem[3].byFuncCodeKind);   // H1

            Assert.Equal(8000, info.getRealTimeTraceInfo(1, 3).nNumOfRealMaxData);
            TRACE_BACK_BANK_INFO bank = info.getTraceBackBankSetting(1, 3);
            Assert.Equal(13, bank.items.Length);
            Assert.Equal("バンクステータス", bank.items[0].name);
            Assert.Equal(12, bank.items[0].funcKind);      // n
        }
    }
}
