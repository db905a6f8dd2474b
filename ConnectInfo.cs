/* 
 * ConnectInfo.cs
 *
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;
using Microsoft.VisualBasic;

public partial class ConnectInfo : IDisposable
{
    #region メンバ変数
    /// <summary>
    /// 通信ライブラリで定義されている接続状態の格納領域
    /// </summary>
    private unsafe stConnectedSetData* m_stData;
    /// <summary>
    /// 接続機器の最大数
    /// </summary>
    private const int MAX_INV_NUM = 32;
    /// <summary>
    /// 格納領域の先頭から接続機器ごとの情報までのオフセット
    /// </summary>
    private const int ENTRY_OFFSET = 16;
	#endregion // end of メンバ変数

    #region コンストラクタ、デストラクタ
    /// <summary>
    /// 構造体のポインタを解放する。
    /// </summary>
    private unsafe void ReleaseMembers()
    {
        // Nulling the pointer after freeing makes a second call, or a call before any read, do
        // nothing.
        if (m_stData != null)
        {
            Module1.delete((void*)m_stData);
            m_stData = null;
        }
    }

    protected virtual void Dispose(bool disposing)
    {
        // The buffer is freed only on the disposing path.
        if (disposing)
        {
            this.ReleaseMembers();
        }
    }

    public void Dispose()
    {
        this.Dispose(true);
        GC.SuppressFinalize(this);
    }
    #endregion // end コンストラクタ、デストラクタ

    #region パブリックメソッド

    /// <summary>
    /// 通信ライブラリから接続状態を読み込む (格納領域を確保し直して埋める)
    /// </summary>
    public unsafe void readConnectInfo()
    {
        // The previous buffer is freed first, so repeated reads keep only one allocation alive.
        this.ReleaseMembers();
        // Allocated with the size of stConnectedSetData and handed to Loader_Com_ConectSetGet to
        // fill; the entries are then reached through GetEntry.
        m_stData = (stConnectedSetData*)System.Runtime.InteropServices.Marshal.AllocHGlobal(
            System.Runtime.InteropServices.Marshal.SizeOf(typeof(stConnectedSetData)));
        VGX_LOADER.API.Loader_Com_ConectSetGet(m_stData);
    }

    /// <summary>
    /// 接続方法を得る
    /// </summary>
    /// <param name="isSx"> 1 (世代:SX)</param>
    /// <param name="modeConnectType"> 0:RS, 1:USB, 2:NET </param>
    /// <param name="targetUSB"> USB の接続先</param>
    /// <returns> 接続方法</returns>
    public int getConnectTypeBySetUp(int isSx, int modeConnectType, int targetUSB)
    {
        // Maps three setup values to one code. isSx 0 with mode 0 gives 0, and mode 1 gives 1 or 2
        // by targetUSB. With isSx 1, modes 0, 1 and 2 give 3, 4 and 5, and targetUSB is ignored.
        if (0 == isSx && 0 == modeConnectType)
        {
            return 0;
        }
        else if (0 == isSx && 1 == modeConnectType && 0 == targetUSB)
        {
            return 1;
        }
        else if (0 == isSx && 1 == modeConnectType && 1 == targetUSB)
        {
            return 2;
        }
        else if (1 == isSx && 0 == modeConnectType)
        {
            return 3;
        }
        else if (1 == isSx && 1 == modeConnectType)
        {
            return 4;
        }
        else if (1 == isSx && 2 == modeConnectType)
        {
            return 5;
        }

        // For example, isSx 0 with mode 2, or any isSx other than 0 and 1, matches no branch.
        return -1; // どれにも当てはまらない（異常値）
    }


    /// <summary>
    /// 接続情報のインスタンスを返す
    /// </summary>
    /// <param name="nID">対象のID</param>
    /// <returns>接続情報</returns>
    public unsafe CONNECTINF getConnectInfo(int nID)
    {
        // Refreshes from the library before searching, so unlike GetCheckedInvList this method
        // needs no earlier readConnectInfo call.
        CONNECTINF lastCheckedInv = null;
        CStConnectedSetDataLayout* entry;

        int i;
        int nFound = 0;

        // 接続中のインバータの情報を呼び出し直す
        this.readConnectInfo();
        lastCheckedInv = new CONNECTINF();
        for (i = 0; i < MAX_INV_NUM; i++)
        {
            entry = this.GetEntry(i);
            // ID 0 is never matched, so asking for 0 always ends in the fallback below; the first
            // matching entry wins.
            if (nID == entry->nid && nID != 0) // nIDのチェック
            {
                // The stored index is one-based, so entry 0 becomes index 1.
                lastCheckedInv.index = i + 1;
                // 接続中情報設定
                lastCheckedInv.bCheck = entry->bCheck;
                lastCheckedInv.byKisyuCode = entry->byKisyuCode;
                lastCheckedInv.byGenerationCode = entry->byGenerationCode;
                lastCheckedInv.nState = entry->nState;
                lastCheckedInv.nID = entry->nid;
                lastCheckedInv.szName = new string(entry->szName);

                nFound = 1;
                break;
            }
        }

        // 見つからない場合は先頭の情報を返す
        if (0 == nFound) 
        {
            // The fallback copies entry 0 but leaves index unassigned.
            entry = this.GetEntry(0);
            lastCheckedInv.bCheck = entry->bCheck;
            lastCheckedInv.byKisyuCode = entry->byKisyuCode;
            lastCheckedInv.byGenerationCode = entry->byGenerationCode;
            lastCheckedInv.nState = entry->nState;
            lastCheckedInv.nID = entry->nid;
            lastCheckedInv.szName = new string(entry->szName);
        }
        return lastCheckedInv;
    }


    /// <summary>
    /// 接続チェックされている機器の接続情報の配列を返す
    /// </summary>
    /// <returns>接続情報の配列</returns>
    public unsafe CONNECTINF[] GetCheckedInvList()
    {
        int i;
        CONNECTINF ci;
        CStConnectedSetDataLayout* entry;
        List<CONNECTINF> ciList = null;
        ci = null;
        CONNECTINF[] ciBaseArray = null;

        ciList = new List<CONNECTINF>();
		// 全ての機器(32台)で判別を行う
        for (i = 0; i < MAX_INV_NUM; i++)
        {
            entry = this.GetEntry(i);
            // Reads the buffer as it was last filled, so readConnectInfo must have been called
            // first. Only bCheck equal to exactly 1 counts, and the result keeps table order.
            if (entry->bCheck == 1)
            {
                ci = new CONNECTINF();
                ci.index = i + 1;
                // 接続中情報設定
                ci.bCheck = entry->bCheck;
                ci.byKisyuCode = entry->byKisyuCode;
                ci.byGenerationCode = entry->byGenerationCode;
                ci.nState = entry->nState;
                ci.nID = entry->nid;
                ci.szName = new string(entry->szName);
                // リストへ格納
                ciList.Add(ci);
            }
        }


        ciBaseArray = ciList.ToArray();
        return ciBaseArray;
    }


    /// <summary>
    /// アンプの状態を取得する。
    /// </summary>
    /// <param name="invNo">対象インバータの番号(1から)</param>
    /// <returns>接続情報</returns>
    public unsafe CONNECTINF readStateFromAmp(int invNo)
    {
        int nNo;
        CONNECTINF c;
        CStConnectedSetDataLayout* entry;

        // 対象インバータの位置を計算
        nNo = invNo - 1;
        // invNo is one-based and is converted to the zero-based entry position, so invNo 1 reads
        // entry 0.
        entry = this.GetEntry(nNo);
        //アンプの状態を取得する
        ushort wValue = 0; 
        // Results are written back into the unmanaged entry, so later reads of the same buffer see
        // them until readConnectInfo refills it.
        switch (entry->nid)
        {
            case 0:
                // ID 0 only gets state 1 and keeps the entry's model and generation codes.
                entry->nState = 1;
                break;
            case 256:
                // ID 256 gets fixed values without any read from the device.
                entry->nState = 2;
                entry->byKisyuCode = 1;
                entry->byGenerationCode = 3;
                break;
            default:
                // Defaults are stored before the read, so if ReadFuncCode throws, the entry is
                // left at state 1 with both codes at 0.
                entry->nState = 1;
                entry->byKisyuCode = 0;
                entry->byGenerationCode = 0;
                wValue = PrdAdaptor.ReadFuncCode((short)entry->nid, (byte)65, (byte)10);
                entry->nState = 2;
                // The top nibble gives the model code and the next nibble the generation; a read
                // value of 0x2300 yields 2 and 3.
                entry->byKisyuCode = (byte)((wValue & 0xF000) >> 12);
                entry->byGenerationCode = (byte)((wValue & 0x0F00) >> 8);
                break;
        }
        // 接続情報を作成
        c = new CONNECTINF();
        c.index = nNo + 1;
        c.bCheck = entry->bCheck;
        c.byKisyuCode = entry->byKisyuCode;
        c.byGenerationCode = entry->byGenerationCode;
        c.nState = entry->nState;
        c.nID = entry->nid;
        c.szName = new string(entry->szName);
        return c;
    }


	#endregion // end of パブリックメソッド

    #region プライベートメソッド
    /// <summary>
    /// 指定位置の接続機器の情報を返す
    /// </summary>
    /// <param name="index">機器の位置(0から)</param>
    /// <returns>接続機器の情報</returns>
    private unsafe CStConnectedSetDataLayout* GetEntry(int index)
    {
        // Skips ENTRY_OFFSET bytes, then the cast makes the addition step in whole entries, so
        // index 2 lands at 16 plus twice the entry size from the start. The index must lie from 0
        // to MAX_INV_NUM - 1.
        return (CStConnectedSetDataLayout*)((byte*)m_stData + ENTRY_OFFSET) + index;
    }

    /// <summary>
    /// Shift_JIS の先頭バイトかを判定する
    /// </summary>
    private bool isSJISHead(sbyte target)
    {
        byte unsignedCh;
        bool result;
        unsignedCh = (byte)target;

        // The Shift_JIS lead-byte ranges are 0x81 to 0x9F and 0xE0 to 0xFC; the sbyte is
        // reinterpreted as unsigned first so that these high values compare correctly.
        if ((0x81 <= unsignedCh && unsignedCh <= 0x9f) || (0xe0 <= unsignedCh && unsignedCh <= 0xfc))
        {
            result = true;
        }
        else
        {
            result = false;
        }

        return result;
    }
	#endregion // end of プライベートメソッド
}
