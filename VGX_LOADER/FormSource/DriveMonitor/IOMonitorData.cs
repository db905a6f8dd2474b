namespace VGX_LOADER.FormSource.DriveMonitor
{
    /// <summary>
    /// I/Oモニタ画面で使うデータクラス
    /// </summary>
    public class IOMonitorData
    {
        /// <summary>
        /// 機能コード
        /// </summary>
        public string FunctionCode { get; set; }

        /// <summary>
        /// ビット位置
        /// </summary>
        public int ReferenceBitPositon { get; set; }

        /// <summary>
        /// ノーマル機能コード
        /// </summary>
        public string NomalFunctionCode { get; set; }

        /// <summary>
        /// ノーマルビット位置
        /// </summary>
        public int NormalReferenceBitPosition { get; set; }

        /// <summary>
        /// 表示名
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// 表示番号
        /// </summary>
        public string FunctionNo { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public IOMonitorData()
        {
            this.FunctionCode = string.Empty;
            this.ReferenceBitPositon = 0;
            this.DisplayName = string.Empty;
            this.FunctionNo = string.Empty;
        }
    }
}
