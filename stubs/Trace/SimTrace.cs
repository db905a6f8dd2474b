/*
 * Stand-in for the trace side of the inverter (a device that can't be had here; the rest of the
 * simulated inverter is stubs/Inverter/SimInverter.cs): the signals its trace sources give, the
 * historical trace it has recorded and its trace-back banks.
 * - Analog source (function code kind/no.): a 5 Hz sine, phase-shifted by the code number, whose
 *   amplitude is the inverter's own value of that function code (1000 while that is 0); an unsigned
 *   source swings between 0 and the amplitude.
 * - Digital source (file no., bit): on in one half of the same 5 Hz cycle, phase-shifted by its bit.
 * - Trace-back banks: bank 0 holds the last alarm (OC, 10 minutes before the simulator started),
 *   bank 1 the one before (OU, 2 days before), bank 2 is empty. Their waveforms are the signals at
 *   the alarm time.
 * - Historical trace: the one recorded 1 minute before the simulator started (8000 points at the
 *   sampling time the trace window sets) until a historical trace is taken; then that one.
 * - An empty bank answers 0 for all its items.
 */
using System;

internal static class SimTrace
{
    /// <summary>信号の周波数 [Hz]</summary>
    public const double Hz = 5;

    /// <summary>トレースバックバンク（バンク項目 n00～n12 の内容）</summary>
    public class Bank
    {
        public bool HasData;
        public DateTime Time;           // トリガ（アラーム）発生日時
        public ushort Alarm;            // アラームコード
        public ushort HighIndex;        // サンプリング時間（高速）0:Acr 1:Acr×2
        public ushort LowIndex;         // サンプリング時間（低速）2～13
        public ushort PreHigh, PreLow, PostHigh, PostLow;   // トリガ前後のポイント数

        public ushort Word(int n)
        {
            if (!HasData) return 0;
            switch (n)
            {
                case 0: return 1;
                case 1: return (ushort)(((Time.Year - 2000) << 8) | Time.Month);
                case 2: return (ushort)((Time.Day << 8) | Time.Hour);
                case 3: return (ushort)((Time.Minute << 8) | Time.Second);
                case 4: return Alarm;
                case 5: return HighIndex;
                case 6: return LowIndex;
                case 8: return PreHigh;
                case 9: return PreLow;
                case 10: return PostHigh;
                case 11: return PostLow;
                default: return 0;      // 自局、ユーザトリガ検出なし
            }
        }
    }

    public static readonly Bank[] Banks;

    /// <summary>記録済みの履歴トレース（先頭の標本の時刻 [s]、周期 [s]（0：画面の設定する周期）、点数）。その間の信号を記録している</summary>
    public class Record
    {
        public double Start, Period;
        public int Count;
    }

    public static Record History;

    /// <summary>トレースバックのトリガ設定（SendTriggerInfo で送られたもの）</summary>
    public static RTM_WAVEINF TraceBackTrigger;

    static SimTrace()
    {
        DateTime now = DateTime.Now;
        now = now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));
        Banks = new Bank[] {
            new Bank { HasData = true, Time = now.AddMinutes(-10), Alarm = 20, HighIndex = 0, LowIndex = 3, PreHigh = 400, PostHigh = 1600, PreLow = 21, PostLow = 80 },
            new Bank { HasData = true, Time = now.AddDays(-2), Alarm = 30, HighIndex = 1, LowIndex = 4, PreHigh = 200, PostHigh = 800, PreLow = 11, PostLow = 40 },
            new Bank(),
        };
        History = new Record { Start = Seconds(now.AddMinutes(-1)), Period = 0, Count = 8000 };
    }

    /// <summary>信号の時刻 [s]（その日の経過秒）</summary>
    public static double Seconds(DateTime time)
    {
        return time.TimeOfDay.TotalSeconds;
    }

    /// <summary>アナログ源の時刻 t [s] の値</summary>
    public static int Analog(ANALOG_WAVEINF a, double t)
    {
        ushort code;
        SimInverter.Read(a.nInvNo, a.byFuncCodeKind, a.byFuncCodeNo, out code);
        double amp = (code != 0) ? code : 1000;
        double s = Math.Sin(2 * Math.PI * (Hz * t + a.byFuncCodeNo / 8.0));
        return (int)Math.Round(a.nSign != 0 ? amp * s : amp * (1 + s) / 2);
    }

    /// <summary>デジタル源の時刻 t [s] の値</summary>
    public static bool Digital(DIGITAL_WAVEINF d, double t)
    {
        return Math.Sin(2 * Math.PI * (Hz * t + (d.byFileNo * 8 + d.byBitPosi) / 16.0)) >= 0;
    }
}
