/*
 * Stand-in for the inverter itself (a device that can't be had here). One simulated inverter sits
 * behind the stand-ins of the maker's communication library (API, Module1): the connection table
 * holds the station the program knows as the simulator ("SIM", ID 256, model 1, generation 3,
 * online), function codes are kept in memory keyed by kind and number so that a write is read back,
 * and the communication settings are kept in memory. A code the program never wrote holds its factory
 * value (the default of the definition file that K37 names), or the value of the optional start file
 * beside the exe (START_FILE, [FuncCode] code=value in the inverter's words, decimal or 0x hex, read
 * through cIni when the code is first read). Writing H97 bit 0 resets an alarm (clears M142 bit 8 and
 * the present alarm code M160); a tuning started on the definition's tuning code (P05) ends after a
 * few reads, when the code reads back 0.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VGX_LOADER;

internal static class SimInverter
{
    /// <summary>接続機器の最大数</summary>
    public const int MAX_INV_NUM = 32;
    /// <summary>接続状態: オンライン</summary>
    public const int STATE_ONLINE = 2;
    /// <summary>シミュレータの局番</summary>
    public const int SIM_ID = 256;

    /// <summary>接続テーブルの 1 台分</summary>
    internal class Station
    {
        public int bCheck;
        public int nid;
        public int nState;
        public byte byKisyuCode;
        public byte byGenerationCode;
        public string szName;
    }

    /// <summary>接続テーブル (空きは null)</summary>
    public static readonly Station[] Stations = new Station[MAX_INV_NUM];
    /// <summary>対象インバータ (接続チェックされた機器の中の位置, 0 から)</summary>
    public static int TargetNo = 0;
    /// <summary>通信種別</summary>
    public static int ConnectType = 0;
    /// <summary>動作確認モード事前チェック</summary>
    public static bool ConnectCheck = false;
    /// <summary>通信種別ごとの通信設定</summary>
    public static readonly Dictionary<int, SPrdSupData_View> Settings = new Dictionary<int, SPrdSupData_View>();

    /// <summary>機能安全のパスワード (未設定は空)</summary>
    public static string FuncSafePassword = "";

    /// <summary>起動ファイル (実行ファイルのフォルダ、[FuncCode] 機能コード=通信値 が工場出荷値に代わる)</summary>
    public const string START_FILE = "SimInverter.ini";
    /// <summary>機種コード K37 (定義ファイル VGX_FuncDef_1300)</summary>
    private const ushort MODEL_K37 = 0x1300;
    /// <summary>チューニングが終わるまでの指令コードの読込み回数</summary>
    private const int TUNING_READS = 3;
    /// <summary>アラームリセット (bit0)、アラーム状態 (bit8: アラーム)、最新のアラームコード</summary>
    private static readonly int ALARM_RESET = Key("H97"), ALARM_STATUS = Key("M142"), ALARM_CODE = Key("M160");

    /// <summary>機能コードの値 (キー: 種別 &lt;&lt; 8 | 番号)</summary>
    private static readonly Dictionary<int, ushort> funcCodes = new Dictionary<int, ushort>();
    /// <summary>工場出荷値 (定義ファイルの初期値の通信値)</summary>
    private static readonly Dictionary<int, ushort> factory = new Dictionary<int, ushort>();
    /// <summary>チューニングの指令コード (定義ファイルの Tuning が 1 のもの)</summary>
    private static readonly HashSet<int> tuningCodes = new HashSet<int>();
    /// <summary>実行中のチューニングが終わるまでの読込み回数</summary>
    private static int tuningReads;

    static SimInverter()
    {
        Stations[0] = new Station { bCheck = 1, nid = SIM_ID, nState = STATE_ONLINE, byKisyuCode = 1, byGenerationCode = 3, szName = "SIM" };
        factory[Key("K37")] = MODEL_K37;
        API.DefineFile file = API.DefineFiles().FirstOrDefault(d => d.K37 == MODEL_K37);
        WrapFuncCodeCollection codes = new WrapFuncCodeCollection();
        if (file != null && codes.init(file.Path, 0, 0, 0, 0, 0) == 0)
        {
            foreach (WrapFuncCode fc in codes.getFuncCodes())
            {
                factory[Key(fc.getCode())] = fc.toTransferData();
                if (fc.getTuningFlg() == 1)
                {
                    tuningCodes.Add(Key(fc.getCode()));
                }
            }
        }
    }

    /// <summary>機能コード ("F03") のキー</summary>
    private static int Key(string code)
    {
        byte kind, no;
        PrdAdaptor.ParseFuncCode(code, out kind, out no);
        return (kind << 8) | no;
    }

    /// <summary>機能コードの値。書かれていなければ起動ファイルの値、なければ工場出荷値 (以後それを保持する)</summary>
    private static ushort Get(int key)
    {
        ushort value;
        if (!funcCodes.TryGetValue(key, out value))
        {
            string code = PrdAdaptor.funcCodeKind.FirstOrDefault(k => k.Value == key >> 8).Key + (key & 0xFF).ToString("00");
            string text = new VGX_LOADER.Class.CINIread.cIni(Path.Combine(API.DataFolder, START_FILE)).GetIniString("FuncCode", code, "");
            if (text != "")
            {
                value = Convert.ToUInt16(text, text.StartsWith("0x") ? 16 : 10);
            }
            else
            {
                factory.TryGetValue(key, out value);
            }
            funcCodes[key] = value;
        }
        return value;
    }

    /// <summary>局番の機器がオンラインか</summary>
    public static bool IsOnline(int kyoku)
    {
        foreach (Station s in Stations)
        {
            if (s != null && s.nid == kyoku && s.bCheck == 1 && s.nState == STATE_ONLINE)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>機能コードを読む。応答がなければ false</summary>
    public static bool Read(int kyoku, byte kind, byte no, out ushort value)
    {
        value = 0;
        if (!IsOnline(kyoku))
        {
            return false;
        }
        int key = (kind << 8) | no;
        lock (funcCodes)
        {
            value = Get(key);
            // チューニングは数回読まれると終わり、指令コードが 0 に戻る
            if (value != 0 && tuningCodes.Contains(key) && --tuningReads <= 0)
            {
                value = funcCodes[key] = 0;
            }
        }
        return true;
    }

    /// <summary>機能コードを書く。応答がなければ false</summary>
    public static bool Write(int kyoku, byte kind, byte no, ushort value)
    {
        if (!IsOnline(kyoku))
        {
            return false;
        }
        int key = (kind << 8) | no;
        lock (funcCodes)
        {
            funcCodes[key] = value;
            if (tuningCodes.Contains(key))
            {
                tuningReads = TUNING_READS;
            }
            // アラームリセット: アラーム状態と最新のアラームコードを消す
            if (key == ALARM_RESET && (value & 0x0001) != 0)
            {
                funcCodes[ALARM_STATUS] = (ushort)(Get(ALARM_STATUS) & ~0x0100);
                funcCodes[ALARM_CODE] = 0;
            }
        }
        return true;
    }
}
