/*
 * Declares a managed connection record and a struct packed to one byte that matches the per-device
 * entry in the communication library's connection-state area.
 */
using System.Runtime.InteropServices;

/// <summary>
/// 接続情報
/// </summary>
public class CONNECTINF
{
  public int index;
  public string szName; /* 機種名 */
  public byte byKisyuCode; /* 機種コード */
  public int nID; 
  public byte byGenerationCode; /* 世代コード */
  public int bCheck; /* 接続チェックの有無 */
  public int nState; /* 接続状態 */
};




/// <summary>
/// 通信ライブラリの接続状態の格納領域にある、接続機器ごとの情報
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
public unsafe struct CStConnectedSetDataLayout
{
    public int bCheck;
    public int nid;
    public int nState;
    public byte byKisyuCode;
    public byte byGenerationCode;
    /// <summary>
    /// With Pack = 1 there is no padding: three 4-byte ints, two bytes and 65 name bytes give a
    /// 79-byte entry, in this field order.
    /// </summary>
    public fixed sbyte szName[65];
}
