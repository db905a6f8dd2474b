/*
 * Plain data holders describing one system monitor entry and one alarm monitor entry for the drive
 * monitor. Their constructors set every string to empty and Mode to 0, so a new instance has no
 * null strings until a caller assigns one.
 */
namespace VGX_LOADER.FormSource.DriveMonitor
{
    #region SystemMonitorData

    public class SystemMonitorData
    {
        public string Function { get; set; }

        public string DisplayName { get; set; }

        public byte Mode { get; set; }

        public string FormatType { get; set; }

        public SystemMonitorData()
        {
            Function = string.Empty;
            DisplayName = string.Empty;
            Mode = 0;
            FormatType = string.Empty;
        }
    }
    #endregion

    #region AlarmMonitorData

    public class AlarmMonitorData
    {
        public string FunctionCode { get; set; }

        public string FormatType { get; set; }

        public AlarmMonitorData()
        {
            FunctionCode = string.Empty;
            FormatType = string.Empty;
        }
    }
    #endregion
}
