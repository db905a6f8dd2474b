/*
 * Stand-in for the inverter itself (a device that can't be had here). One simulated inverter sits
 * behind the stand-ins of the maker's communication library (API, Module1): the connection table
 * holds the station the program knows as the simulator ("SIM", ID 256, model 1, generation 3,
 * online), function codes are kept in memory keyed by kind and number so that a write is read back,
 * and the communication settings are kept in memory.
 */
using System.Collections.Generic;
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

    /// <summary>機能コードの値 (キー: 種別 &lt;&lt; 8 | 番号)</summary>
    private static readonly Dictionary<int, ushort> funcCodes = new Dictionary<int, ushort>();

    static SimInverter()
    {
        Stations[0] = new Station { bCheck = 1, nid = SIM_ID, nState = STATE_ONLINE, byKisyuCode = 1, byGenerationCode = 3, szName = "SIM" };
        funcCodes[(205 << 8) | 37] = 0x1300;    // K37: 機種コード (定義ファイル VGX_FuncDef_1300)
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
        funcCodes.TryGetValue((kind << 8) | no, out value);
        return true;
    }

    /// <summary>機能コードを書く。応答がなければ false</summary>
    public static bool Write(int kyoku, byte kind, byte no, ushort value)
    {
        if (!IsOnline(kyoku))
        {
            return false;
        }
        funcCodes[(kind << 8) | no] = value;
        return true;
    }
}
