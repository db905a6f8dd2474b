/*
 * Lists the display format numbers that monitor ini entries give as Type.
 */
namespace VGX_LOADER.FormSource.DriveMonitor
{
    /// <summary>
    /// 表示フォーマット種別（iniファイルのType値。数値または名前で指定）
    /// </summary>
    public enum FormatType
    {
        /// <summary>解析なし（10進数表示）</summary>
        None = 0,
        /// <summary>
        /// Counts up implicitly from 1 (UInt1) to 16 (InverterType), so inserting or reordering
        /// members changes the numbers that ini files rely on.
        /// </summary>
        UInt1,
        UInt2,
        UFract1,
        UFract2,
        UFract3,
        Int1,
        Fract1,
        Fract2,
        Fract3,
        Hex,
        UFloat1,
        UFloat2,
        AlarmFactor,
        AlarmHistory,
        InverterCapacity,
        InverterType,
        /// <summary>周波数表示（2つ目の機能コードに最高速度を読む）</summary>
        Speed = 31,
        /// <summary>
        /// Continues from Speed, MotorOut is 32 through DateTimeMMSS at 37.
        /// </summary>
        MotorOut,
        ENTerminal,
        ElectricPower,
        DateTimeYYMM,
        DateTimeDDHH,
        DateTimeMMSS,
    }
}
