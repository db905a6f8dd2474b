/*
 * Stand-in for the connection entries of the maker's communication library FLoader.dll (can't be
 * had): the connection table as the connection dialog reads and writes it (stConnectedSetData_View),
 * the state check of the registered stations and the connection-check interval, answered by the
 * simulated inverter (SimInverter). Only the simulator's station answers; any other checked
 * station reads as "error" (no device behind it). 0 = OK.
 */
using System.Linq;
using System.Text;
using VGX_LOADER.FormSource.ConnectionForm;

namespace VGX_LOADER
{
    public static partial class API
    {
        /// <summary>接続チェックの周期 (ms)</summary>
        private const int CONNECT_CHECK_INTERVAL = 1000;

        /// <summary>接続テーブルを表示用の格納領域へ書き出す</summary>
        public static unsafe int Loader_Com_ConectSetGet(ref stConnectedSetData_View table)
        {
            fixed (stConnectedSetData_View* p = &table)
            {
                p->nConnectionNum = SimInverter.MAX_INV_NUM;
                return Loader_Com_ConectSetGet((stConnectedSetData*)p);
            }
        }

        /// <summary>
        /// 表示用の格納領域から接続テーブルを設定する (局番 0 の行は未登録)。接続状態はライブラリが持つもので、
        /// 局番が変わらない局は今の状態のまま、変わった局は次の状態確認 (Loader_Com_StateReady) まで不明
        /// </summary>
        public static unsafe int Loader_Com_ConectSetSet(ref stConnectedSetData_View table)
        {
            fixed (stConnectedSetData_View* p = &table)
            {
                for (int i = 0; i < SimInverter.MAX_INV_NUM; i++)
                {
                    CStConnectedSetDataLayout* entry = p->Entry(i);
                    if (entry->nid == 0)
                    {
                        SimInverter.Stations[i] = null;
                        continue;
                    }
                    SimInverter.Station current = SimInverter.Stations[i];
                    SimInverter.Stations[i] = new SimInverter.Station
                    {
                        bCheck = entry->bCheck,
                        nid = entry->nid,
                        nState = (current != null && current.nid == entry->nid) ? current.nState : 0,
                        byKisyuCode = entry->byKisyuCode,
                        byGenerationCode = entry->byGenerationCode,
                        szName = new string(entry->szName),
                    };
                }
            }
            return 0;
        }

        /// <summary>接続情報を初期化する (通信設定で回線を開き直し、チェックされた局の状態を読み直す)</summary>
        public static int Loader_Com_InitializeConnectInfo()
        {
            return Loader_Com_StateReady();
        }

        /// <summary>
        /// チェックされた局に状態を問い合わせる。シミュレータの局はオンライン (機種 1, 世代 3)、
        /// 他の局は応答なしで異常 (チェックのない局は問い合わせず、状態はそのまま)
        /// </summary>
        public static int Loader_Com_StateReady()
        {
            foreach (SimInverter.Station s in SimInverter.Stations)
            {
                if (s == null || s.bCheck != 1)
                {
                    continue;
                }
                if (s.nid == SimInverter.SIM_ID)
                {
                    s.nState = SimInverter.STATE_ONLINE;
                    s.byKisyuCode = 1;
                    s.byGenerationCode = 3;
                }
                else
                {
                    s.nState = (int)Common.CONNECT_STATUS.CONNECT_ERROR;
                }
            }
            return 0;
        }

        /// <summary>
        /// 接続テーブルの位置 (0 から) の局の状態と機種名 (Shift-JIS, NUL 終端, 9 バイトまで; オンラインでなければ空)。1: 範囲外
        /// </summary>
        public static unsafe int Loader_Com_StateGet(int index, int* state, char* kisyuName)
        {
            *state = 0;
            *(byte*)kisyuName = 0;
            if (index < 0 || index >= SimInverter.MAX_INV_NUM)
            {
                return 1;
            }
            SimInverter.Station s = SimInverter.Stations[index];
            if (s == null)
            {
                return 0;
            }
            *state = s.nState;
            if (s.nState == SimInverter.STATE_ONLINE)
            {
                ushort model = Module1.convertInverterKisyuCodeToApply(s.byKisyuCode, s.byGenerationCode);
                DefineFile file = DefineFiles().FirstOrDefault(d => d.ModelCode == model);
                string name = (file == null) ? "" : file.ModelName;
                byte[] bytes = Encoding.GetEncoding(932).GetBytes(name);
                int length = System.Math.Min(bytes.Length, 9);
                for (int i = 0; i < length; i++)
                {
                    ((byte*)kisyuName)[i] = bytes[i];
                }
                ((byte*)kisyuName)[length] = 0;
            }
            return 0;
        }

        /// <summary>接続チェックの周期 (ms) を取得する</summary>
        public static unsafe int Loader_Com_ConectCheckIntervalGet(int* interval)
        {
            *interval = CONNECT_CHECK_INTERVAL;
            return 0;
        }
    }
}
