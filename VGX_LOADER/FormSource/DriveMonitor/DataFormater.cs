/*
 * Turns raw 16-bit words read from a drive into display text. The two public Format overloads pick
 * a decoding by FormatType, given either directly or as a numeric or named string. They pass the
 * word to private decoders that slice out bit fields, scale values, or look codes up in fixed
 * tables or in a list the caller supplies. FormatEx1 works on its own: it pulls a bit field out of
 * a numbered time setting and uses it as an index into a display list. Failures come back as text
 * rather than exceptions, and no state is kept, so calls can be made in any order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using VGX_LOADER.Properties;

namespace VGX_LOADER.FormSource.DriveMonitor
{
    /// <summary>
    /// データ表示フォーマッタ
    /// </summary>
    public static class DataFormater
    {
        #region CONSTANT

        /// <summary>
        /// Shared failure text. AnlysisInverterType compares sub-results to it with ==, so a table
        /// entry equal to it would abort the whole model string.
        /// </summary>
        private const string UNDEFINED_TXT = "[FormatErr]";

        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// 解析一覧
        /// </summary>
        /// <param name="source1"></param>
        /// <param name="source2"></param>
        /// <param name="list"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string Format(ushort source1, ushort source2, List<string> list, FormatType type)
        {
            string ret = string.Empty;
            // The try wraps the whole switch, so any exception thrown inside a decoder becomes
            // UNDEFINED_TXT instead of reaching the caller. This includes errors from the resource
            // format strings used by the date-time decoders.
            try
            {
                switch (type)
                {
                    // 解析なし
                    case FormatType.None:
                        // None, UInt1 and the default branch all give the same plain unsigned
                        // decimal of source1.
                        ret = Convert.ToString(source1);
                        break;
                    // uint1
                    case FormatType.UInt1:
                        ret = Convert.ToString(source1);
                        break;
                    // uint2
                    case FormatType.UInt2:
                        // The ushort is promoted to int before the multiply, so the product cannot
                        // wrap. For example 1500 becomes "3000", and 65535 becomes "131070".
                        ret = Convert.ToString(source1 * 2);
                        break;
                    // ufract1
                    case FormatType.UFract1:
                        // The scaled value is a double, and Convert.ToString(double) uses the
                        // current culture, so the decimal separator follows the machine settings.
                        // For example 1234 is shown as 123.4 with that separator.
                        ret = Convert.ToString(source1 * 0.1);
                        break;
                    // ufract2
                    case FormatType.UFract2:
                        ret = Convert.ToString(source1 * 0.01);
                        break;
                    // ufract3
                    case FormatType.UFract3:
                        ret = Convert.ToString(source1 * 0.001);
                        break;
                    // int1
                    case FormatType.Int1:
                        // The cast to short reinterprets the 16 bits as two's complement. For
                        // example 0xFFFF shows as "-1" and 0x8000 as "-32768".
                        ret = Convert.ToString((short)source1);
                        break;
                    // fract1
                    case FormatType.Fract1:
                        // Signed reinterpretation followed by scaling. For example 0xFF9C is -100
                        // as a short, which gives -10.
                        ret = Convert.ToString((short)source1 * 0.1);
                        break;
                    // fract2
                    case FormatType.Fract2:
                        ret = Convert.ToString((short)source1 * 0.01);
                        break;
                    // fract3
                    case FormatType.Fract3:
                        ret = Convert.ToString((short)source1 * 0.001);
                        break;
                    // 16進数
                    case FormatType.Hex:
                        // Always four uppercase hex digits with leading zeros. For example 171
                        // gives "00AB".
                        ret = string.Format("{0:X4}", (int)source1);
                        break;
                    // ufloat1
                    case FormatType.UFloat1:
                        ret = AnlysisUFloat1(source1);
                        break;
                    // ufloat2
                    case FormatType.UFloat2:
                        ret = AnlysisUFloat2(source1);
                        break;
                    // アラームコード/ｱﾗｰﾑ履歴
                    case FormatType.AlarmFactor:
                    // Both alarm types index the caller's list by the low byte only. This is the
                    // one case that reads the list argument.
                    case FormatType.AlarmHistory:
                        ret = AnlysisAlarmCode(source1, list);
                        break;
                    // インバータ容量(Cコード)
                    case FormatType.InverterCapacity:
                        ret = AnlysisInverterCapacity(source1);
                        break;
                    // インバータ形名(Fコード)
                    case FormatType.InverterType:
                        // This is the only case besides Speed that uses source2. Here source2
                        // holds the capacity code, and source1 holds the four packed name fields.
                        ret = AnlysisInverterType(source1, source2);
                        break;
                    // 周波数表示
                    case FormatType.Speed:
                        // Speed needs source2 as a scaling partner for source1. AnlysisSpeed shows
                        // how the two are combined.
                        ret = AnlysisSpeed(source1, source2);
                        break;
                    // モータ出力
                    case FormatType.MotorOut:
                        ret = AnlysisMotorOut(source1);
                        break;
                    // EN端子バリアブル
                    case FormatType.ENTerminal:
                        ret = AnlysisEMTerminal(source1);
                        break;
                    // 給電された電力量(アクティブエネルギー)
                    case FormatType.ElectricPower:
                        ret = AnlysisElectricPower(source1);
                        break;
                    // デートタイムYYMM
                    case FormatType.DateTimeYYMM:
                        ret = AnlysisDateTimeYYMM(source1);
                        break;
                    // デートタイムDDHH
                    case FormatType.DateTimeDDHH:
                        ret = AnlysisDataTimeDDHH(source1);
                        break;
                    // デートタイムMMSS
                    case FormatType.DateTimeMMSS:
                        ret = AnlysisDataTimeMMSS(source1);
                        break;
                    // An integer cast to FormatType that names no member ends up here. The result
                    // is the plain decimal of source1, not an error text.
                    default:
                        ret = Convert.ToString(source1);
                        break;
                }
            }
            catch
            {
                ret = UNDEFINED_TXT;
            }
            return ret;
        }
        /// <summary>
        /// 解析一覧
        /// </summary>
        /// <param name="source1"></param>
        /// <param name="source2"></param>
        /// <param name="list"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string Format(ushort source1, ushort source2, List<string> list, string type)
        {
            // Resolves a type given as text. A numeric string is tried first and cast without any
            // range check. Failing that, an exact member name is tried. Anything else is formatted
            // as None.
            int ret = 0;
            bool flg = int.TryParse(type, out ret);
            if (flg)
            {
                // For example "11" is cast directly to (FormatType)11. If no member has that
                // value, the main overload's default branch prints source1.
                return Format(source1, source2, list, (FormatType)ret);
            }
            else
            {
                // Enum.IsDefined with a string checks member names case-sensitively. So "Hex"
                // matches, while "hex" falls through to None.
                flg = Enum.IsDefined(typeof(FormatType), type);
                if (flg)
                {
                    return Format(source1, source2, list, (FormatType)Enum.Parse(typeof(FormatType), type));
                }
                else
                {
                    return Format(source1, source2, list, FormatType.None);
                }
            }
        }
        /// <summary>
        /// 指定時間解析
        /// </summary>
        /// <param name="data"></param>
        /// <param name="no"></param>
        /// <param name="dispList"></param>
        /// <returns></returns>
        public static string FormatEx1(ushort data, int no, List<string> dispList)
        {
            // Extracts the field chosen by no from data and uses it as an index into dispList.
            // Unknown no values return UNDEFINED_TXT before the list is read. This method has no
            // try/catch, so a null dispList throws to the caller.
            int _data = 0;
            switch (no)
            {
                // 開始時刻(時)
                case 1:
                    // Bits 3–5 give an index 0–7. For example data 0x0028 gives (0x28 & 0x38) >> 3
                    // = 5, so dispList[5] is shown.
                    _data = (data & 0x38) >> 3;
                    break;
                // 開始時刻(分)
                case 2:
                    // Bits 2–6 give an index 0–31.
                    _data = (data & 0x7C) >> 2;
                    break;
                // 終了時刻(時)
                case 3:
                    // Bits 10–13 give an index 0–15. For example data 0x2C00 gives 11.
                    _data = (data & 0x3C00) >> 10;
                    break;
                // 終了時刻(分)
                case 4:
                    // The whole word is used as the index. Values at or beyond dispList.Count give
                    // UNDEFINED_TXT.
                    _data = data;
                    break;
                // 設定曜日
                case 5:
                    // Bits 7–8 give an index 0–3.
                    _data = ((data & 0x180) >> 7);
                    break;
                // 設定時間
                case 6:
                    _data = data;
                    break;
                default:
                    return UNDEFINED_TXT;
            }
            // 表示リストの範囲内か
            if (_data < dispList.Count)
            {
                return dispList[_data];
            }
            else
            {
                return UNDEFINED_TXT;
            }
        }
        #endregion

        #region PRIVATE METHODS

        /// <summary>
        /// ufloat1の解析
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private static string AnlysisUFloat1(ushort source)
        {
            // Bits 0–9 hold a 10-bit mantissa (0–1023). Bits 10–11 select the scale, and bits
            // 12–15 are ignored. For example 0x0464 gives mantissa 100 with selector 1, so the
            // result is "10".
            double ret = source & 0x3FF;
            // The two selector bits can only be 0–3, so one of the four cases always applies. The
            // scale goes from ×0.01 up to ×10.
            switch ((source & 0xC00) >> 0xA)
            {
                case 0:
                    ret *= 0.01;
                    break;
                case 1:
                    ret *= 0.1;
                    break;
                case 2:
                    ret *= 1;
                    break;
                case 3:
                    ret *= 10;
                    break;
            }
            return Convert.ToString(ret);
        }
        /// <summary>
        /// ufloat2の解析
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private static string AnlysisUFloat2(ushort source)
        {
            // This is the same scheme as ufloat1, widened to a 14-bit mantissa in bits 0–13 with
            // the selector in bits 14–15. For example 0xC00A gives mantissa 10 with selector 3, so
            // the result is "100".
            double ret = source & 0x3FFF;
            switch ((source & 0xC000) >> 0xE)
            {
                case 0:
                    ret *= 0.01;
                    break;
                case 1:
                    ret *= 0.1;
                    break;
                case 2:
                    ret *= 1;
                    break;
                case 3:
                    ret *= 10;
                    break;
            }
            return Convert.ToString(ret);
        }
        /// <summary>
        /// アラームコードの解析
        /// </summary>
        /// <param name="source"></param>
        /// <param name="formatList"></param>
        /// <returns></returns>
        private static string AnlysisAlarmCode(ushort source, List<string> formatList)
        {
            // Only the low byte is used as the index, so the high byte never affects the result.
            // For example 0x0305 selects formatList[5].
            int code = (source & 0xFF);
            // A null list gives UNDEFINED_TXT rather than an exception.
            if (formatList == null)
            {
                return UNDEFINED_TXT;
            }
            // Codes beyond the end of the list give UNDEFINED_TXT. For example code 40 with a
            // 30-entry list.
            if (0 <= code && code < formatList.Count)
            {
                return formatList[code];
            }
            else
            {
                return UNDEFINED_TXT;
            }
        }
        /// <summary>
        /// インバータ容量の解析
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private static string AnlysisInverterCapacity(ushort source)
        {
            // Maps the whole word (0–34) to fixed text. Code 30 gives "OTHER", and any value above
            // 34 gives UNDEFINED_TXT. Unlike AnlysisInverterTypeCapacity, each code here has
            // exactly one text.
            string value = string.Empty;
            switch (source)
            {
                case 0:
                    value = "0.05";
                    break;
                case 1:
                    value = "0.1";
                    break;
                case 2:
                    value = "0.2";
                    break;
                case 3:
                    value = "0.4";
                    break;
                case 4:
                    value = "0.75";
                    break;
                case 5:
                    value = "1.5";
                    break;
                case 6:
                    value = "2.2";
                    break;
                case 7:
                    value = "3.7";
                    break;
                case 8:
                    value = "5.5";
                    break;
                case 9:
                    value = "7.5";
                    break;
                case 10:
                    value = "11";
                    break;
                case 11:
                    value = "15";
                    break;
                case 12:
                    value = "18.5";
                    break;
                case 13:
                    value = "22";
                    break;
                case 14:
                    value = "30";
                    break;
                case 15:
                    value = "37";
                    break;
                case 16:
                    value = "45";
                    break;
                case 17:
                    value = "55";
                    break;
                case 18:
                    value = "75";
                    break;
                case 19:
                    value = "90";
                    break;
                case 20:
                    value = "110";
                    break;
                case 21:
                    value = "132";
                    break;
                case 22:
                    value = "160";
                    break;
                case 23:
                    value = "200";
                    break;
                case 24:
                    value = "220";
                    break;
                case 25:
                    value = "250";
                    break;
                case 26:
                    value = "280";
                    break;
                case 27:
                    value = "315";
                    break;
                case 28:
                    value = "355";
                    break;
                case 29:
                    value = "400";
                    break;
                case 30:
                    value = "OTHER";
                    break;
                case 31:
                    value = "500";
                    break;
                case 32:
                    value = "630";
                    break;
                case 33:
                    value = "710";
                    break;
                case 34:
                    value = "800";
                    break;
                default:
                    value = UNDEFINED_TXT;
                    break;
            }
            return value;
        }
        /// <summary>
        /// インバータ形名の解析
        /// </summary>
        /// <param name="source1"></param>
        /// <param name="source2"></param>
        /// <returns></returns>
        private static string AnlysisInverterType(ushort source1, ushort source2)
        {
            // インバータ形名
            string type = AnlysisInverterTypeName(source1);
            // The fields are decoded in order and the method stops at the first undefined one. A
            // word with several bad fields therefore yields the same single error text.
            if (type == UNDEFINED_TXT)
                return UNDEFINED_TXT;

            // インバータ世代
            string gene = AnlysisInverterTypeGenelatioon(source1);
            if (gene == UNDEFINED_TXT)
                return UNDEFINED_TXT;

            // インバータ向け
            string target = AnlysisInverterTypeTarget(source1);
            if (target == UNDEFINED_TXT)
                return UNDEFINED_TXT;

            // インバータ定格
            string volt = AnlysisInverterTypeVoltage(source1);
            if (volt == UNDEFINED_TXT)
                return UNDEFINED_TXT;

            // インバータ容量
            string capa = AnlysisInverterTypeCapacity(source2);
            if (capa == UNDEFINED_TXT)
                return UNDEFINED_TXT;

            // For example source1 = 0x1151 and source2 = 9 give name "VG", generation "11", target
            // "U", rating "-6" and capacity "22". The result is "FRN22VG11S-6U".
            string ret = String.Format("FRN{0}{1}{2}S{3}{4}", capa, type, gene, volt, target);
            return ret;
        }
        /// <summary>
        /// Bits 12–15 select the model text. Values 0 and 15 are undefined.
        /// </summary>
        private static string AnlysisInverterTypeName(ushort source)
        {
            // The mask keeps only the top nibble, and the shift brings it down to 0–15.
            int value = source & 0xF000;
            value >>= 12;

            string ret;
            switch (value)
            {
                case 1:
                    ret = "VG";
                    break;
                case 2:
                    ret = "G";
                    break;
                case 3:
                    ret = "P";
                    break;
                case 4:
                    ret = "E";
                    break;
                case 5:
                    ret = "C(Mini)";
                    break;
                case 6:
                    ret = "S";
                    break;
                case 7:
                    ret = "DPS";
                    break;
                case 8:
                    ret = "DGS";
                    break;
                case 9:
                    ret = "H(1667Hz)";
                    break;
                case 10:
                    ret = "H(3000Hz)";
                    break;
                case 11:
                    ret = "F";
                    break;
                case 12:
                    ret = "RHC";
                    break;
                case 13:
                    ret = "RHR";
                    break;
                case 14:
                    ret = "Lift(LM1S)";
                    break;
                default:
                    ret = UNDEFINED_TXT;
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Bits 8–11 select the generation text. Only values 1–3 are defined.
        /// </summary>
        private static string AnlysisInverterTypeGenelatioon(ushort source)
        {
            int value = source & 0xF00;
            value >>= 8;

            string ret;
            switch (value)
            {
                case 1:
                    ret = "11";
                    break;
                case 2:
                    ret = "7";
                    break;
                case 3:
                    ret = "1";
                    break;
                default:
                    ret = UNDEFINED_TXT;
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Bits 4–7 select the target suffix. Only values 1–5 are defined.
        /// </summary>
        private static string AnlysisInverterTypeTarget(ushort source)
        {
            int value = source & 0xF0;
            value >>= 4;

            string ret;
            switch (value)
            {
                case 1:
                    ret = "J";
                    break;
                case 2:
                    ret = "A";
                    break;
                case 3:
                    ret = "C";
                    break;
                case 4:
                    ret = "E";
                    break;
                case 5:
                    ret = "U";
                    break;
                default:
                    ret = UNDEFINED_TXT;
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Bits 0–3 select the rating text that follows "S" in the model string. Only values 1–6
        /// are defined.
        /// </summary>
        private static string AnlysisInverterTypeVoltage(ushort source)
        {
            int value = source & 0xF;

            string ret;
            switch (value)
            {
                case 1:
                    ret = "-6";
                    break;
                case 2:
                    ret = "-7";
                    break;
                case 3:
                    ret = "-2";
                    break;
                case 4:
                    ret = "-4";
                    break;
                case 5:
                    ret = "-5";
                    break;
                case 6:
                    ret = "-69";
                    break;
                default:
                    ret = UNDEFINED_TXT;
                    break;
            }
            return ret;
        }
        /// <summary>
        /// The whole source2 word is the code here, not a bit field. Several codes share one text;
        /// for example 3 and 16 both give "3.7", and 13, 26 and 57 all give "55". Values above 91
        /// are undefined.
        /// </summary>
        private static string AnlysisInverterTypeCapacity(ushort source)
        {
            string ret;
            switch (source)
            {
                case 0:
                    ret = "0.75";
                    break;
                case 1:
                    ret = "1.5";
                    break;
                case 2:
                    ret = "2.2";
                    break;
                case 3:
                case 16:
                    ret = "3.7";
                    break;
                case 4:
                case 17:
                    ret = "5.5";
                    break;
                case 5:
                case 18:
                    ret = "7.5";
                    break;
                case 6:
                case 19:
                    ret = "11";
                    break;
                case 7:
                case 20:
                    ret = "15";
                    break;
                case 8:
                case 21:
                    ret = "18.5";
                    break;
                case 9:
                case 22:
                    ret = "22";
                    break;
                case 10:
                case 23:
                    ret = "30";
                    break;
                case 11:
                case 24:
                    ret = "37";
                    break;
                case 12:
                case 25:
                    ret = "45";
                    break;
                case 13:
                case 26:
                case 57:
                    ret = "55";
                    break;
                case 14:
                case 27:
                case 58:
                    ret = "75";
                    break;
                case 15:
                case 28:
                case 59:
                    ret = "90";
                    break;
                case 29:
                case 60:
                    ret = "110";
                    break;
                case 30:
                    ret = "132";
                    break;
                case 31:
                case 61:
                    ret = "160";
                    break;
                case 32:
                    ret = "200";
                    break;
                case 33:
                case 62:
                    ret = "220";
                    break;
                case 34:
                    ret = "250";
                    break;
                case 35:
                case 63:
                    ret = "280";
                    break;
                case 36:
                case 64:
                    ret = "315";
                    break;
                case 37:
                case 65:
                    ret = "355";
                    break;
                case 38:
                case 66:
                    ret = "400";
                    break;
                case 39:
                case 67:
                    ret = "500";
                    break;
                case 40:
                case 68:
                    ret = "630";
                    break;
                case 41:
                    // The entries for codes 41–56 start with a space, so the assembled model
                    // string has a space right after "FRN", for example "FRN OTR-A…".
                    ret = " OTR-A";
                    break;
                case 42:
                    ret = " OTR-B";
                    break;
                case 43:
                    ret = " OTR-C";
                    break;
                case 44:
                    ret = " OTR-D";
                    break;
                case 45:
                    ret = " OTR-1";
                    break;
                case 46:
                    ret = " OTR-2";
                    break;
                case 47:
                    ret = " OTR-3";
                    break;
                case 48:
                    ret = " OTR-4";
                    break;
                case 49:
                    ret = " OTR-5";
                    break;
                case 50:
                    ret = " OTR-6";
                    break;
                case 51:
                    ret = " OTR-7";
                    break;
                case 52:
                    ret = " OTR-8";
                    break;
                case 53:
                    ret = " OTR-9";
                    break;
                case 54:
                    ret = " OTR-10";
                    break;
                case 55:
                    ret = " OTR-11";
                    break;
                case 56:
                    ret = " OTR-12";
                    break;
                case 69:
                    ret = "710";
                    break;
                case 70:
                    ret = "800";
                    break;
                case 71:
                    ret = "1000";
                    break;
                case 72:
                    ret = "30S";
                    break;
                case 73:
                    ret = "37S";
                    break;
                case 74:
                    ret = "45S";
                    break;
                case 75:
                    ret = "55S";
                    break;
                case 76:
                    ret = "75S";
                    break;
                case 77:
                    ret = "90S";
                    break;
                case 78:
                    ret = "110S";
                    break;
                case 79:
                    ret = "132S";
                    break;
                case 80:
                    ret = "160S";
                    break;
                case 81:
                    ret = "200S";
                    break;
                case 82:
                    ret = "220S";
                    break;
                case 83:
                    ret = "250S";
                    break;
                case 84:
                    ret = "280S";
                    break;
                case 85:
                    ret = "315S";
                    break;
                case 86:
                    ret = "355B";
                    break;
                case 87:
                    ret = "400B";
                    break;
                case 88:
                    ret = "500B";
                    break;
                case 89:
                    ret = "630B";
                    break;
                case 90:
                    ret = "710B";
                    break;
                case 91:
                    ret = "800B";
                    break;
                default:
                    ret = UNDEFINED_TXT;
                    break;
            }
            return ret;
        }
        /// <summary>
        /// 速度の解析
        /// </summary>
        /// <param name="source1"></param>
        /// <param name="source2"></param>
        /// <returns></returns>
        private static string AnlysisSpeed(ushort source1, ushort source2)
        {
            // The cast to double happens before the division. Without it, integer division would
            // yield 0 for any source2 below 20000. For example source1 = 10000 and source2 = 6000
            // give 3000.
            double value = (double)source2 / 20000 * source1;
            // Rounds to a whole number with halves going away from zero. For example source1 = 1
            // and source2 = 10000 give 0.5, which is shown as "1", where banker's rounding would
            // give "0".
            string ret = Math.Round(value, 0, MidpointRounding.AwayFromZero).ToString();
            return ret;
        }
        /// <summary>
        /// モータ出力の解析
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private static string AnlysisMotorOut(ushort source)
        {
            string ret;
            // Only 0 and 1 are defined, and any other value gives UNDEFINED_TXT.
            switch (source)
            {
                case 0:
                    ret = "kW";
                    break;
                case 1:
                    ret = "HP";
                    break;
                default:
                    ret = UNDEFINED_TXT;
                    break;
            }
            return ret;
        }
        /// <summary>
        /// EN端子バリアブルの解析
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private static string AnlysisEMTerminal(ushort source)
        {
            // Bit 0 maps to EN1 and bit 1 maps to EN2. All higher bits are ignored.
            bool EN1_out = ((source & 0x1) == 0x0) ? false : true;
            bool EN2_out = ((source & 0x2) == 0x0) ? false : true;

            // Each label carries a trailing space. A value of 3 gives "EN1 EN2 ", and a value with
            // neither bit set gives an empty string rather than an error.
            string ret = string.Empty;
            if (EN1_out)
            {
                ret += "EN1 ";
            }
            if (EN2_out)
            {
                ret += "EN2 ";
            }
            return ret;
        }
        /// <summary>
        /// 給電された電力量(アクティブエネルギー)の解析
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private static string AnlysisElectricPower(ushort source)
        {
            // Bits 14–15 pick both the scale and the number of decimals shown. Bits 0–13 hold the
            // magnitude.
            uint code = (uint)((source & 0xC000) >> 0xE);
            uint power = (uint)(source & 0x3FFF);
            double ret;
            switch (code)
            {
                case 0:
                    // Digits are fixed per scale, so trailing zeros stay. For example selector 1
                    // with magnitude 1234 (word 0x44D2) gives "12.34", and selector 0 with
                    // magnitude 5 gives "0.005".
                    ret = power * 0.001;
                    return string.Format("{0:F3}", ret);
                case 1:
                    ret = power * 0.01;
                    return string.Format("{0:F2}", ret);
                case 2:
                    ret = power * 0.1;
                    return string.Format("{0:F1}", ret);
                case 3:
                    ret = power;
                    return string.Format("{0:F0}", ret);
                default:
                    return string.Empty;
            }
        }
        /// <summary>
        /// デートタイムYYMMの解析
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private static string AnlysisDateTimeYYMM(ushort source)
        {
            // On any range failure the raw word is shown as bracketed four-digit hex. For example
            // "[0x640C]" when the high byte is 100.
            string err = string.Format("[0x{0:X4}]", source);
            StringBuilder builder = new StringBuilder();
            // The high byte is a two-digit year offset (0–99), shown as 2000 plus that value
            // through the year resource format.
            int data = (source & 0xFF00) >> 0x8;
            if (data < 0 || 99 < data)
            {
                return err;
            }
            builder.AppendFormat(Resources.Str_DataFormat_Year, 2000 + data);

            data = (source & 0xFF);
            // The low byte must be a month from 1 to 12, so 0 and values above 12 are rejected.
            if (data < 1 || 12 < data)
            {
                return err;
            }
            // The month text is appended only after both bytes pass their checks, so a failure
            // never leaves a partial result.
            builder.AppendFormat(Resources.Str_DataFormat_Month, data);
            return builder.ToString();
        }
        /// <summary>
        /// デートタイムDDHHの解析
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private static string AnlysisDataTimeDDHH(ushort source)
        {
            string err = string.Format("[0x{0:X4}]", source);
            StringBuilder builder = new StringBuilder();
            // The high byte is the day and must be 1–31. The day is not checked against the month.
            int data = (source & 0xFF00) >> 0x8;
            if (data < 1 || 31 < data)
            {
                return err;
            }
            builder.AppendFormat(Resources.Str_DataFormat_Day, data);

            data = (source & 0xFF);
            // The low byte is the hour and must be 0–23. For example 0x0118 fails because 0x18 is
            // 24.
            if (data < 0 || 23 < data)
            {
                return err;
            }
            builder.AppendFormat(Resources.Str_DataFormat_Hour, data);
            return builder.ToString();
        }
        /// <summary>
        /// デートタイムMMSSの解析
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        private static string AnlysisDataTimeMMSS(ushort source)
        {
            string err = string.Format("[0x{0:X4}]", source);
            StringBuilder builder = new StringBuilder();
            // The high byte is minutes and the low byte is seconds, and each must be 0–59. For
            // example 0x3B3B passes, while 0x3C00 fails and gives "[0x3C00]".
            int data = (source & 0xFF00) >> 0x8;
            if (data < 0 || 59 < data)
            {
                return err;
            }
            builder.AppendFormat(Resources.Str_DataFormat_Miniute, data);

            data = (source & 0xFF);
            // The seconds are checked only after the minute text has been appended. On failure the
            // builder is discarded and only the error text is returned.
            if (data < 0 || 59 < data)
            {
                return err;
            }
            builder.AppendFormat(Resources.Str_DataFormat_Second, data);
            return builder.ToString();
        }
        #endregion
    }
}
