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
