/*
 * Static helpers that read one INI value through CINIread.cIni and turn a local date and time into
 * seconds since the Unix epoch.
 */
using System;
using VGX_LOADER.Class;

public partial class Utility
{
    /// <summary>
    /// INIファイルから文字列を読み込みます（キーが無いときは ""）
    /// </summary>
    public static string ReadStringFromIniFile(string fileName, string section, string key)
    {
        CINIread.cIni ini = new CINIread.cIni(fileName);
        return ini.GetIniString(section, key);
    }

    /// <summary>
    /// ローカル日時を 1970/1/1 (UTC) からの秒数に変換します
    /// </summary>
    public static long GetTime(int year, int month, int day, int hour, int minute, int second)
    {
        // Out-of-range parts, such as month 13, make this constructor throw.
        DateTime local = new DateTime(year, month, day, hour, minute, second, DateTimeKind.Local);
        // In UTC+9, local 1970/1/1 09:00:00 gives 0, and earlier times give negative values.
        return (long)(local.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
    }
}
