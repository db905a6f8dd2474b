/*
 * Static helpers. One turns a native string into a .NET string from Module1's character pointer
 * and length. Others find the application folder and a per-model ini path, and test or build
 * 16-bit masks.
 */
using System.IO;
using System.Reflection;
using System.Text;
using std;

/// <summary>
/// 共通処理
/// </summary>
public partial class Utility
{
    public Utility()
    {
    }

    /// <summary>
    /// ネイティブ文字列を指定のエンコーディングで文字列に変換します
    /// </summary>
    public static unsafe string ToSystemStr(NativeString* str, Encoding encoding)
    {
        // The byte count comes from StringLength and is decoded with the given encoding, so the
        // characters need no terminator.
        return new string(Module1.StringChars(str), 0, (int)Module1.StringLength(str), encoding);
    }

    /// <summary>
    /// Shift_JIS のネイティブ文字列を文字列に変換します
    /// </summary>
    public static unsafe string ToUnicode(NativeString* str)
    {
        // Code page 932 is the Shift_JIS encoding named in the summary.
        return ToSystemStr(str, Encoding.GetEncoding(932));
    }

    /// <summary>
    /// アプリケーションのフォルダを取得します
    /// </summary>
    public static string GetApplicationDirectoryPath()
    {
        Assembly assembly = Assembly.GetEntryAssembly() ?? typeof(Utility).Assembly;    // 他のプロセスに読み込まれたときはこのプログラムのフォルダ
        return Path.GetDirectoryName(assembly.Location);
    }

    /// <summary>
    /// 機種ごとの設定ファイルのパスを取得します
    /// </summary>
    public static string GetModelFilePath(int model)
    {
        string settingFile = Path.Combine(GetApplicationDirectoryPath(), "XLoader.ini");
        // For model 3 the key is "Inverter3" in section InverterType; ".ini" is then appended, so
        // a value of Foo gives Foo.ini in the application folder.
        string key = "Inverter" + model.ToString();
        string modelFile = ReadStringFromIniFile(settingFile, "InverterType", key);
        modelFile = modelFile + ".ini";
        return Path.Combine(GetApplicationDirectoryPath(), modelFile);
    }

    /// <summary>
    /// マスクのビットがすべて立っているかを判定します
    /// </summary>
    public static bool IsBitUp(ushort value, ushort mask)
    {
        // Every mask bit must be set: value 0x0B with mask 0x03 gives 0x03, so true; with mask
        // 0x05 it gives 0x01, so false.
        return (ushort)(value & mask) == mask;
    }

    /// <summary>
    /// 指定位置のビットマスクを作成します
    /// </summary>
    public static ushort ToMask(int pos)
    {
        // pos 3 gives 0x0008; pos 16 to 31 gives 0 after the ushort cast.
        return (ushort)(1u << pos);
    }
}
