/*
 * Wraps the Module1 device routines in static helpers that convert model codes, turn physical
 * values into 16-bit transfer words and back into text, and read or write function codes on a
 * connected inverter. ParseFuncCode uses the funcCodeKind table to split a function code string
 * into a kind byte and a number. These are passed by pointer to the single-item read or write
 * routine, and both throw on any nonzero result. ReadKyoku picks the station number from the
 * loader's connection index, and EverOpen and EndClose bracket a session. ReadZokusei scales
 * values by the decimal point that GetDecimalPoint chooses for the model family.
 */
using System;

/// <summary>
/// 機器とのデータ変換・通信を仲介するクラス
/// </summary>
public partial class PrdAdaptor
{
    public PrdAdaptor()
    {
    }

    /// <summary>
    /// VG 系の機種かを判定します
    /// </summary>
    /// <param name="model">機種</param>
    /// <returns>VG 系の機種なら true</returns>
    public static bool IsVG_Model(int model)
    {
        // Only model values 6 and 7 count as VG; GetDecimalPoint uses this to pick which
        // decimal-point routine runs.
        switch (model)
        {
            case 6:
            case 7:
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// 機種コードをアプリケーションの機種に変換します
    /// </summary>
    public static int ToModelOfApplication(ushort value)
    {
        return Module1.convertInverterKisyuCodeToApply(value, 2);
    }

    /// <summary>
    /// 機能コードをまとめて読込みます
    /// </summary>
    public static unsafe ushort ReadMonFuncCode(short kyoku, ushort nNumOfFunc, byte* pbyReadNo, byte* pbyFAdrH, ushort* pReadNum, ushort* pwValue, ushort* pwStatus)
    {
        // Any nonzero status from the batch read becomes an ArgumentException, so a normal return
        // always yields 0 and callers take results only from the output buffers.
        ushort result = (ushort)Module1.srvPrd_Para_FunctionsComRd(kyoku, nNumOfFunc, pbyReadNo, pbyFAdrH, pReadNum, pwValue, pwStatus);
        if (result != 0)
        {
            throw new ArgumentException();
        }
        return 0;
    }

    /// <summary>
    /// 機種コードと世代コードをアプリケーションの機種に変換します
    /// </summary>
    public static ushort ConvertInverterKisyuCodeToApply(ushort format, ushort generation)
    {
        return Module1.convertInverterKisyuCodeToApply(format, generation);
    }

    /// <summary>
    /// 値を転送データに変換します
    /// </summary>
    public static ushort ToUInt16(int kisyu, double value, ushort dataFormat)
    {
        // Passes zeros for every optional limit, so the transfer word depends only on the model,
        // the format and the value.
        return ToUInt16(kisyu, value, dataFormat, 0d, 0, 0d, 0, 0);
    }

    /// <summary>
    /// 値を転送データに変換します
    /// </summary>
    public static ushort ToUInt16(int kisyu, double value, ushort dataFormat, double maxFrequency, int initSetVal, double capaCopyInf, ushort cancelSts, ushort nmax)
    {
        PrdAdaptor.SZokusei zokusei = null;
        zokusei = ReadZokusei(kisyu, dataFormat, 0, value, maxFrequency, initSetVal, capaCopyInf, cancelSts, nmax);
        return zokusei.wTransferData;
    }

    /// <summary>
    /// 小数点位置を取得します
    /// </summary>
    public static int GetDecimalPoint(int kisyu, ushort dataFormat, double maxFrequency)
    {
        int result = 0;
        if (IsVG_Model(kisyu))
        {
            result = Module1.srvPrd_wDecimalPoint_VG7Rd(dataFormat, maxFrequency);
        }
        else
        {
            result = Module1.srvPrd_wDecimalPoint_XRd(dataFormat, maxFrequency);
        }
        return result;
    }

    /// <summary>
    /// 通信を終了します
    /// </summary>
    public static void EndClose(int nCommID)
    {
        Module1.Onc_Net_Close(nCommID);
    }

    /// <summary>
    /// 機能コードの頭文字と種別 (アドレス上位) の対応。SettingInfo.GetAnalogAddress と同じ表
    /// </summary>
    internal static readonly System.Collections.Generic.Dictionary<string, byte> funcCodeKind =
        new System.Collections.Generic.Dictionary<string, byte>
    {
        { "F", 0 }, { "E", 1 }, { "C", 2 }, { "P", 3 }, { "H", 4 }, { "A", 5 }, { "o", 6 }, { "S", 7 },
        { "M", 8 }, { "L", 9 }, { "r", 10 }, { "U", 11 }, { "n", 12 }, { "J", 13 }, { "y", 14 }, { "W", 15 },
        { "X", 16 }, { "Z", 17 }, { "b", 18 }, { "d", 19 }, { "!", 247 }, { "q", 248 }, { "i", 249 }, { "u", 250 },
        { "E1", 30 }, { "H1", 31 }, { "H2", 32 }, { "H3", 33 }, { "H4", 34 }, { "H5", 35 }, { "A1", 36 },
        { "o1", 37 }, { "o2", 38 }, { "U1", 39 }, { "SF", 40 }, { "M1", 41 }, { "M2", 42 },
        { "r1", 200 }, { "r2", 201 }, { "r3", 202 }, { "r4", 203 }, { "r5", 204 }, { "K", 205 }, { "K1", 206 },
        { "K2", 207 }, { "i0", 208 }, { "i1", 209 }, { "i2", 210 }, { "i3", 211 }, { "i4", 212 }, { "i5", 213 },
        { "i6", 214 }, { "n1", 215 }, { "n2", 216 }, { "0", 220 }, { "1", 221 }, { "2", 222 }, { "3", 221 },
    };

    /// <summary>
    /// 機能コード ("M104" など: 末尾 2 桁が番号、その前が頭文字) を種別と番号に分けます
    /// </summary>
    internal static void ParseFuncCode(string code, out byte kind, out byte no)
    {
        // A length below 3 is rejected because the last two characters are the number and at least
        // one must remain for the prefix. For example, "M104" gives prefix "M1" (kind 41) and "04"
        // (no 4), and "F01" gives kind 0, no 1. An unknown prefix or a non-numeric suffix throws.
        if (code == null || code.Length < 3
            || !funcCodeKind.TryGetValue(code.Substring(0, code.Length - 2), out kind)
            || !byte.TryParse(code.Substring(code.Length - 2), out no))
        {
            throw new ArgumentException("function code: " + code);
        }
    }

    /// <summary>
    /// 機能コードを 1 つ読込みます。失敗すると例外
    /// </summary>
    public static unsafe ushort ReadFuncCode(short kyoku, byte kind, byte no)
    {
        ushort readNum = 0;
        ushort value = 0;
        ushort status = 0;
        // The addresses of the locals serve as one-element arrays for a count of 1.
        // ReadMonFuncCode throws on failure, so value is returned only after a successful read;
        // readNum and status are discarded.
        ReadMonFuncCode(kyoku, 1, &no, &kind, &readNum, &value, &status);
        return value;
    }

    /// <summary>
    /// 対象インバータの機能コード ("M104" など) を読込みます。失敗すると例外
    /// </summary>
    public static ushort ReadFuncCode(string code)
    {
        byte kind;
        byte no;
        ParseFuncCode(code, out kind, out no);
        // The station comes from ReadKyoku, which yields -1 when there is no target; that value is
        // passed on as is.
        return ReadFuncCode(ReadKyoku(), kind, no);
    }

    /// <summary>
    /// 機能コード ("M104" など) を書込みます。失敗すると例外
    /// </summary>
    public static unsafe void WriteFuncCode(short kyoku, string code, ushort value)
    {
        byte kind;
        byte no;
        ushort status = 0;
        ParseFuncCode(code, out kind, out no);
        // value is a by-value parameter, so its address points to this call's own copy; the
        // one-item list is built the same way as in ReadFuncCode.
        if (Module1.srvPrd_Para_FunctionsComWr(kyoku, 1, &no, &kind, &value, &status) != 0)
        {
            throw new ArgumentException("write failed: " + code);
        }
    }

    /// <summary>
    /// 対象インバータの局番 (接続先 ID) を返します。対象がなければ -1
    /// </summary>
    public static unsafe short ReadKyoku()
    {
        int no = -1;
        // The loader writes an index into no; it is a position in the checked-inverter list, not
        // the station number itself.
        VGX_LOADER.API.Loader_Func_ConnectionNo_Get(&no);
        using (ConnectDoc doc = new ConnectDoc())
        {
            CONNECTINF[] list = doc.getConnectInfo().GetCheckedInvList();
            // no starts at -1, so an index the loader leaves unset fails this check too. A
            // negative index or one past the list end yields -1; otherwise the entry's nID is
            // narrowed to short.
            if (no < 0 || list.Length <= no)
            {
                return -1;
            }
            return (short)list[no].nID;
        }
    }

    /// <summary>
    /// 局番の機器との通信を開き、通信 ID を返します (EndClose で閉じる)。失敗は -1
    /// </summary>
    public static short EverOpen(short kyoku)
    {
        // The int handle is narrowed to short, so a -1 failure stays -1.
        return (short)Module1.Onc_Net_Open(kyoku);
    }

    /// <summary>
    /// 値とデータフォーマットから転送データと属性 (上位バイト = 小数点以下桁数) を求めます
    /// </summary>
    public static SZokusei ReadZokusei(int kisyu, ushort dataFormat, int kind, double value, double maxFrequency, int initSetVal, double capaCopyInf, ushort cancelSts, ushort nmax)
    {
        SZokusei zokusei = new SZokusei();
        zokusei.nDecimalPoint = GetDecimalPoint(kisyu, dataFormat, maxFrequency);
        // Example with decimal point 1: dStep is 0.1, value 50.5 becomes 505, and wZokuse is 1 <<
        // 8 = 256 (0x0100).
        zokusei.dStep = Math.Pow(10, -zokusei.nDecimalPoint);
        zokusei.dTransferData = value;
        // Math.Round uses banker's rounding for exact halves. The unchecked cast wraps negatives
        // to 16-bit two's complement, so -1 becomes 0xFFFF, and ints above 65535 keep only their
        // low 16 bits.
        zokusei.wTransferData = unchecked((ushort)(int)Math.Round(value / zokusei.dStep));
        zokusei.wZokuse = (ushort)(zokusei.nDecimalPoint << 8);
        return zokusei;
    }

    /// <summary>
    /// VG 系の転送データをデータフォーマットの文字列にします
    /// </summary>
    public static string ToVGDataFormatString(ushort value, ushort format, ushort motorMax)
    {
        // VG formats take their decimal point from the VG routine, with the motor maximum passed
        // in the frequency slot.
        return ToDecimalString(value, Module1.srvPrd_wDecimalPoint_VG7Rd(format, motorMax));
    }

    /// <summary>
    /// VG 系以外の転送データをデータフォーマットの文字列にします
    /// </summary>
    public static string ToMegaDataFormatString(ushort value, ushort format, ushort region, ushort capacity, ushort maxFrequency)
    {
        return ToDecimalString(value, Module1.srvPrd_wDecimalPoint_XRd(format, maxFrequency));
    }

    private static string ToDecimalString(ushort value, int decimalPoint)
    {
        // Reverses the scaling: value 1234 with decimal point 2 becomes 12.34 and prints with
        // exactly two decimals as "12.34". The decimal separator follows the current culture.
        return (value / Math.Pow(10, decimalPoint)).ToString("F" + decimalPoint);
    }

    /// <summary>
    /// データの属性
    /// </summary>
    public class SZokusei
    {
        public double dTransferData;
        public ushort wTransferData;
        public ushort wZokuse;
        public double dStep;
        public int nDecimalPoint;

        public SZokusei()
        {
        }
    }
}
