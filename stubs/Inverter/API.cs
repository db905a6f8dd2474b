/*
 * Stand-in for the maker's communication library FLoader.dll (can't be had): the Loader_* entries
 * that the program calls through VGX_LOADER.API, answered by the simulated inverter (SimInverter).
 * 0 = OK. The entries of each area lie in the other partial files (API.*.cs).
 */
namespace VGX_LOADER
{
    public static partial class API
    {
        /// <summary>通信種別を取得する</summary>
        public static unsafe int Loader_Com_TypeGet(int* type)
        {
            *type = SimInverter.ConnectType;
            return 0;
        }

        /// <summary>通信種別を設定する</summary>
        public static int Loader_Com_TypeSet(int type)
        {
            SimInverter.ConnectType = type;
            return 0;
        }

        /// <summary>通信種別の通信設定を取得する (未設定なら初期値)</summary>
        public static int Loader_Com_SettingGet(int type, ref SPrdSupData_View data)
        {
            if (!SimInverter.Settings.TryGetValue(type, out data))
            {
                data.init();
                // ボードのパラメータ・ポート番号の初期値 (通信設定画面は空欄を受け付けない)
                data.aszParameter = "0";
                data.aszPortNo = "0";
            }
            return 0;
        }

        /// <summary>通信種別の通信設定を設定する</summary>
        public static int Loader_Com_SettingSet(int type, ref SPrdSupData_View data)
        {
            SimInverter.Settings[type] = data;
            return 0;
        }

        /// <summary>動作確認モード事前チェックを取得する</summary>
        public static unsafe int Loader_Com_ConectCheckGet(bool* check)
        {
            *check = SimInverter.ConnectCheck;
            return 0;
        }

        /// <summary>動作確認モード事前チェックを設定する</summary>
        public static int Loader_Com_ConectCheckSet(bool check)
        {
            SimInverter.ConnectCheck = check;
            return 0;
        }

        /// <summary>接続テーブルを native の格納領域へ書き出す (ヘッダ 16 バイト + 32 台分)</summary>
        public static unsafe int Loader_Com_ConectSetGet(stConnectedSetData* table)
        {
            CStConnectedSetDataLayout* entry = (CStConnectedSetDataLayout*)((byte*)table + 16);
            for (int i = 0; i < SimInverter.MAX_INV_NUM; i++, entry++)
            {
                SimInverter.Station s = SimInverter.Stations[i];
                *entry = new CStConnectedSetDataLayout();
                if (s == null)
                {
                    continue;
                }
                entry->bCheck = s.bCheck;
                entry->nid = s.nid;
                entry->nState = s.nState;
                entry->byKisyuCode = s.byKisyuCode;
                entry->byGenerationCode = s.byGenerationCode;
                for (int c = 0; c < s.szName.Length && c < 64; c++)
                {
                    entry->szName[c] = (sbyte)s.szName[c];
                }
            }
            return 0;
        }

        /// <summary>対象インバータの位置 (接続チェックされた機器の中で 0 から) を取得する</summary>
        public static unsafe int Loader_Func_ConnectionNo_Get(int* no)
        {
            *no = SimInverter.TargetNo;
            return 0;
        }
    }
}
