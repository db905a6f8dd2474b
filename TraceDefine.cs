/// <summary>
/// トレースの種類（リアルタイム／履歴／遡及）
/// </summary>
public enum TraceMode
{
    RTM = 0,            // リアルタイムトレース
    HIM = 1,            // 履歴トレース
    TBM = 2,            // 遡及トレース

    RealTime = RTM,
    Historical = HIM,
    HTM = HIM,
    TraceBack = TBM,
}

/// <summary>
/// 波形トレースI/Fの戻り値と中止要求の種類
/// </summary>
public enum DBGIf
{
    DE_ERR_OK = 0,                  // 正常
    DE_ERR_POINT_OVER = -4,         // 設定エラー（点数オーバー）

    DC_STOP_INIT = 0,               // 波形トレース中止(初期停止)
    DC_STOP_STILL_RUN = 1,          // 波形トレース中止(初期停止解除)
    DC_STOP_CANCEL_REQUEST = 2,     // 波形トレース中止(中停止)
}

/// <summary>
/// トレースのチャンネル数
/// </summary>
public static class Define
{
    public const int RTM_MAXANALOGBLOCKS = 8;       // アナログチャンネル数
    public const int RTM_MAXDIGITALBLOCKS = 16;     // デジタルチャンネル数

    /// <summary>
    /// 機能コードの秘密表示の解除状態 (OFF = 解除なし)
    /// </summary>
    public enum STATE_SERCET_DECODE
    {
        OFF = 0,
    }
}
