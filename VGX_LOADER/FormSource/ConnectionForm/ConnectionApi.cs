/*
 * Connects the connection settings dialog to the communication library's connection table.
 * stConnectedSetData_View mirrors the library's raw 2544-byte block, ConnectViewDataLine and
 * ConnectViewDataTable hold the same rows as managed objects, and ConnectionApi converts between
 * the two. getData fetches the block and copies out each used row. setData fetches the current
 * block again, overwrites only the rows the table carries, and sends the whole block back, so
 * fields the dialog does not hold survive the round trip. The remaining calls pass a single value
 * or a trigger straight to the library.
 */
using System;
using System.Runtime.InteropServices;

using VGX_LOADER.Properties;

namespace VGX_LOADER.FormSource.ConnectionForm
{
    /// <summary>
    /// 通信ライブラリの接続テーブル (ヘッダ 16 バイト + CStConnectedSetDataLayout 32 台分; ConnectInfo が読む格納領域と同じ並び)
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 2544)]
    public unsafe struct stConnectedSetData_View
    {
        /// <summary>接続テーブルの行数</summary>
        public int nConnectionNum;
        /// <summary>
        /// The 4-byte count and these 12 reserved bytes form the 16-byte header, and 16 + 32 * 79 =
        /// 2544 matches the declared Size.
        /// </summary>
        public fixed byte reserve[12];
        public fixed byte entries[32 * 79];

        /// <summary>位置 (0 から) の行 (固定した領域で使う)</summary>
        public CStConnectedSetDataLayout* Entry(int index)
        {
            // Returns p + index as a row pointer, so each step is
            // sizeof(CStConnectedSetDataLayout) and index is not checked against the 32 rows;
            // callers keep the struct at a fixed address, such as a local variable, while they use
            // the pointer.
            fixed (byte* p = entries)
            {
                return (CStConnectedSetDataLayout*)p + index;
            }
        }
    }

    /// <summary>
    /// 接続設定ダイアログの 1 行 (1 台分)
    /// </summary>
    public class ConnectViewDataLine
    {
        /// <summary>接続チェックの有無</summary>
        public bool bCheck;
        /// <summary>局番 (0: 未登録, 256: RS シミュレータ, TP では 2 がシミュレータ)</summary>
        public int nID;
        /// <summary>接続番号 (1 から)</summary>
        public int nNo;
        /// <summary>接続状態 (Common.CONNECT_STATUS)</summary>
        public int nState;
        /// <summary>接続機器名称</summary>
        public string szName = "";

        /// <summary>チェック欄の値 (Mono のチェックボックスセルは bool を描き、クリックで bool を入れる)</summary>
        public bool getDispCheck()
        {
            return bCheck;
        }

        /// <summary>チェック欄の値を設定する</summary>
        public void setDispCheck(bool check)
        {
            bCheck = check;
        }

        /// <summary>状態欄の文字列</summary>
        public string getDispState()
        {
            return convertStateKeyToStr(nState);
        }

        /// <summary>状態欄の文字列から状態を設定する (該当なしは不明)</summary>
        public void setState(string state)
        {
            // Text that matches no status leaves this value. Every enum value is tried and the
            // last match wins, so the unknown text, which all values without their own text share,
            // picks the last of those in enum order.
            nState = (int)Common.CONNECT_STATUS.CONNECT_DISABLE;
            foreach (int key in Enum.GetValues(typeof(Common.CONNECT_STATUS)))
            {
                if (convertStateKeyToStr(key) == state)
                {
                    nState = key;
                }
            }
        }

        /// <summary>状態の文字列</summary>
        public string convertStateKeyToStr(int key)
        {
            // Only ERROR, OK and PROCESSING have their own text; every other key, including
            // numbers outside the enum, maps to the unknown text.
            switch (key)
            {
                case (int)Common.CONNECT_STATUS.CONNECT_ERROR:
                    return Resources.Str_StatusError;
                case (int)Common.CONNECT_STATUS.CONNECT_OK:
                    return Resources.Str_StatusConnected;
                case (int)Common.CONNECT_STATUS.CONNECT_PROCESSING:
                    return Resources.Str_StatusConnectedAndProcessing;
                default:
                    return Resources.Str_StatusUnknown;
            }
        }
    }

    /// <summary>
    /// 接続設定ダイアログの接続テーブル
    /// </summary>
    public class ConnectViewDataTable
    {
        /// <summary>行数</summary>
        public int nConnectionNum;
        /// <summary>行 (32 台分)</summary>
        public ConnectViewDataLine[] dataLines = new ConnectViewDataLine[32];
    }

    /// <summary>
    /// 通信ライブラリの接続テーブルと接続状態を読み書きする
    /// </summary>
    public class ConnectionApi
    {
        /// <summary>接続テーブルを読む</summary>
        public unsafe ConnectViewDataTable getData()
        {
            stConnectedSetData_View view = new stConnectedSetData_View();
            API.Loader_Com_ConectSetGet(ref view);

            ConnectViewDataTable table = new ConnectViewDataTable();
            table.nConnectionNum = view.nConnectionNum;
            // Only the first nConnectionNum rows are copied, and dataLines entries past that stay
            // null; nNo below is the 1-based position, so index 0 becomes No 1.
            for (int i = 0; i < view.nConnectionNum; i++)
            {
                CStConnectedSetDataLayout* entry = view.Entry(i);
                ConnectViewDataLine line = new ConnectViewDataLine();
                line.bCheck = (entry->bCheck == 1);
                line.nID = entry->nid;
                line.nNo = i + 1;
                line.nState = entry->nState;
                // Builds the name from the bytes up to the first zero byte.
                line.szName = new string(entry->szName);
                table.dataLines[i] = line;
            }
            return table;
        }

        /// <summary>接続テーブルを設定する (機種・世代コードは今の値を残す)</summary>
        public unsafe void setData(ConnectViewDataTable table)
        {
            // Reads the current block first, so header fields, row fields the dialog lacks, and
            // rows past table.nConnectionNum go back unchanged.
            stConnectedSetData_View view = new stConnectedSetData_View();
            API.Loader_Com_ConectSetGet(ref view);

            for (int i = 0; i < table.nConnectionNum; i++)
            {
                ConnectViewDataLine line = table.dataLines[i];
                CStConnectedSetDataLayout* entry = view.Entry(i);
                // A changed station number clears the model and generation codes; an unchanged
                // number keeps them as read.
                if (entry->nid != line.nID)
                {
                    entry->byKisyuCode = 0;
                    entry->byGenerationCode = 0;
                }
                entry->bCheck = line.bCheck ? 1 : 0;
                entry->nid = line.nID;
                entry->nState = line.nState;
                string name = line.szName ?? "";
                // Writes all 65 bytes: at most 64 characters, each narrowed to its low 8 bits,
                // then zeros, so byte 64 is always zero; e.g. "ABC" gives 'A', 'B', 'C' and 62
                // zeros.
                for (int c = 0; c < 65; c++)
                {
                    entry->szName[c] = (c < name.Length && c < 64) ? (sbyte)name[c] : (sbyte)0;
                }
            }
            API.Loader_Com_ConectSetSet(ref view);
        }

        /// <summary>接続チェックの有無</summary>
        public unsafe bool getCheck()
        {
            bool check = false;
            API.Loader_Com_ConectCheckGet(&check);
            return check;
        }

        /// <summary>行 (0 から) の状態を読み、機種名を kisyu に返す</summary>
        public unsafe int getState(int rowIndex, ref string kisyu)
        {
            int state = 0;
            // The library writes the model name into this pinned 10-byte buffer through a char
            // pointer, and Common.ToUnicode converts it afterwards.
            byte[] name = new byte[10];
            fixed (byte* p = name)
            {
                API.Loader_Com_StateGet(rowIndex, &state, (char*)p);
            }
            kisyu = Common.ToUnicode(name);
            return state;
        }

        /// <summary>登録された局に状態を問い合わせる</summary>
        public void ReadyState()
        {
            API.Loader_Com_StateReady();
        }
    }
}
