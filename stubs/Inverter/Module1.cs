/*
 * Stand-in for the inverter part of the maker's native library (Module1 globals of a C++/CLI
 * assembly, which can't be had or loaded here): memory release, model-code conversion, function-code
 * access and decimal places, answered by the simulated inverter (SimInverter); and the library's
 * native connection table stConnectedSetData.
 */
using System;
using System.Runtime.InteropServices;

internal static unsafe partial class Module1
{
    /// <summary>native の格納領域を解放する (Marshal.AllocHGlobal で確保したもの)</summary>
    public static void delete(void* p)
    {
        Marshal.FreeHGlobal((IntPtr)p);
    }

    /// <summary>
    /// 機器の機種コード・世代コードをアプリケーションの機種に変換する。
    /// 分かっている組は VG-X (機種 1, 世代 3) だけで、VG 系の機種 6 (画面の X_INV_KISYU_VG1) になる。他は 0 (不明)。
    /// </summary>
    public static ushort convertInverterKisyuCodeToApply(ushort code, ushort generation)
    {
        return (ushort)((code == 1 && generation == 3) ? VGX_LOADER.MainForm.X_INV_KISYU_VG1 : 0);
    }

    /// <summary>機能コードをまとめて読込む (種別 fAdrH[i], 番号 readNo[i])。0 = 正常</summary>
    public static int srvPrd_Para_FunctionsComRd(short kyoku, ushort num, byte* readNo, byte* fAdrH, ushort* readNum, ushort* values, ushort* status)
    {
        *readNum = 0;
        for (int i = 0; i < num; i++)
        {
            if (!SimInverter.Read(kyoku, fAdrH[i], readNo[i], out values[i]))
            {
                status[i] = 1;
                return 1;
            }
            status[i] = 0;
            (*readNum)++;
        }
        return 0;
    }

    /// <summary>機能コードをまとめて書込む (種別 fAdrH[i], 番号 writeNo[i])。0 = 正常</summary>
    public static int srvPrd_Para_FunctionsComWr(short kyoku, ushort num, byte* writeNo, byte* fAdrH, ushort* values, ushort* status)
    {
        for (int i = 0; i < num; i++)
        {
            if (!SimInverter.Write(kyoku, fAdrH[i], writeNo[i], values[i]))
            {
                status[i] = 1;
                return 1;
            }
            status[i] = 0;
        }
        return 0;
    }

    /// <summary>VG 系のデータフォーマットの小数点以下桁数 (FuncCodeForm の VG7 表示と同じ表)</summary>
    public static int srvPrd_wDecimalPoint_VG7Rd(ushort format, double maxFrequency)
    {
        switch (format)
        {
            case 2: case 6: case 25: return 1;
            case 3: case 7: return 2;
            case 4: case 8: return 3;
            default: return 0;
        }
    }

    /// <summary>VG 系以外のデータフォーマットの小数点以下桁数 (FuncCodeForm の表示と同じ表)</summary>
    public static int srvPrd_wDecimalPoint_XRd(ushort format, double maxFrequency)
    {
        switch (format)
        {
            case 3: case 4: return 1;
            case 5: case 6: case 11: case 22: return 2;
            case 7: case 8: return 3;
            case 23: return maxFrequency <= 400 * 18 ? 2 : 1;
            default: return 0;
        }
    }

    /// <summary>局番の機器との通信を開き、通信 ID を返す (応答がなければ -1)</summary>
    public static int Onc_Net_Open(short kyoku)
    {
        return SimInverter.IsOnline(kyoku) ? kyoku : -1;
    }

    /// <summary>通信を閉じる (シミュレータは回線を持たないので何もしない)</summary>
    public static void Onc_Net_Close(int commId)
    {
    }

    /// <summary>全設定を RAM から NVM へ保存する。0 = 正常 (シミュレータは常に保持している)</summary>
    public static int sendAllSave(short kyoku)
    {
        return SimInverter.IsOnline(kyoku) ? 0 : 1;
    }
}

/// <summary>
/// 通信ライブラリの接続状態の格納領域 (ヘッダ 16 バイト + CStConnectedSetDataLayout 32 台分)
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 2544)]
public unsafe struct stConnectedSetData
{
    public fixed byte header[16];
}
