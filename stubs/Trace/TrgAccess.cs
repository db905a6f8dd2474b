/*
 * Stand-in for the maker's trace library (TrgAccess with its command block WrapTraceCommand and
 * WrapTraceBackBankReadInfo), which runs the inverter's trace functions over the line. Here it runs
 * them on the simulated inverter (SimInverter, SimTrace):
 * - real-time trace: a worker thread samples the chosen sources every nSamplingTime ms (by the
 *   clock) into the Wrap* buffers; with a trigger it keeps the last nNumOfPreTrig points until the
 *   trigger (level and edge per channel, OR/AND by Data.Orand) and then fills the buffer (the trigger
 *   sample sits at index nNumOfPreTrig); without one it runs free and drops the older half when full.
 * - historical trace: the same in the inverter's memory; once the points after the trigger are in,
 *   the inverter keeps it as its recorded trace and it is read into the buffers (ReHistricalCommand
 *   + ReStart read the recorded trace again).
 * - trace-back: reads a bank header (ReadTraceBackBankInfo) and the bank's waveform: analog channels
 *   with isHighSampling == 0 at the high sampling time, the others and digital at the low one; the
 *   trigger is the last of the pre-trigger points at either rate, as the trace window counts them.
 * Start and the reload name the inverter's model (RTM_WAVEINF.INVModel) from the connection table, as saved trace files give it.
 * Status words (GetTriggerStatus, GetRealTimeTraceStatus) use the bits of TriggerStatus/TraceStatus.
 */
using System;
using System.Diagnostics;
using System.Threading;
using VGX_RTM_Dialog;

/// <summary>トレースバックバンク読込み結果（バンク項目ごとに1ワード）</summary>
public class WrapTraceBackBankReadInfo
{
    internal ushort[] words = new ushort[0];

    /// <summary>K82：サンプリング種別（0～4）</summary>
    public int K82Setting { get; internal set; }

    public int this[int index]
    {
        get { return words[index]; }
    }
}

/// <summary>トレースコマンドの状態</summary>
public class WrapTraceCommand
{
    private readonly WrapTraceBackBankReadInfo bankInfo = new WrapTraceBackBankReadInfo();

    public WrapTraceBackBankReadInfo TraceBackBankReadInfo
    {
        get { return bankInfo; }
    }

    public bool IsAutoTrace { get; set; }
    public bool IsBufferFull { get; set; }
}

public unsafe class TrgAccess
{
    public enum CommNotifyInfo { DE_ERR_OK = 0, DE_ERR_NG = -1 }

    public enum StartKind { RealTimeTrace, HistoricalTrace, TraceBack }

    public enum CommandNotifyErrorInfo { ER_NP_WAVE_FORM = -6 }

    /// <summary>GetTriggerStatus のビット</summary>
    [Flags]
    public enum TriggerStatus { WaitTrigger = 0x0001, Tracing = 0x0002, Start = 0x0004, Stop = 0x0008, RingBufferWrapped = 0x2000 }

    /// <summary>GetRealTimeTraceStatus のビット</summary>
    [Flags]
    public enum TraceStatus { NackError = 0x0001, CommError = 0x0002, AllError = 0x0004, FileError = 0x0008, Discontinuous = 0x0010 }

    /// <summary>トレースバッファの点数とプレトリガの上限</summary>
    public const int MaxPoints = 8000;
    public const int MaxPreTrig = 500;

    private const byte KindK = 205;     // 機能コード K (K74: バンク番号, K82: サンプリング種別)

    public readonly WrapTraceData Data = new WrapTraceData();
    public readonly WrapTraceDigitalDataArea DigitalData = new WrapTraceDigitalDataArea();
    public readonly WrapTraceDigitalGritchArea DigitalGritch = new WrapTraceDigitalGritchArea();
    public readonly WrapTraceCommand TraceCommand = new WrapTraceCommand();

    private RTM_WAVEINF wave = new RTM_WAVEINF();
    private TraceMode mode;
    private Thread thread;
    private volatile bool stopRequest;
    private volatile TriggerStatus phase;
    private volatile bool ringWrapped;
    private volatile int error;
    private bool reload;
    private int lastBank;
    private readonly bool[] latched = new bool[Define.RTM_MAXANALOGBLOCKS + Define.RTM_MAXDIGITALBLOCKS];

    public bool SetWaveData(RTM_WAVEINF inf, TraceMode mode)
    {
        if (inf.nNumOfAnalogCh < 0 || inf.nNumOfAnalogCh > Define.RTM_MAXANALOGBLOCKS
            || inf.nNumOfDigitalCh < 0 || inf.nNumOfDigitalCh > Define.RTM_MAXDIGITALBLOCKS
            || inf.nNumOfPreTrig < 0 || inf.nNumOfPreTrig > MaxPreTrig) {
            return false;
        }
        wave = inf;
        this.mode = mode;
        return true;
    }

    public int Start(StartKind kind, int bank)
    {
        if (WatchThread()) {
            return -7;
        }
        if (!Online()) {
            return -1;
        }
        if (kind != StartKind.TraceBack && (SamplingMs() <= 0 || (kind == StartKind.HistoricalTrace && !HasTrigger()))) {
            return (int)DBGIf.DE_ERR_POINT_OVER;
        }
        lastBank = bank;
        Begin(kind == StartKind.RealTimeTrace ? RunRealTime : kind == StartKind.HistoricalTrace ? (ThreadStart)RunHistorical : RunTraceBack);
        return 0;
    }

    public bool Stop(int stopMode)
    {
        bool running = WatchThread();
        ThreadStop();
        if (running && mode != TraceMode.RTM) {
            Data.Status = (int)RtmDoc.TraceBackStatus.Cancel;
        }
        return Online();
    }

    public void ThreadStop()
    {
        if (thread != null) {
            stopRequest = true;
            thread.Join();
            thread = null;
        }
        phase = TriggerStatus.Stop;
    }

    public bool WatchThread()
    {
        return thread != null && thread.IsAlive;
    }

    public int ReStart(RTM_WAVEINF inf)
    {
        if (mode == TraceMode.HIM && reload && !WatchThread()) {
            reload = false;
            Begin(ReadHistory);
            return 0;
        }
        return Start(mode == TraceMode.RTM ? StartKind.RealTimeTrace : mode == TraceMode.HIM ? StartKind.HistoricalTrace : StartKind.TraceBack, lastBank);
    }

    // 記録済み履歴トレースの再読込み要求
    public int ReHistricalCommand(RTM_WAVEINF inf)
    {
        if (!Online()) {
            return -1;
        }
        reload = true;
        return 0;
    }

    public int SendTriggerInfo(TraceMode mode)
    {
        if (!Online()) {
            return -1;
        }
        SimTrace.TraceBackTrigger = wave;
        return 0;
    }

    public int ReadTraceBackBankInfo(int bankNo, TRACE_BACK_BANK_INFO table)
    {
        ushort k82;
        if (table == null || table.items.Length == 0) {
            return -1;
        }
        if (bankNo < 0 || bankNo >= SimTrace.Banks.Length) {
            return -3;
        }
        int kyoku = wave.astAnalogCh[0].nInvNo;
        if (!SimInverter.Write(kyoku, KindK, 74, (ushort)bankNo) || !SimInverter.Read(kyoku, KindK, 82, out k82)) {
            return -2;
        }
        WrapTraceBackBankReadInfo info = TraceCommand.TraceBackBankReadInfo;
        info.words = new ushort[table.items.Length];
        for (int i = 0; i < table.items.Length; i++) {
            info.words[i] = SimTrace.Banks[bankNo].Word(table.items[i].funcNo);
        }
        info.K82Setting = k82;
        lastBank = bankNo;
        return 0;
    }

    public short GetTriggerStatus()
    {
        return (short)(phase | (ringWrapped ? TriggerStatus.RingBufferWrapped : 0));
    }

    public ushort GetRealTimeTraceStatus()
    {
        return (ushort)error;
    }

    public void ResetOffRingBuffSts()
    {
        ringWrapped = false;
    }

    public void ClearGraphData()
    {
        Data.Count = 0;
        Data.Savecount = 0;
    }

    // パックされたデジタルデータ（ChdData）をチャンネルごとのビットに展開する
    public void UpdateDigitalData()
    {
        byte*[] bits = DigitalRefs(false);
        for (int i = 0; i < Data.Count; i++) {
            int d = Data.get_ChdData(i);
            for (int ch = 0; ch < bits.Length; ch++) {
                bits[ch][i] = (byte)((d >> ch) & 1);
            }
        }
    }

    // 表示用バッファへ写す
    public void MakeVisibleWaveData()
    {
        int count = (int)Data.Count;
        int*[] raw = AnalogRefs(false), view = AnalogRefs(true);
        for (int ch = 0; ch < raw.Length; ch++) {
            for (int i = 0; i < count; i++) view[ch][i] = raw[ch][i];
        }
        byte*[] bits = DigitalRefs(false), viewBits = DigitalRefs(true);
        for (int ch = 0; ch < bits.Length; ch++) {
            for (int i = 0; i < count; i++) viewBits[ch][i] = bits[ch][i];
        }
    }

    private int*[] AnalogRefs(bool view)
    {
        WrapTraceData d = Data;
        return view
            ? new int*[] { d.Ch1ViewReference, d.Ch2ViewReference, d.Ch3ViewReference, d.Ch4ViewReference, d.Ch5ViewReference, d.Ch6ViewReference, d.Ch7ViewReference, d.Ch8ViewReference }
            : new int*[] { d.Ch1Reference, d.Ch2Reference, d.Ch3Reference, d.Ch4Reference, d.Ch5Reference, d.Ch6Reference, d.Ch7Reference, d.Ch8Reference };
    }

    private byte*[] DigitalRefs(bool view)
    {
        WrapTraceDigitalDataArea d = DigitalData;
        return view
            ? new byte*[] { d.Ch1ViewReference, d.Ch2ViewReference, d.Ch3ViewReference, d.Ch4ViewReference, d.Ch5ViewReference, d.Ch6ViewReference, d.Ch7ViewReference, d.Ch8ViewReference,
                            d.Ch9ViewReference, d.Ch10ViewReference, d.Ch11ViewReference, d.Ch12ViewReference, d.Ch13ViewReference, d.Ch14ViewReference, d.Ch15ViewReference, d.Ch16ViewReference }
            : new byte*[] { d.Ch1Reference, d.Ch2Reference, d.Ch3Reference, d.Ch4Reference, d.Ch5Reference, d.Ch6Reference, d.Ch7Reference, d.Ch8Reference,
                            d.Ch9Reference, d.Ch10Reference, d.Ch11Reference, d.Ch12Reference, d.Ch13Reference, d.Ch14Reference, d.Ch15Reference, d.Ch16Reference };
    }

    #region 模擬インバータでのトレース

    private void Begin(ThreadStart work)
    {
        wave.INVModel = ModelName(wave.astAnalogCh[0].nInvNo);
        Data.CreateChannelBuffer(MaxPoints * sizeof(int));
        DigitalData.CreateBuffer(MaxPoints);
        DigitalGritch.CreateBuffer(MaxPoints);
        Data.Count = 0;
        Data.Savecount = 0;
        Data.Status = (int)RtmDoc.TraceBackStatus.Tracing;
        stopRequest = false;
        ringWrapped = false;
        error = 0;
        phase = TriggerStatus.Start;
        Array.Clear(latched, 0, latched.Length);
        thread = new Thread(() => {
            try {
                work();
            } catch (Exception) {
                error |= (int)TraceStatus.AllError;
            }
            phase = TriggerStatus.Stop;
        });
        thread.IsBackground = true;
        thread.Start();
    }

    // 接続テーブルで ID が invNo の局の機種名（接続画面と同じく ConnectionApi.getState で読む）
    private static string ModelName(int invNo)
    {
        string name = "";
        int index = Array.FindIndex(SimInverter.Stations, s => s != null && s.nid == invNo);
        if (index >= 0) new VGX_LOADER.FormSource.ConnectionForm.ConnectionApi().getState(index, ref name);
        return name;
    }

    private bool Online()
    {
        for (int ch = 0; ch < wave.nNumOfAnalogCh; ch++) {
            if (!SimInverter.IsOnline(wave.astAnalogCh[ch].nInvNo)) return false;
        }
        for (int ch = 0; ch < wave.nNumOfDigitalCh; ch++) {
            if (!SimInverter.IsOnline(wave.astDigitalCh[ch].nInvNo)) return false;
        }
        return true;
    }

    private bool HasTrigger()
    {
        for (int ch = 0; ch < wave.nNumOfAnalogCh; ch++) {
            if (wave.astAnalogCh[ch].bTrgFlg == 1) return true;
        }
        for (int ch = 0; ch < wave.nNumOfDigitalCh; ch++) {
            if (wave.astDigitalCh[ch].bTrgFlg == 1) return true;
        }
        return false;
    }

    // 表示単位のアナログ値
    private static double Disp(ANALOG_WAVEINF a, double t)
    {
        return (double)SimTrace.Analog(a, t) * a.conversionFormula.Multiplication / a.conversionFormula.Division;
    }

    // 時刻 t の標本（直前の標本は tPrev）でトリガが成立したか。OR: どれかが成立、AND: すべてが成立（エッジは成立済みを含む）
    private bool Triggered(double t, double tPrev)
    {
        bool any = false, all = true;
        for (int ch = 0; ch < wave.nNumOfAnalogCh; ch++) {
            ANALOG_WAVEINF a = wave.astAnalogCh[ch];
            if (a.bTrgFlg != 1) continue;
            double v = Disp(a, t), p = Disp(a, tPrev);
            bool hit = (a.byTrgEdge == D_WaveDetailsSetting.EDGE_UP && p < a.fTrgValue && v >= a.fTrgValue)
                || (a.byTrgEdge == D_WaveDetailsSetting.EDGE_DOWN && p > a.fTrgValue && v <= a.fTrgValue);
            any |= hit;
            all &= latched[ch] |= hit;
        }
        for (int ch = 0; ch < wave.nNumOfDigitalCh; ch++) {
            DIGITAL_WAVEINF d = wave.astDigitalCh[ch];
            if (d.bTrgFlg != 1) continue;
            bool v = SimTrace.Digital(d, t), p = SimTrace.Digital(d, tPrev);
            bool hit = (d.byTrgEdge == D_WaveDetailsSetting.EDGE_UP && !p && v) || (d.byTrgEdge == D_WaveDetailsSetting.EDGE_DOWN && p && !v)
                || (d.byTrgEdge == D_WaveDetailsSetting.EDGE_L_LEVEL && !v) || (d.byTrgEdge == D_WaveDetailsSetting.EDGE_H_LEVEL && v);
            any |= hit;
            all &= (d.byTrgEdge >= D_WaveDetailsSetting.EDGE_L_LEVEL) ? hit : (latched[Define.RTM_MAXANALOGBLOCKS + ch] |= hit);
        }
        return (Data.Orand != 0) ? all : any;
    }

    // 標本 index に値を書く。高速チャンネル（トレースバックで isHighSampling == 0）は時刻 tHigh、その他は tLow
    private void Put(int*[] raw, int index, double tHigh, double tLow)
    {
        for (int ch = 0; ch < wave.nNumOfAnalogCh; ch++) {
            ANALOG_WAVEINF a = wave.astAnalogCh[ch];
            raw[ch][index] = SimTrace.Analog(a, (a.isHighSampling == 0) ? tHigh : tLow);
        }
        int bits = 0;
        for (int ch = 0; ch < wave.nNumOfDigitalCh; ch++) {
            if (SimTrace.Digital(wave.astDigitalCh[ch], tLow)) bits |= 1 << ch;
        }
        Data.set_ChdData(index, bits);
    }

    // 標本番号 first から count 点（周期 period [s]、標本0の時刻 t0）をバッファ先頭から書く
    private void Window(int*[] raw, double t0, double period, long first, int count)
    {
        for (int i = 0; i < count; i++) {
            double t = t0 + (first + i) * period;
            Put(raw, i, t, t);
        }
        Data.Count = (uint)count;
    }

    // 時計に合わせて周期 period [s] で標本を進める（標本 n の時刻は t0 + n×period）。トリガがあれば
    // n ≧ pre からトリガを待ち（待つ間は onWait(n)）、トリガ点 trg からは標本ごとに onSample(n, trg)。
    // onSample が false を返すか、停止要求か、インバータが応答しなくなると終わる
    private void Sample(int pre, double period, double t0, Action<long> onWait, Func<long, long, bool> onSample)
    {
        long trg = HasTrigger() ? -1 : 0;
        Stopwatch clock = Stopwatch.StartNew();
        for (long n = 0; !stopRequest; Thread.Sleep(5)) {
            if (!Online()) {
                error |= (int)TraceStatus.CommError;
                return;
            }
            for (long due = (long)(clock.Elapsed.TotalSeconds / period); n < due; n++) {
                double t = t0 + n * period;
                if (trg < 0) {
                    if (n < pre || !Triggered(t, t - period)) continue;
                    trg = n;
                }
                phase = TriggerStatus.Tracing;
                if (!onSample(n, trg)) return;
            }
            if (trg < 0) {
                phase = TriggerStatus.WaitTrigger;
                onWait(n);
            }
        }
    }

    // サンプリング周期 [ms]：「時間設定」(インデックス 0～2) はインバータの K82 から求める
    private double SamplingMs()
    {
        ushort k82;
        if (wave.nSamplingIndex > 2 || !SimInverter.Read(wave.astAnalogCh[0].nInvNo, KindK, 82, out k82)) {
            return wave.nSamplingTime;
        }
        return (wave.nSamplingIndex < 2 ? wave.GetHighSamplingTime_us(wave.nSamplingIndex, k82) : wave.GetLowSamplingTime_us(k82)) / 1000.0;
    }

    private void RunRealTime()
    {
        int*[] raw = AnalogRefs(false);
        int pre = wave.nNumOfPreTrig;
        double period = SamplingMs() / 1000.0, t0 = SimTrace.Seconds(DateTime.Now);
        bool free = !HasTrigger();
        Sample(pre, period, t0, n => Window(raw, t0, period, Math.Max(n - pre, 0), (int)Math.Min(n, pre)), (n, trg) => {
            if (n == trg && !free) {
                Window(raw, t0, period, n - pre, pre);      // トリガ前の点
            }
            if (Data.Count == MaxPoints) {
                // リングバッファ：古い半分を捨てる
                int half = MaxPoints / 2;
                for (int ch = 0; ch < raw.Length; ch++) {
                    for (int i = 0; i < half; i++) raw[ch][i] = raw[ch][i + half];
                }
                for (int i = 0; i < half; i++) Data.set_ChdData(i, Data.get_ChdData(i + half));
                Data.Count = (uint)half;
                Data.Savecount = half;
                ringWrapped = true;
                TraceCommand.IsBufferFull = true;
            }
            double t = t0 + n * period;
            Put(raw, (int)Data.Count, t, t);
            Data.Count++;
            return free || Data.Count < MaxPoints;
        });
    }

    // インバータのメモリにトレースし、トリガ後の点がそろったら記録として残して読み込む
    private void RunHistorical()
    {
        int pre = wave.nNumOfPreTrig;
        double period = SamplingMs() / 1000.0, t0 = SimTrace.Seconds(DateTime.Now);
        long first = -1;
        Sample(pre, period, t0, n => { }, (n, trg) => {
            if (n - trg + pre + 1 < MaxPoints) return true;
            first = trg - pre;
            return false;
        });
        if (first < 0) {
            return;
        }
        SimTrace.History = new SimTrace.Record { Start = t0 + first * period, Period = period, Count = MaxPoints };
        ReadHistory();
    }

    // 記録済みの履歴トレースを読み込む
    private void ReadHistory()
    {
        SimTrace.Record record = SimTrace.History;
        Data.Status = (int)RtmDoc.TraceBackStatus.TracingRecData;
        Window(AnalogRefs(false), record.Start, record.Period > 0 ? record.Period : SamplingMs() / 1000.0, 0, record.Count);
        Data.Status = (int)RtmDoc.TraceBackStatus.Terminate;
    }

    // 低速サンプリング時間 [ms]（番号 3～13）
    private static readonly double[] LowMs = { 0, 0, 0, 1, 2, 5, 10, 20, 30, 50, 100, 200, 500, 1000 };

    // バンクの波形を読み込む。トリガ前のポイント数はトリガ点を含む（トリガは高速点で PreHigh - 1、低速点で PreLow - 1 番目）
    private void RunTraceBack()
    {
        ushort k82;
        if (lastBank < 0 || lastBank >= SimTrace.Banks.Length || !SimTrace.Banks[lastBank].HasData
            || !SimInverter.Read(wave.astAnalogCh[0].nInvNo, KindK, 82, out k82)) {
            Data.Status = (int)RtmDoc.TraceBackStatus.NoData;
            return;
        }
        SimTrace.Bank bank = SimTrace.Banks[lastBank];
        double high = wave.GetHighSamplingTime_us(bank.HighIndex, k82) / 1e6;
        double low = ((bank.LowIndex == 2) ? wave.GetAsr_us(k82) * 2 : LowMs[bank.LowIndex] * 1000) / 1e6;
        bool mixed = false;
        for (int ch = 0; ch < wave.nNumOfAnalogCh; ch++) {
            mixed |= wave.astAnalogCh[ch].isHighSampling == 0;
        }
        int count = Math.Min(mixed ? bank.PreHigh + bank.PostHigh : bank.PreLow + bank.PostLow, MaxPoints);
        double tTrg = SimTrace.Seconds(bank.Time);
        int*[] raw = AnalogRefs(false);
        Data.Status = (int)RtmDoc.TraceBackStatus.TracingRecData;
        for (int i = 0; i < count && !stopRequest; i++) {
            Put(raw, i, tTrg + (i - bank.PreHigh + 1) * high, tTrg + (i - bank.PreLow + 1) * low);
        }
        Data.Count = (uint)count;
        Data.Status = (int)RtmDoc.TraceBackStatus.Terminate;
    }

    #endregion
}
