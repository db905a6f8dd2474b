/*
 * ブロック線図監視で使う定義（列挙型）。
 * DigitalLogic は設定ファイルに整数で保存されるため、値の順番を変えないこと。
 */
namespace BlockDiagramDef
{
    /// <summary>デジタル論理</summary>
    public enum DigitalLogic
    {
        Positive = 0,   // 正論理（ONでアクティブ）
        Negative        // 負論理（OFFでアクティブ）
    }

    /// <summary>信号種別</summary>
    public enum SignalKind
    {
        /// <summary>
        /// Undefine comes first, so it is the value an unassigned SignalKind field holds by
        /// default.
        /// </summary>
        Undefine,
        Digital,
        Analog
    }

    /// <summary>デジタル項目の種別</summary>
    public enum DigitalKind
    {
        Default,        // 論理（正／負）を選択できる項目
        NoLogic         // 論理を選択しない項目
    }

    /// <summary>監視状態</summary>
    public enum MonitorState
    {
        /// <summary>
        /// Stop is the default of a MonitorState field, and DisplayFunc.getMonitorStateString also
        /// shows any unrecognised value as Stop.
        /// </summary>
        Stop,
        Monitoring,
        Stopping
    }

    /// <summary>機能コード読出しに使うローダコマンド</summary>
    public enum LoderCmd
    {
        SINGLE,         // 1件ずつ読出し
        CMND63_CODE21   // 複数一括読出し
    }

    /// <summary>ファイル操作</summary>
    public enum FileOperation
    {
        Load,
        Save
    }

    /// <summary>キャンセル値の扱い</summary>
    public class CancelFlag
    {
        /// <summary>
        /// InvererFunc.getCancelFlagType maps cancel bits to these values and returns none when no
        /// known bit is set.
        /// </summary>
        public enum Type
        {
            CancelOFF,  // 最大値を超えるとOFF（0x7FFF）
            Jump0,      // 最小値未満は0へジャンプ
            NMax,       // 最大値で止める
            CancelCom,  // 通信値がキャンセル値（999表示）
            none
        }
    }
}
