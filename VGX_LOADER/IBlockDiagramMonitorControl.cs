namespace VGX_LOADER
{
    /// <summary>
    /// 監視で読み出した機能コードの値を受け取る項目のインタフェース
    /// </summary>
    public interface IBlockDiagramMonitorControl
    {
        /// <summary>読み出した値を表示に反映する</summary>
        void setMonitorControlValue(BlockMonitorFunction oMonitorFunction);
    }
}
