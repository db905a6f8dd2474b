namespace VGX_LOADER.Properties {
    using System;
    
    
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder により
    // ResGen または Visual Studio のようなツールを使用して自動生成されました。
    // メンバを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("VGX_LOADER.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string BlockDiagram_DigitalLogic_Negative {
            get {
                return ResourceManager.GetString("BlockDiagram_DigitalLogic_Negative", resourceCulture);
            }
        }
        
        internal static string BlockDiagram_DigitalLogic_Negative_Short {
            get {
                return ResourceManager.GetString("BlockDiagram_DigitalLogic_Negative_Short", resourceCulture);
            }
        }
        
        internal static string BlockDiagram_DigitalLogic_Positive {
            get {
                return ResourceManager.GetString("BlockDiagram_DigitalLogic_Positive", resourceCulture);
            }
        }
        
        internal static string BlockDiagram_DigitalLogic_Positive_Short {
            get {
                return ResourceManager.GetString("BlockDiagram_DigitalLogic_Positive_Short", resourceCulture);
            }
        }
        
        internal static string BlockDiagram_Filter_Picture {
            get {
                return ResourceManager.GetString("BlockDiagram_Filter_Picture", resourceCulture);
            }
        }
        
        internal static string BlockDiagram_Filter_SetInfo {
            get {
                return ResourceManager.GetString("BlockDiagram_Filter_SetInfo", resourceCulture);
            }
        }
        
        internal static string BlockDiagram_FormTitle {
            get {
                return ResourceManager.GetString("BlockDiagram_FormTitle", resourceCulture);
            }
        }
        
        internal static string BlockDiagram_Mode_ReadOnly {
            get {
                return ResourceManager.GetString("BlockDiagram_Mode_ReadOnly", resourceCulture);
            }
        }
        
        internal static string BlockDiagram_Mode_ReadWrite {
            get {
                return ResourceManager.GetString("BlockDiagram_Mode_ReadWrite", resourceCulture);
            }
        }
        
        internal static string BlockDiagram_Monitor_Monitoring {
            get {
                return ResourceManager.GetString("BlockDiagram_Monitor_Monitoring", resourceCulture);
            }
        }
        
        internal static string BlockDiagram_Monitor_Stop {
            get {
                return ResourceManager.GetString("BlockDiagram_Monitor_Stop", resourceCulture);
            }
        }
        
        internal static string BlockDiagram_Monitor_Stopping {
            get {
                return ResourceManager.GetString("BlockDiagram_Monitor_Stopping", resourceCulture);
            }
        }
        
        internal static string BlockDiagram_SettingFormTitle {
            get {
                return ResourceManager.GetString("BlockDiagram_SettingFormTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap BlockDiagramMonitor {
            get {
                object obj = ResourceManager.GetObject("BlockDiagramMonitor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ComSet {
            get {
                object obj = ResourceManager.GetObject("ComSet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ConnectedCheck {
            get {
                object obj = ResourceManager.GetObject("ConnectedCheck", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ConnectedRetrieval {
            get {
                object obj = ResourceManager.GetObject("ConnectedRetrieval", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ConnectSet {
            get {
                object obj = ResourceManager.GetObject("ConnectSet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Copy {
            get {
                object obj = ResourceManager.GetObject("Copy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Copy1 {
            get {
                object obj = ResourceManager.GetObject("Copy1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap CutOut {
            get {
                object obj = ResourceManager.GetObject("CutOut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap CutOut1 {
            get {
                object obj = ResourceManager.GetObject("CutOut1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string DefineFileName {
            get {
                return ResourceManager.GetString("DefineFileName", resourceCulture);
            }
        }
        
        internal static string DefineFileNameVG7 {
            get {
                return ResourceManager.GetString("DefineFileNameVG7", resourceCulture);
            }
        }
        
        internal static string DialogTitle_DefineFileError {
            get {
                return ResourceManager.GetString("DialogTitle_DefineFileError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EasyMenu {
            get {
                object obj = ResourceManager.GetObject("EasyMenu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap EasyMenu_Whole {
            get {
                object obj = ResourceManager.GetObject("EasyMenu_Whole", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ErrMsg_Password {
            get {
                return ResourceManager.GetString("ErrMsg_Password", resourceCulture);
            }
        }

        internal static string ErrorDlg_All_Files {
            get {
                return ResourceManager.GetString("ErrorDlg_All_Files", resourceCulture);
            }
        }
        
        internal static string ErrorDlg_All_Files_Filter {
            get {
                return ResourceManager.GetString("ErrorDlg_All_Files_Filter", resourceCulture);
            }
        }
        
        internal static string ErrorDlg_CSV_Files {
            get {
                return ResourceManager.GetString("ErrorDlg_CSV_Files", resourceCulture);
            }
        }
        
        internal static string ErrorDlg_CSV_Files_Filter {
            get {
                return ResourceManager.GetString("ErrorDlg_CSV_Files_Filter", resourceCulture);
            }
        }
        
        internal static string ErrorDlg_Title {
            get {
                return ResourceManager.GetString("ErrorDlg_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Exit {
            get {
                object obj = ResourceManager.GetObject("Exit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string ExportDlg_FileName_DefineFile {
            get {
                return ResourceManager.GetString("ExportDlg_FileName_DefineFile", resourceCulture);
            }
        }
        
        internal static string ExportDlg_Filter_DefineFile {
            get {
                return ResourceManager.GetString("ExportDlg_Filter_DefineFile", resourceCulture);
            }
        }
        
        internal static string ExportDlg_Title {
            get {
                return ResourceManager.GetString("ExportDlg_Title", resourceCulture);
            }
        }
        
        internal static string Fe_Library_URL {
            get {
                return ResourceManager.GetString("Fe_Library_URL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap File {
            get {
                object obj = ResourceManager.GetObject("File", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string Filter_FunctionCodeFile {
            get {
                return ResourceManager.GetString("Filter_FunctionCodeFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap FuncCode {
            get {
                object obj = ResourceManager.GetObject("FuncCode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap FuncCodeInfo {
            get {
                object obj = ResourceManager.GetObject("FuncCodeInfo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap FuncCodeRetrieval {
            get {
                object obj = ResourceManager.GetObject("FuncCodeRetrieval", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string GridCol_Function {
            get {
                return ResourceManager.GetString("GridCol_Function", resourceCulture);
            }
        }
        
        internal static string GridCol_Item {
            get {
                return ResourceManager.GetString("GridCol_Item", resourceCulture);
            }
        }
        
        internal static string GridCol_Normal {
            get {
                return ResourceManager.GetString("GridCol_Normal", resourceCulture);
            }
        }
        
        internal static string GridCol_Status {
            get {
                return ResourceManager.GetString("GridCol_Status", resourceCulture);
            }
        }
        
        internal static string GridCol_Terminal {
            get {
                return ResourceManager.GetString("GridCol_Terminal", resourceCulture);
            }
        }
        
        internal static string GridCol_Value {
            get {
                return ResourceManager.GetString("GridCol_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Historical {
            get {
                object obj = ResourceManager.GetObject("Historical", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string IDD_InvReadErr_Title {
            get {
                return ResourceManager.GetString("IDD_InvReadErr_Title", resourceCulture);
            }
        }
        
        internal static string IDD_InvWriteErr_Title {
            get {
                return ResourceManager.GetString("IDD_InvWriteErr_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon idr_back {
            get {
                object obj = ResourceManager.GetObject("idr_back", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon idr_blkdgm {
            get {
                object obj = ResourceManager.GetObject("idr_blkdgm", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon idr_hist {
            get {
                object obj = ResourceManager.GetObject("idr_hist", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon idr_main {
            get {
                object obj = ResourceManager.GetObject("idr_main", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon idr_moni {
            get {
                object obj = ResourceManager.GetObject("idr_moni", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon idr_real {
            get {
                object obj = ResourceManager.GetObject("idr_real", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon idr_sdp {
            get {
                object obj = ResourceManager.GetObject("idr_sdp", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Icon 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Icon idr_tria {
            get {
                object obj = ResourceManager.GetObject("idr_tria", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static string Info_Tuningbreak {
            get {
                return ResourceManager.GetString("Info_Tuningbreak", resourceCulture);
            }
        }
        
        internal static string Info_TuningbreakfromTP {
            get {
                return ResourceManager.GetString("Info_TuningbreakfromTP", resourceCulture);
            }
        }
        
        internal static string Info_TuningWarningStop {
            get {
                return ResourceManager.GetString("Info_TuningWarningStop", resourceCulture);
            }
        }
        
        internal static string InfoMsg_AlarmInit {
            get {
                return ResourceManager.GetString("InfoMsg_AlarmInit", resourceCulture);
            }
        }
        
        internal static string InfoMsg_AlarmReset {
            get {
                return ResourceManager.GetString("InfoMsg_AlarmReset", resourceCulture);
            }
        }
        
        internal static string InfoMsg_AutoTuningAllSaveSent {
            get {
                return ResourceManager.GetString("InfoMsg_AutoTuningAllSaveSent", resourceCulture);
            }
        }
        
        internal static string InfoMsg_AutoTuningAllSaveStart {
            get {
                return ResourceManager.GetString("InfoMsg_AutoTuningAllSaveStart", resourceCulture);
            }
        }
        
        internal static string InfoMsg_AutoTuningFinished {
            get {
                return ResourceManager.GetString("InfoMsg_AutoTuningFinished", resourceCulture);
            }
        }
        
        internal static string InfoMsg_AutoTuningIsStart {
            get {
                return ResourceManager.GetString("InfoMsg_AutoTuningIsStart", resourceCulture);
            }
        }
        
        internal static string InfoMsg_AutoTuningStopped {
            get {
                return ResourceManager.GetString("InfoMsg_AutoTuningStopped", resourceCulture);
            }
        }
        
        internal static string InfoMsg_BlockDiagram_CheckAllSelect {
            get {
                return ResourceManager.GetString("InfoMsg_BlockDiagram_CheckAllSelect", resourceCulture);
            }
        }
        
        internal static string InfoMsg_BlockDiagram_Monitor_DifferenceKisyu {
            get {
                return ResourceManager.GetString("InfoMsg_BlockDiagram_Monitor_DifferenceKisyu", resourceCulture);
            }
        }
        
        internal static string InfoMsg_BlockDiagram_NotSave {
            get {
                return ResourceManager.GetString("InfoMsg_BlockDiagram_NotSave", resourceCulture);
            }
        }
        
        internal static string InfoMsg_BlockDiagram_Overwrite_Confirm {
            get {
                return ResourceManager.GetString("InfoMsg_BlockDiagram_Overwrite_Confirm", resourceCulture);
            }
        }

        internal static string InfoMsg_BlockDiagram_Paste_Confirm {
            get {
                return ResourceManager.GetString("InfoMsg_BlockDiagram_Paste_Confirm", resourceCulture);
            }
        }

        internal static string InfoMsg_BlockDiagram_SaveChange {
            get {
                return ResourceManager.GetString("InfoMsg_BlockDiagram_SaveChange", resourceCulture);
            }
        }
        
        internal static string InfoMsg_BlockDiagram_Setting_DifferenceKisyu {
            get {
                return ResourceManager.GetString("InfoMsg_BlockDiagram_Setting_DifferenceKisyu", resourceCulture);
            }
        }
        
        internal static string InfoMsg_ChangeCapacity {
            get {
                return ResourceManager.GetString("InfoMsg_ChangeCapacity", resourceCulture);
            }
        }
        
        internal static string InfoMsg_ChangeRegion {
            get {
                return ResourceManager.GetString("InfoMsg_ChangeRegion", resourceCulture);
            }
        }
        
        internal static string InfoMsg_ChangeVoltage {
            get {
                return ResourceManager.GetString("InfoMsg_ChangeVoltage", resourceCulture);
            }
        }
        
        internal static string InfoMsg_ConnectChangeError {
            get {
                return ResourceManager.GetString("InfoMsg_ConnectChangeError", resourceCulture);
            }
        }
        
        internal static string InfoMsg_CSVFileSave {
            get {
                return ResourceManager.GetString("InfoMsg_CSVFileSave", resourceCulture);
            }
        }
        
        internal static string InfoMsg_DifferentCapaAndVoltFromInv {
            get {
                return ResourceManager.GetString("InfoMsg_DifferentCapaAndVoltFromInv", resourceCulture);
            }
        }
        
        internal static string InfoMsg_DifferentCapacityFromInv {
            get {
                return ResourceManager.GetString("InfoMsg_DifferentCapacityFromInv", resourceCulture);
            }
        }
        
        internal static string InfoMsg_DifferentVoltageFromInv {
            get {
                return ResourceManager.GetString("InfoMsg_DifferentVoltageFromInv", resourceCulture);
            }
        }
        
        internal static string InfoMsg_FuncSafeInvWrite {
            get {
                return ResourceManager.GetString("InfoMsg_FuncSafeInvWrite", resourceCulture);
            }
        }
        
        internal static string InfoMsg_FuncSafeNoSaveClose {
            get {
                return ResourceManager.GetString("InfoMsg_FuncSafeNoSaveClose", resourceCulture);
            }
        }
        
        internal static string InfoMsg_FuncSafeUnlocked {
            get {
                return ResourceManager.GetString("InfoMsg_FuncSafeUnlocked", resourceCulture);
            }
        }
        
        internal static string InfoMsg_InitFuncCode {
            get {
                return ResourceManager.GetString("InfoMsg_InitFuncCode", resourceCulture);
            }
        }
        
        internal static string InfoMsg_InitSuspend {
            get {
                return ResourceManager.GetString("InfoMsg_InitSuspend", resourceCulture);
            }
        }
        
        internal static string InfoMsg_InitWaiting {
            get {
                return ResourceManager.GetString("InfoMsg_InitWaiting", resourceCulture);
            }
        }
        
        internal static string InfoMsg_InvRead {
            get {
                return ResourceManager.GetString("InfoMsg_InvRead", resourceCulture);
            }
        }
        
        internal static string InfoMsg_Loader_Start {
            get {
                return ResourceManager.GetString("InfoMsg_Loader_Start", resourceCulture);
            }
        }
        
        internal static string InfoMsg_NoReadableComparisonData {
            get {
                return ResourceManager.GetString("InfoMsg_NoReadableComparisonData", resourceCulture);
            }
        }
        
        internal static string InfoMsg_NoSaveClose {
            get {
                return ResourceManager.GetString("InfoMsg_NoSaveClose", resourceCulture);
            }
        }
        
        internal static string InfoMsg_ParameterError {
            get {
                return ResourceManager.GetString("InfoMsg_ParameterError", resourceCulture);
            }
        }
        
        internal static string InfoMsg_PasswordChanged {
            get {
                return ResourceManager.GetString("InfoMsg_PasswordChanged", resourceCulture);
            }
        }
        
        internal static string InfoMsg_PasswordError {
            get {
                return ResourceManager.GetString("InfoMsg_PasswordError", resourceCulture);
            }
        }
        
        internal static string InfoMsg_RtmSaveOneScreen {
            get {
                return ResourceManager.GetString("InfoMsg_RtmSaveOneScreen", resourceCulture);
            }
        }
        
        internal static string InfoMsg_Send_DateTime_OK {
            get {
                return ResourceManager.GetString("InfoMsg_Send_DateTime_OK", resourceCulture);
            }
        }
        
        internal static string InfoMsg_Send_UserDefine_Confirmation {
            get {
                return ResourceManager.GetString("InfoMsg_Send_UserDefine_Confirmation", resourceCulture);
            }
        }
        
        internal static string InfoMsg_Send_UserDefine_OK {
            get {
                return ResourceManager.GetString("InfoMsg_Send_UserDefine_OK", resourceCulture);
            }
        }
        
        internal static string InfoMsg_TPRead {
            get {
                return ResourceManager.GetString("InfoMsg_TPRead", resourceCulture);
            }
        }
        
        internal static string InfoMsg_Trace_AutoMes {
            get {
                return ResourceManager.GetString("InfoMsg_Trace_AutoMes", resourceCulture);
            }
        }
        
        internal static string InfoMsg_TraceClearConfirmation {
            get {
                return ResourceManager.GetString("InfoMsg_TraceClearConfirmation", resourceCulture);
            }
        }
        
        internal static string InfoMsg_TraceCloseConfirmation {
            get {
                return ResourceManager.GetString("InfoMsg_TraceCloseConfirmation", resourceCulture);
            }
        }
        
        internal static string InfoMsg_TraceReloadConfirmation {
            get {
                return ResourceManager.GetString("InfoMsg_TraceReloadConfirmation", resourceCulture);
            }
        }
        
        internal static string InfoMsg_UserCancel {
            get {
                return ResourceManager.GetString("InfoMsg_UserCancel", resourceCulture);
            }
        }
        
        internal static string InfoMsg_WriteAllFuncCode {
            get {
                return ResourceManager.GetString("InfoMsg_WriteAllFuncCode", resourceCulture);
            }
        }
        
        internal static string InfoMsg_WriteChageInitFuncCode {
            get {
                return ResourceManager.GetString("InfoMsg_WriteChageInitFuncCode", resourceCulture);
            }
        }
        
        internal static string InfoMsg_WriteChangeFuncCode {
            get {
                return ResourceManager.GetString("InfoMsg_WriteChangeFuncCode", resourceCulture);
            }
        }
        
        internal static string InfoMsg_WriteUserDefineFuncCode {
            get {
                return ResourceManager.GetString("InfoMsg_WriteUserDefineFuncCode", resourceCulture);
            }
        }

        internal static string InputMsg_Password {
            get {
                return ResourceManager.GetString("InputMsg_Password", resourceCulture);
            }
        }
        
        internal static string Monitor_CsvFilter {
            get {
                return ResourceManager.GetString("Monitor_CsvFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap MultiMonitor {
            get {
                object obj = ResourceManager.GetObject("MultiMonitor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap New {
            get {
                object obj = ResourceManager.GetObject("New", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap New1 {
            get {
                object obj = ResourceManager.GetObject("New1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string OpenDlg_Filter_All_Files {
            get {
                return ResourceManager.GetString("OpenDlg_Filter_All_Files", resourceCulture);
            }
        }
        
        internal static string OpenDlg_Filter_All_Files_Filter {
            get {
                return ResourceManager.GetString("OpenDlg_Filter_All_Files_Filter", resourceCulture);
            }
        }
        
        internal static string OpenDlg_Filter_All_Loader_Files {
            get {
                return ResourceManager.GetString("OpenDlg_Filter_All_Loader_Files", resourceCulture);
            }
        }
        
        internal static string OpenDlg_Filter_CSV_Files_Filter {
            get {
                return ResourceManager.GetString("OpenDlg_Filter_CSV_Files_Filter", resourceCulture);
            }
        }
        
        internal static string OpenDlg_Filter_CSV_Files_Name {
            get {
                return ResourceManager.GetString("OpenDlg_Filter_CSV_Files_Name", resourceCulture);
            }
        }
        
        internal static string OpenDlg_Filter_FNC_Files_Filter {
            get {
                return ResourceManager.GetString("OpenDlg_Filter_FNC_Files_Filter", resourceCulture);
            }
        }
        
        internal static string OpenDlg_Filter_FNC_Files_Name {
            get {
                return ResourceManager.GetString("OpenDlg_Filter_FNC_Files_Name", resourceCulture);
            }
        }
        
        internal static string OpenDlg_Filter_FNX_Files_Filter {
            get {
                return ResourceManager.GetString("OpenDlg_Filter_FNX_Files_Filter", resourceCulture);
            }
        }
        
        internal static string OpenDlg_Filter_FNX_Files_Name {
            get {
                return ResourceManager.GetString("OpenDlg_Filter_FNX_Files_Name", resourceCulture);
            }
        }
        
        internal static string OpenDlg_Filter_Parameter_Files {
            get {
                return ResourceManager.GetString("OpenDlg_Filter_Parameter_Files", resourceCulture);
            }
        }
        
        internal static string OpenDlg_Filter_RealTimeTrace_CSV_File {
            get {
                return ResourceManager.GetString("OpenDlg_Filter_RealTimeTrace_CSV_File", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap OprMonitor {
            get {
                object obj = ResourceManager.GetObject("OprMonitor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Option {
            get {
                object obj = ResourceManager.GetObject("Option", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Paint {
            get {
                object obj = ResourceManager.GetObject("Paint", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap pc2amp {
            get {
                object obj = ResourceManager.GetObject("pc2amp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap pcmon {
            get {
                object obj = ResourceManager.GetObject("pcmon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Print {
            get {
                object obj = ResourceManager.GetObject("Print", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Print1 {
            get {
                object obj = ResourceManager.GetObject("Print1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap PrintPreview {
            get {
                object obj = ResourceManager.GetObject("PrintPreview", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap PrintPreview1 {
            get {
                object obj = ResourceManager.GetObject("PrintPreview1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap RealTime {
            get {
                object obj = ResourceManager.GetObject("RealTime", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Save {
            get {
                object obj = ResourceManager.GetObject("Save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string SaveDlg_Filter_CSVFile {
            get {
                return ResourceManager.GetString("SaveDlg_Filter_CSVFile", resourceCulture);
            }
        }
        
        internal static string SaveDlg_Filter_FuncCodeFile {
            get {
                return ResourceManager.GetString("SaveDlg_Filter_FuncCodeFile", resourceCulture);
            }
        }

        internal static string SaveDlg_Filter_RealTimeTrace_CSV_File {
            get {
                return ResourceManager.GetString("SaveDlg_Filter_RealTimeTrace_CSV_File", resourceCulture);
            }
        }
        
        internal static string SaveDlg_Filter_RealTimeTrace_HTX_File {
            get {
                return ResourceManager.GetString("SaveDlg_Filter_RealTimeTrace_HTX_File", resourceCulture);
            }
        }
        
        internal static string SaveDlg_Filter_RealTimeTrace_RTX_File {
            get {
                return ResourceManager.GetString("SaveDlg_Filter_RealTimeTrace_RTX_File", resourceCulture);
            }
        }
        
        internal static string SaveDlg_Filter_RealTimeTrace_TBX_File {
            get {
                return ResourceManager.GetString("SaveDlg_Filter_RealTimeTrace_TBX_File", resourceCulture);
            }
        }
        
        internal static string SaveDlg_RealTimeTrace_Confirmation {
            get {
                return ResourceManager.GetString("SaveDlg_RealTimeTrace_Confirmation", resourceCulture);
            }
        }
        
        internal static string SaveDlg_RealTimeTrace_Title {
            get {
                return ResourceManager.GetString("SaveDlg_RealTimeTrace_Title", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Splash {
            get {
                object obj = ResourceManager.GetObject("Splash", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string StatusBarInformation_CreateNew {
            get {
                return ResourceManager.GetString("StatusBarInformation_CreateNew", resourceCulture);
            }
        }
        
        internal static string Str_Alarmtime {
            get {
                return ResourceManager.GetString("Str_Alarmtime", resourceCulture);
            }
        }
        
        internal static string Str_Bps115200 {
            get {
                return ResourceManager.GetString("Str_Bps115200", resourceCulture);
            }
        }
        
        internal static string Str_Bps19200 {
            get {
                return ResourceManager.GetString("Str_Bps19200", resourceCulture);
            }
        }
        
        internal static string Str_Bps2400 {
            get {
                return ResourceManager.GetString("Str_Bps2400", resourceCulture);
            }
        }
        
        internal static string Str_Bps38400 {
            get {
                return ResourceManager.GetString("Str_Bps38400", resourceCulture);
            }
        }
        
        internal static string Str_Bps4800 {
            get {
                return ResourceManager.GetString("Str_Bps4800", resourceCulture);
            }
        }
        
        internal static string Str_Bps57600 {
            get {
                return ResourceManager.GetString("Str_Bps57600", resourceCulture);
            }
        }
        
        internal static string Str_Bps76800 {
            get {
                return ResourceManager.GetString("Str_Bps76800", resourceCulture);
            }
        }
        
        internal static string Str_Bps9600 {
            get {
                return ResourceManager.GetString("Str_Bps9600", resourceCulture);
            }
        }
        
        internal static string Str_ButtonClose {
            get {
                return ResourceManager.GetString("Str_ButtonClose", resourceCulture);
            }
        }
        
        internal static string Str_CancelFlg {
            get {
                return ResourceManager.GetString("Str_CancelFlg", resourceCulture);
            }
        }
        
        internal static string Str_Changed {
            get {
                return ResourceManager.GetString("Str_Changed", resourceCulture);
            }
        }
        
        internal static string Str_ChangedFlg {
            get {
                return ResourceManager.GetString("Str_ChangedFlg", resourceCulture);
            }
        }
        
        internal static string Str_Channel {
            get {
                return ResourceManager.GetString("Str_Channel", resourceCulture);
            }
        }
        
        internal static string Str_Code {
            get {
                return ResourceManager.GetString("Str_Code", resourceCulture);
            }
        }
        
        internal static string Str_CommCancel {
            get {
                return ResourceManager.GetString("Str_CommCancel", resourceCulture);
            }
        }
        
        internal static string Str_CommEnd {
            get {
                return ResourceManager.GetString("Str_CommEnd", resourceCulture);
            }
        }
        
        internal static string Str_Comment {
            get {
                return ResourceManager.GetString("Str_Comment", resourceCulture);
            }
        }
        
        internal static string Str_CommentIs {
            get {
                return ResourceManager.GetString("Str_CommentIs", resourceCulture);
            }
        }
        
        internal static string Str_CursorA {
            get {
                return ResourceManager.GetString("Str_CursorA", resourceCulture);
            }
        }
        
        internal static string Str_CursorAB {
            get {
                return ResourceManager.GetString("Str_CursorAB", resourceCulture);
            }
        }
        
        internal static string Str_CursorB {
            get {
                return ResourceManager.GetString("Str_CursorB", resourceCulture);
            }
        }
        
        internal static string Str_DataFormat_Day {
            get {
                return ResourceManager.GetString("Str_DataFormat_Day", resourceCulture);
            }
        }
        
        internal static string Str_DataFormat_Hour {
            get {
                return ResourceManager.GetString("Str_DataFormat_Hour", resourceCulture);
            }
        }
        
        internal static string Str_DataFormat_Miniute {
            get {
                return ResourceManager.GetString("Str_DataFormat_Miniute", resourceCulture);
            }
        }
        
        internal static string Str_DataFormat_Month {
            get {
                return ResourceManager.GetString("Str_DataFormat_Month", resourceCulture);
            }
        }
        
        internal static string Str_DataFormat_Second {
            get {
                return ResourceManager.GetString("Str_DataFormat_Second", resourceCulture);
            }
        }
        
        internal static string Str_DataFormat_Year {
            get {
                return ResourceManager.GetString("Str_DataFormat_Year", resourceCulture);
            }
        }
        
        internal static string Str_DataShow {
            get {
                return ResourceManager.GetString("Str_DataShow", resourceCulture);
            }
        }
        
        internal static string Str_DetailInfo {
            get {
                return ResourceManager.GetString("Str_DetailInfo", resourceCulture);
            }
        }
        
        internal static string Str_DifferenceFuncAddress {
            get {
                return ResourceManager.GetString("Str_DifferenceFuncAddress", resourceCulture);
            }
        }
        
        internal static string Str_Disable {
            get {
                return ResourceManager.GetString("Str_Disable", resourceCulture);
            }
        }
        
        internal static string Str_DisableChanged {
            get {
                return ResourceManager.GetString("Str_DisableChanged", resourceCulture);
            }
        }
        
        internal static string Str_Discontinuous {
            get {
                return ResourceManager.GetString("Str_Discontinuous", resourceCulture);
            }
        }
        
        internal static string Str_Enable {
            get {
                return ResourceManager.GetString("Str_Enable", resourceCulture);
            }
        }
        
        internal static string Str_Err {
            get {
                return ResourceManager.GetString("Str_Err", resourceCulture);
            }
        }
        
        internal static string Str_ErrorFileRead {
            get {
                return ResourceManager.GetString("Str_ErrorFileRead", resourceCulture);
            }
        }
        
        internal static string Str_Filename {
            get {
                return ResourceManager.GetString("Str_Filename", resourceCulture);
            }
        }
        
        internal static string Str_FileSaveConfirmationClosed {
            get {
                return ResourceManager.GetString("Str_FileSaveConfirmationClosed", resourceCulture);
            }
        }
        
        internal static string Str_Filter {
            get {
                return ResourceManager.GetString("Str_Filter", resourceCulture);
            }
        }
        
        internal static string Str_FuncsafeFileSaveConfirmationClosed {
            get {
                return ResourceManager.GetString("Str_FuncsafeFileSaveConfirmationClosed", resourceCulture);
            }
        }
        
        internal static string Str_H_Level {
            get {
                return ResourceManager.GetString("Str_H_Level", resourceCulture);
            }
        }
        
        internal static string Str_HeaderName_ComparisonSourcee {
            get {
                return ResourceManager.GetString("Str_HeaderName_ComparisonSourcee", resourceCulture);
            }
        }
        
        internal static string Str_HeaderName_Setting {
            get {
                return ResourceManager.GetString("Str_HeaderName_Setting", resourceCulture);
            }
        }
        
        internal static string Str_HistoricalTrace {
            get {
                return ResourceManager.GetString("Str_HistoricalTrace", resourceCulture);
            }
        }
        
        internal static string Str_ILM_MNT_DIGITAL_OFF {
            get {
                return ResourceManager.GetString("Str_ILM_MNT_DIGITAL_OFF", resourceCulture);
            }
        }
        
        internal static string Str_ILM_MNT_DIGITAL_ON {
            get {
                return ResourceManager.GetString("Str_ILM_MNT_DIGITAL_ON", resourceCulture);
            }
        }
        
        internal static string Str_InitSettingNum {
            get {
                return ResourceManager.GetString("Str_InitSettingNum", resourceCulture);
            }
        }
        
        internal static string Str_InputNowCurABTime {
            get {
                return ResourceManager.GetString("Str_InputNowCurABTime", resourceCulture);
            }
        }
        
        internal static string Str_InputNowCurATime {
            get {
                return ResourceManager.GetString("Str_InputNowCurATime", resourceCulture);
            }
        }
        
        internal static string Str_InputNowCurBTime {
            get {
                return ResourceManager.GetString("Str_InputNowCurBTime", resourceCulture);
            }
        }
        
        internal static string Str_InputNowTime {
            get {
                return ResourceManager.GetString("Str_InputNowTime", resourceCulture);
            }
        }
        
        internal static string Str_Inv_No {
            get {
                return ResourceManager.GetString("Str_Inv_No", resourceCulture);
            }
        }
        
        internal static string Str_INVCloseGroup {
            get {
                return ResourceManager.GetString("Str_INVCloseGroup", resourceCulture);
            }
        }
        
        internal static string Str_INVCloseSave {
            get {
                return ResourceManager.GetString("Str_INVCloseSave", resourceCulture);
            }
        }
        
        internal static string Str_INVComp {
            get {
                return ResourceManager.GetString("Str_INVComp", resourceCulture);
            }
        }
        
        internal static string Str_Invmodel {
            get {
                return ResourceManager.GetString("Str_Invmodel", resourceCulture);
            }
        }
        
        internal static string Str_INVNo {
            get {
                return ResourceManager.GetString("Str_INVNo", resourceCulture);
            }
        }
        
        internal static string Str_InvRead {
            get {
                return ResourceManager.GetString("Str_InvRead", resourceCulture);
            }
        }
        
        internal static string Str_INVReadbutton {
            get {
                return ResourceManager.GetString("Str_INVReadbutton", resourceCulture);
            }
        }
        
        internal static string Str_INVSetValue {
            get {
                return ResourceManager.GetString("Str_INVSetValue", resourceCulture);
            }
        }
        
        internal static string Str_InvTarget {
            get {
                return ResourceManager.GetString("Str_InvTarget", resourceCulture);
            }
        }
        
        internal static string Str_INVTargetNo {
            get {
                return ResourceManager.GetString("Str_INVTargetNo", resourceCulture);
            }
        }
        
        internal static string Str_InvWrite {
            get {
                return ResourceManager.GetString("Str_InvWrite", resourceCulture);
            }
        }
        
        internal static string Str_INVWriteAllCode {
            get {
                return ResourceManager.GetString("Str_INVWriteAllCode", resourceCulture);
            }
        }
        
        internal static string Str_InvWriteEditCode {
            get {
                return ResourceManager.GetString("Str_InvWriteEditCode", resourceCulture);
            }
        }
        
        internal static string Str_INVWriteReadCode {
            get {
                return ResourceManager.GetString("Str_INVWriteReadCode", resourceCulture);
            }
        }
        
        internal static string Str_InvWriteSelect {
            get {
                return ResourceManager.GetString("Str_InvWriteSelect", resourceCulture);
            }
        }
        
        internal static string Str_INVWriteShipmentCode {
            get {
                return ResourceManager.GetString("Str_INVWriteShipmentCode", resourceCulture);
            }
        }
        
        internal static string Str_INVWriteUserCode {
            get {
                return ResourceManager.GetString("Str_INVWriteUserCode", resourceCulture);
            }
        }
        
        internal static string Str_INVZokusei {
            get {
                return ResourceManager.GetString("Str_INVZokusei", resourceCulture);
            }
        }

        internal static string Str_IsAbnormal {
            get {
                return ResourceManager.GetString("Str_IsAbnormal", resourceCulture);
            }
        }
        
        internal static string Str_jpg {
            get {
                return ResourceManager.GetString("Str_jpg", resourceCulture);
            }
        }
        
        internal static string Str_KisyuUnknown {
            get {
                return ResourceManager.GetString("Str_KisyuUnknown", resourceCulture);
            }
        }
        
        internal static string Str_L_Level {
            get {
                return ResourceManager.GetString("Str_L_Level", resourceCulture);
            }
        }
        
        internal static string Str_Linecolor {
            get {
                return ResourceManager.GetString("Str_Linecolor", resourceCulture);
            }
        }
        
        internal static string Str_LocateIs {
            get {
                return ResourceManager.GetString("Str_LocateIs", resourceCulture);
            }
        }
        
        internal static string Str_MaxNum {
            get {
                return ResourceManager.GetString("Str_MaxNum", resourceCulture);
            }
        }
        
        internal static string Str_MFlg {
            get {
                return ResourceManager.GetString("Str_MFlg", resourceCulture);
            }
        }
        
        internal static string Str_MinNum {
            get {
                return ResourceManager.GetString("Str_MinNum", resourceCulture);
            }
        }
        
        internal static string Str_Monitorname {
            get {
                return ResourceManager.GetString("Str_Monitorname", resourceCulture);
            }
        }
        
        internal static string Str_NoAlarm {
            get {
                return ResourceManager.GetString("Str_NoAlarm", resourceCulture);
            }
        }
        
        internal static string Str_NotFoundFile {
            get {
                return ResourceManager.GetString("Str_NotFoundFile", resourceCulture);
            }
        }
        
        internal static string Str_Nothing {
            get {
                return ResourceManager.GetString("Str_Nothing", resourceCulture);
            }
        }
        
        internal static string Str_Nouse {
            get {
                return ResourceManager.GetString("Str_Nouse", resourceCulture);
            }
        }
        
        internal static string Str_Orand {
            get {
                return ResourceManager.GetString("Str_Orand", resourceCulture);
            }
        }
        
        internal static string Str_Pretigger {
            get {
                return ResourceManager.GetString("Str_Pretigger", resourceCulture);
            }
        }
        
        internal static string Str_Printtime {
            get {
                return ResourceManager.GetString("Str_Printtime", resourceCulture);
            }
        }
        
        internal static string Str_RealTimeTrace {
            get {
                return ResourceManager.GetString("Str_RealTimeTrace", resourceCulture);
            }
        }
        
        internal static string Str_SettingNum {
            get {
                return ResourceManager.GetString("Str_SettingNum", resourceCulture);
            }
        }
        
        internal static string Str_SettingNumIs {
            get {
                return ResourceManager.GetString("Str_SettingNumIs", resourceCulture);
            }
        }
        
        internal static string Str_SettingRangeIs {
            get {
                return ResourceManager.GetString("Str_SettingRangeIs", resourceCulture);
            }
        }
        
        internal static string Str_ShiftJIS {
            get {
                return ResourceManager.GetString("Str_ShiftJIS", resourceCulture);
            }
        }
        
        internal static string Str_Show {
            get {
                return ResourceManager.GetString("Str_Show", resourceCulture);
            }
        }
        
        internal static string Str_StatusAlarmExist {
            get {
                return ResourceManager.GetString("Str_StatusAlarmExist", resourceCulture);
            }
        }
        
        internal static string Str_StatusConnected {
            get {
                return ResourceManager.GetString("Str_StatusConnected", resourceCulture);
            }
        }
        
        internal static string Str_StatusConnectedAndProcessing {
            get {
                return ResourceManager.GetString("Str_StatusConnectedAndProcessing", resourceCulture);
            }
        }
        
        internal static string Str_StatusError {
            get {
                return ResourceManager.GetString("Str_StatusError", resourceCulture);
            }
        }
        
        internal static string Str_StatusHeader {
            get {
                return ResourceManager.GetString("Str_StatusHeader", resourceCulture);
            }
        }
        
        internal static string Str_StatusIs {
            get {
                return ResourceManager.GetString("Str_StatusIs", resourceCulture);
            }
        }
        
        internal static string Str_StatusNotConnect {
            get {
                return ResourceManager.GetString("Str_StatusNotConnect", resourceCulture);
            }
        }
        
        internal static string Str_StatusPrepareCompleted {
            get {
                return ResourceManager.GetString("Str_StatusPrepareCompleted", resourceCulture);
            }
        }
        
        internal static string Str_StatusUnknown {
            get {
                return ResourceManager.GetString("Str_StatusUnknown", resourceCulture);
            }
        }
        
        internal static string Str_Stop {
            get {
                return ResourceManager.GetString("Str_Stop", resourceCulture);
            }
        }
        
        internal static string Str_Timeperdiv {
            get {
                return ResourceManager.GetString("Str_Timeperdiv", resourceCulture);
            }
        }
        
        internal static string Str_TPCloseGroup {
            get {
                return ResourceManager.GetString("Str_TPCloseGroup", resourceCulture);
            }
        }
        
        internal static string Str_TPCloseSave {
            get {
                return ResourceManager.GetString("Str_TPCloseSave", resourceCulture);
            }
        }
        
        internal static string Str_TPComp {
            get {
                return ResourceManager.GetString("Str_TPComp", resourceCulture);
            }
        }

        internal static string Str_TPNo {
            get {
                return ResourceManager.GetString("Str_TPNo", resourceCulture);
            }
        }
        
        internal static string Str_TPRead {
            get {
                return ResourceManager.GetString("Str_TPRead", resourceCulture);
            }
        }
        
        internal static string Str_TPReadbutton {
            get {
                return ResourceManager.GetString("Str_TPReadbutton", resourceCulture);
            }
        }
        
        internal static string Str_TPTarget {
            get {
                return ResourceManager.GetString("Str_TPTarget", resourceCulture);
            }
        }
        
        internal static string Str_TPTargetNo {
            get {
                return ResourceManager.GetString("Str_TPTargetNo", resourceCulture);
            }
        }
        
        internal static string Str_TPWrite {
            get {
                return ResourceManager.GetString("Str_TPWrite", resourceCulture);
            }
        }
        
        internal static string Str_TPWriteAllCode {
            get {
                return ResourceManager.GetString("Str_TPWriteAllCode", resourceCulture);
            }
        }
        
        internal static string Str_TPWriteEditCode {
            get {
                return ResourceManager.GetString("Str_TPWriteEditCode", resourceCulture);
            }
        }
        
        internal static string Str_TPWriteReadCode {
            get {
                return ResourceManager.GetString("Str_TPWriteReadCode", resourceCulture);
            }
        }
        
        internal static string Str_TPWriteSelect {
            get {
                return ResourceManager.GetString("Str_TPWriteSelect", resourceCulture);
            }
        }
        
        internal static string Str_TPWriteShipmentCode {
            get {
                return ResourceManager.GetString("Str_TPWriteShipmentCode", resourceCulture);
            }
        }
        
        internal static string Str_TPWriteUserCode {
            get {
                return ResourceManager.GetString("Str_TPWriteUserCode", resourceCulture);
            }
        }
        
        internal static string Str_Trace {
            get {
                return ResourceManager.GetString("Str_Trace", resourceCulture);
            }
        }
        
        internal static string Str_Trace_Advanced {
            get {
                return ResourceManager.GetString("Str_Trace_Advanced", resourceCulture);
            }
        }
        
        internal static string Str_Traceback {
            get {
                return ResourceManager.GetString("Str_Traceback", resourceCulture);
            }
        }
        
        internal static string Str_Tracetype {
            get {
                return ResourceManager.GetString("Str_Tracetype", resourceCulture);
            }
        }
        
        internal static string Str_Trigger {
            get {
                return ResourceManager.GetString("Str_Trigger", resourceCulture);
            }
        }
        
        internal static string Str_Trigger_Down {
            get {
                return ResourceManager.GetString("Str_Trigger_Down", resourceCulture);
            }
        }
        
        internal static string Str_Trigger_Up {
            get {
                return ResourceManager.GetString("Str_Trigger_Up", resourceCulture);
            }
        }
        
        internal static string Str_Triggercondition {
            get {
                return ResourceManager.GetString("Str_Triggercondition", resourceCulture);
            }
        }
        
        internal static string Str_TriggerWait {
            get {
                return ResourceManager.GetString("Str_TriggerWait", resourceCulture);
            }
        }
        
        internal static string Str_Unit {
            get {
                return ResourceManager.GetString("Str_Unit", resourceCulture);
            }
        }
        
        internal static string Str_Version {
            get {
                return ResourceManager.GetString("Str_Version", resourceCulture);
            }
        }
        
        internal static string Str_Warning {
            get {
                return ResourceManager.GetString("Str_Warning", resourceCulture);
            }
        }
        
        internal static string StrSettingItem {
            get {
                return ResourceManager.GetString("StrSettingItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TestOpr {
            get {
                object obj = ResourceManager.GetObject("TestOpr", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Toolbar {
            get {
                object obj = ResourceManager.GetObject("Toolbar", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TraceBack {
            get {
                object obj = ResourceManager.GetObject("TraceBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string TraceBack_Alarm1 {
            get {
                return ResourceManager.GetString("TraceBack_Alarm1", resourceCulture);
            }
        }
        
        internal static string TraceBack_Alarm2 {
            get {
                return ResourceManager.GetString("TraceBack_Alarm2", resourceCulture);
            }
        }
        
        internal static string TraceBack_Alarm3 {
            get {
                return ResourceManager.GetString("TraceBack_Alarm3", resourceCulture);
            }
        }
        
        internal static string TraceBack_AlarmLast {
            get {
                return ResourceManager.GetString("TraceBack_AlarmLast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Version {
            get {
                object obj = ResourceManager.GetObject("Version", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string ViewChanger {
            get {
                return ResourceManager.GetString("ViewChanger", resourceCulture);
            }
        }

        internal static string WarnMsg_AlarmFound {
            get {
                return ResourceManager.GetString("WarnMsg_AlarmFound", resourceCulture);
            }
        }
        
        internal static string WarnMsg_AlarmInitWrong {
            get {
                return ResourceManager.GetString("WarnMsg_AlarmInitWrong", resourceCulture);
            }
        }
        
        internal static string WarnMsg_AlarmRestWrong {
            get {
                return ResourceManager.GetString("WarnMsg_AlarmRestWrong", resourceCulture);
            }
        }
        
        internal static string WarnMsg_AutoTuningAlarm {
            get {
                return ResourceManager.GetString("WarnMsg_AutoTuningAlarm", resourceCulture);
            }
        }
        
        internal static string WarnMsg_AutoTuningBlockedMode {
            get {
                return ResourceManager.GetString("WarnMsg_AutoTuningBlockedMode", resourceCulture);
            }
        }
        
        internal static string WarnMsg_AutoTuningFailedInit {
            get {
                return ResourceManager.GetString("WarnMsg_AutoTuningFailedInit", resourceCulture);
            }
        }
        
        internal static string WarnMsg_AutoTuningInvIsBX {
            get {
                return ResourceManager.GetString("WarnMsg_AutoTuningInvIsBX", resourceCulture);
            }
        }
        
        internal static string WarnMsg_AutoTuningInvIsNotOther {
            get {
                return ResourceManager.GetString("WarnMsg_AutoTuningInvIsNotOther", resourceCulture);
            }
        }
        
        internal static string WarnMsg_AutoTuningInvIsRunning {
            get {
                return ResourceManager.GetString("WarnMsg_AutoTuningInvIsRunning", resourceCulture);
            }
        }
        
        internal static string WarnMsg_AutoTuningInvIsTIMEOUT {
            get {
                return ResourceManager.GetString("WarnMsg_AutoTuningInvIsTIMEOUT", resourceCulture);
            }
        }
        
        internal static string WarnMsg_BlockDiagram_BitmapFileNotExists {
            get {
                return ResourceManager.GetString("WarnMsg_BlockDiagram_BitmapFileNotExists", resourceCulture);
            }
        }
        
        internal static string WarnMsg_BlockDiagram_DefaultFile_Save {
            get {
                return ResourceManager.GetString("WarnMsg_BlockDiagram_DefaultFile_Save", resourceCulture);
            }
        }
        
        internal static string WarnMsg_BlockDiagram_MonitoringOther {
            get {
                return ResourceManager.GetString("WarnMsg_BlockDiagram_MonitoringOther", resourceCulture);
            }
        }
        
        internal static string WarnMsg_BlockDiagram_NotSupportKisyu {
            get {
                return ResourceManager.GetString("WarnMsg_BlockDiagram_NotSupportKisyu", resourceCulture);
            }
        }
        
        internal static string WarnMsg_BlockDiagram_NumOfFuncOverflow {
            get {
                return ResourceManager.GetString("WarnMsg_BlockDiagram_NumOfFuncOverflow", resourceCulture);
            }
        }
        
        internal static string WarnMsg_BlockDiagram_NumOfTabError {
            get {
                return ResourceManager.GetString("WarnMsg_BlockDiagram_NumOfTabError", resourceCulture);
            }
        }
        
        internal static string WarnMsg_BlockDiagram_Read_DifferenceKisyu {
            get {
                return ResourceManager.GetString("WarnMsg_BlockDiagram_Read_DifferenceKisyu", resourceCulture);
            }
        }
        
        internal static string WarnMsg_BlockDiagram_Read_Failed {
            get {
                return ResourceManager.GetString("WarnMsg_BlockDiagram_Read_Failed", resourceCulture);
            }
        }
        
        internal static string WarnMsg_BlockDiagram_RunningEnd {
            get {
                return ResourceManager.GetString("WarnMsg_BlockDiagram_RunningEnd", resourceCulture);
            }
        }
        
        internal static string WarnMsg_BlockDiagram_UnknownKisyu {
            get {
                return ResourceManager.GetString("WarnMsg_BlockDiagram_UnknownKisyu", resourceCulture);
            }
        }
        
        internal static string WarnMsg_BlockDiagram_UsedFile_Load {
            get {
                return ResourceManager.GetString("WarnMsg_BlockDiagram_UsedFile_Load", resourceCulture);
            }
        }
        
        internal static string WarnMsg_BlockDiagram_UsedFile_Save {
            get {
                return ResourceManager.GetString("WarnMsg_BlockDiagram_UsedFile_Save", resourceCulture);
            }
        }
        
        internal static string WarnMsg_CannotOpenCapacityFile {
            get {
                return ResourceManager.GetString("WarnMsg_CannotOpenCapacityFile", resourceCulture);
            }
        }
        
        internal static string WarnMsg_CannotUseCapacity {
            get {
                return ResourceManager.GetString("WarnMsg_CannotUseCapacity", resourceCulture);
            }
        }
        
        internal static string WarnMsg_CapaErr {
            get {
                return ResourceManager.GetString("WarnMsg_CapaErr", resourceCulture);
            }
        }
        
        internal static string WarnMsg_CapaFileSelectErr {
            get {
                return ResourceManager.GetString("WarnMsg_CapaFileSelectErr", resourceCulture);
            }
        }
        
        internal static string WarnMsg_ChangeLanguage {
            get {
                return ResourceManager.GetString("WarnMsg_ChangeLanguage", resourceCulture);
            }
        }
        
        internal static string WarnMsg_CollisionSameLink {
            get {
                return ResourceManager.GetString("WarnMsg_CollisionSameLink", resourceCulture);
            }
        }
        
        internal static string WarnMsg_CommentSize {
            get {
                return ResourceManager.GetString("WarnMsg_CommentSize", resourceCulture);
            }
        }
        
        internal static string WarnMsg_Communication_Blakout {
            get {
                return ResourceManager.GetString("WarnMsg_Communication_Blakout", resourceCulture);
            }
        }
        
        internal static string WarnMsg_CommunicationAbnormality {
            get {
                return ResourceManager.GetString("WarnMsg_CommunicationAbnormality", resourceCulture);
            }
        }
        
        internal static string WarnMsg_ConnectLook {
            get {
                return ResourceManager.GetString("WarnMsg_ConnectLook", resourceCulture);
            }
        }
        
        internal static string WarnMsg_Consult {
            get {
                return ResourceManager.GetString("WarnMsg_Consult", resourceCulture);
            }
        }
        
        internal static string WarnMsg_CopyErr {
            get {
                return ResourceManager.GetString("WarnMsg_CopyErr", resourceCulture);
            }
        }
        
        internal static string WarnMsg_Definefile1 {
            get {
                return ResourceManager.GetString("WarnMsg_Definefile1", resourceCulture);
            }
        }
        
        internal static string WarnMsg_Definefile2 {
            get {
                return ResourceManager.GetString("WarnMsg_Definefile2", resourceCulture);
            }
        }
        
        internal static string WarnMsg_DefineFileNotFound {
            get {
                return ResourceManager.GetString("WarnMsg_DefineFileNotFound", resourceCulture);
            }
        }
        
        internal static string WarnMsg_DefineFileNotMatchVersion {
            get {
                return ResourceManager.GetString("WarnMsg_DefineFileNotMatchVersion", resourceCulture);
            }
        }
        
        internal static string WarnMsg_DefineFileNotMatchVersion_End {
            get {
                return ResourceManager.GetString("WarnMsg_DefineFileNotMatchVersion_End", resourceCulture);
            }
        }

        internal static string WarnMsg_DifferenceFuncAddress {
            get {
                return ResourceManager.GetString("WarnMsg_DifferenceFuncAddress", resourceCulture);
            }
        }
        
        internal static string WarnMsg_DifferenceVoltageCapacityInverter {
            get {
                return ResourceManager.GetString("WarnMsg_DifferenceVoltageCapacityInverter", resourceCulture);
            }
        }
        
        internal static string WarnMsg_DifferentFileExtention {
            get {
                return ResourceManager.GetString("WarnMsg_DifferentFileExtention", resourceCulture);
            }
        }
        
        internal static string WarnMsg_DifferentInvModel {
            get {
                return ResourceManager.GetString("WarnMsg_DifferentInvModel", resourceCulture);
            }
        }
        
        internal static string WarnMsg_Discontinuous {
            get {
                return ResourceManager.GetString("WarnMsg_Discontinuous", resourceCulture);
            }
        }
        
        internal static string WarnMsg_Err_TimeOver {
            get {
                return ResourceManager.GetString("WarnMsg_Err_TimeOver", resourceCulture);
            }
        }
        
        internal static string WarnMsg_FailedCreateList {
            get {
                return ResourceManager.GetString("WarnMsg_FailedCreateList", resourceCulture);
            }
        }
        
        internal static string WarnMsg_FailureInitialization {
            get {
                return ResourceManager.GetString("WarnMsg_FailureInitialization", resourceCulture);
            }
        }
        
        internal static string WarnMsg_FailureOpenSaveFile {
            get {
                return ResourceManager.GetString("WarnMsg_FailureOpenSaveFile", resourceCulture);
            }
        }
        
        internal static string WarnMsg_FailureVoltageCapacityChanged {
            get {
                return ResourceManager.GetString("WarnMsg_FailureVoltageCapacityChanged", resourceCulture);
            }
        }
        
        internal static string WarnMsg_FileMakeWrong {
            get {
                return ResourceManager.GetString("WarnMsg_FileMakeWrong", resourceCulture);
            }
        }
        
        internal static string WarnMsg_FileNotFound {
            get {
                return ResourceManager.GetString("WarnMsg_FileNotFound", resourceCulture);
            }
        }
        
        internal static string WarnMsg_FileNotFoundComparisonTarget {
            get {
                return ResourceManager.GetString("WarnMsg_FileNotFoundComparisonTarget", resourceCulture);
            }
        }
        
        internal static string WarnMsg_FileOpen {
            get {
                return ResourceManager.GetString("WarnMsg_FileOpen", resourceCulture);
            }
        }
        
        internal static string WarnMsg_FileSaveErr {
            get {
                return ResourceManager.GetString("WarnMsg_FileSaveErr", resourceCulture);
            }
        }
        
        internal static string WarnMsg_FileSizeOver {
            get {
                return ResourceManager.GetString("WarnMsg_FileSizeOver", resourceCulture);
            }
        }
        
        internal static string WarnMsg_ForcedEnding {
            get {
                return ResourceManager.GetString("WarnMsg_ForcedEnding", resourceCulture);
            }
        }
        
        internal static string WarnMsg_FunccodeOpenDialog {
            get {
                return ResourceManager.GetString("WarnMsg_FunccodeOpenDialog", resourceCulture);
            }
        }
        
        internal static string WarnMsg_IllegalFile {
            get {
                return ResourceManager.GetString("WarnMsg_IllegalFile", resourceCulture);
            }
        }
        
        internal static string WarnMsg_Init_TPConect {
            get {
                return ResourceManager.GetString("WarnMsg_Init_TPConect", resourceCulture);
            }
        }
        
        internal static string WarnMsg_InvAccessFailure {
            get {
                return ResourceManager.GetString("WarnMsg_InvAccessFailure", resourceCulture);
            }
        }
        
        internal static string WarnMsg_InvalidDefineFile_InvalidFuncCode {
            get {
                return ResourceManager.GetString("WarnMsg_InvalidDefineFile_InvalidFuncCode", resourceCulture);
            }
        }
        
        internal static string WarnMsg_InvalidSystemCodes {
            get {
                return ResourceManager.GetString("WarnMsg_InvalidSystemCodes", resourceCulture);
            }
        }
        
        internal static string WarnMsg_InverterConnectErr {
            get {
                return ResourceManager.GetString("WarnMsg_InverterConnectErr", resourceCulture);
            }
        }
        
        internal static string WarnMsg_INVName {
            get {
                return ResourceManager.GetString("WarnMsg_INVName", resourceCulture);
            }
        }
        
        internal static string WarnMsg_KisyuCode {
            get {
                return ResourceManager.GetString("WarnMsg_KisyuCode", resourceCulture);
            }
        }
        
        internal static string WarnMsg_ListCreateError {
            get {
                return ResourceManager.GetString("WarnMsg_ListCreateError", resourceCulture);
            }
        }
        
        internal static string WarnMsg_NoChangableFuncCode {
            get {
                return ResourceManager.GetString("WarnMsg_NoChangableFuncCode", resourceCulture);
            }
        }
        
        internal static string WarnMsg_NoChangableFuncCodeLoader {
            get {
                return ResourceManager.GetString("WarnMsg_NoChangableFuncCodeLoader", resourceCulture);
            }
        }
        
        internal static string WarnMsg_NotAllSave {
            get {
                return ResourceManager.GetString("WarnMsg_NotAllSave", resourceCulture);
            }
        }
        
        internal static string WarnMsg_NoTargetChangeInitValue {
            get {
                return ResourceManager.GetString("WarnMsg_NoTargetChangeInitValue", resourceCulture);
            }
        }
        
        internal static string WarnMsg_NoTargetFuncCode {
            get {
                return ResourceManager.GetString("WarnMsg_NoTargetFuncCode", resourceCulture);
            }
        }
        
        internal static string WarnMsg_NotConnectINV {
            get {
                return ResourceManager.GetString("WarnMsg_NotConnectINV", resourceCulture);
            }
        }
        
        internal static string WarnMsg_NotExistFile {
            get {
                return ResourceManager.GetString("WarnMsg_NotExistFile", resourceCulture);
            }
        }
        
        internal static string WarnMsg_NotExpectErr {
            get {
                return ResourceManager.GetString("WarnMsg_NotExpectErr", resourceCulture);
            }
        }
        
        internal static string WarnMsg_NotGetINVModel {
            get {
                return ResourceManager.GetString("WarnMsg_NotGetINVModel", resourceCulture);
            }
        }
        
        internal static string WarnMsg_NotGetReadModel {
            get {
                return ResourceManager.GetString("WarnMsg_NotGetReadModel", resourceCulture);
            }
        }
        
        internal static string WarnMsg_NotGetTPModel {
            get {
                return ResourceManager.GetString("WarnMsg_NotGetTPModel", resourceCulture);
            }
        }
        
        internal static string WarnMsg_NotGetWriteModel {
            get {
                return ResourceManager.GetString("WarnMsg_NotGetWriteModel", resourceCulture);
            }
        }
        
        internal static string WarnMsg_NotParamater {
            get {
                return ResourceManager.GetString("WarnMsg_NotParamater", resourceCulture);
            }
        }
        
        internal static string WarnMsg_NotPortNo {
            get {
                return ResourceManager.GetString("WarnMsg_NotPortNo", resourceCulture);
            }
        }
        
        internal static string WarnMsg_NotSelectBank {
            get {
                return ResourceManager.GetString("WarnMsg_NotSelectBank", resourceCulture);
            }
        }
        
        internal static string WarnMsg_NotTraceData {
            get {
                return ResourceManager.GetString("WarnMsg_NotTraceData", resourceCulture);
            }
        }
        
        internal static string WarnMsg_NotWritable {
            get {
                return ResourceManager.GetString("WarnMsg_NotWritable", resourceCulture);
            }
        }
        
        internal static string WarnMsg_OutOfRangeFuncCodeValue {
            get {
                return ResourceManager.GetString("WarnMsg_OutOfRangeFuncCodeValue", resourceCulture);
            }
        }
        
        internal static string WarnMsg_OutOfRangeFuncCodeValue_Pre_Value {
            get {
                return ResourceManager.GetString("WarnMsg_OutOfRangeFuncCodeValue_Pre_Value", resourceCulture);
            }
        }
        
        internal static string WarnMsg_PasswordConflict {
            get {
                return ResourceManager.GetString("WarnMsg_PasswordConflict", resourceCulture);
            }
        }
        
        internal static string WarnMsg_PasswordLocked {
            get {
                return ResourceManager.GetString("WarnMsg_PasswordLocked", resourceCulture);
            }
        }
        
        internal static string WarnMsg_PasswordNotChanged {
            get {
                return ResourceManager.GetString("WarnMsg_PasswordNotChanged", resourceCulture);
            }
        }
        
        internal static string WarnMsg_PasswordNotSatisfy {
            get {
                return ResourceManager.GetString("WarnMsg_PasswordNotSatisfy", resourceCulture);
            }
        }
        
        internal static string WarnMsg_PasswordProtecting {
            get {
                return ResourceManager.GetString("WarnMsg_PasswordProtecting", resourceCulture);
            }
        }
        
        internal static string WarnMsg_ProhibitNoSelectUserDefine {
            get {
                return ResourceManager.GetString("WarnMsg_ProhibitNoSelectUserDefine", resourceCulture);
            }
        }
        
        internal static string WarnMsg_ProtectF00 {
            get {
                return ResourceManager.GetString("WarnMsg_ProtectF00", resourceCulture);
            }
        }
        
        internal static string WarnMsg_RangeOver {
            get {
                return ResourceManager.GetString("WarnMsg_RangeOver", resourceCulture);
            }
        }
        
        internal static string WarnMsg_ReadOnly {
            get {
                return ResourceManager.GetString("WarnMsg_ReadOnly", resourceCulture);
            }
        }
        
        internal static string WarnMsg_ResetErr {
            get {
                return ResourceManager.GetString("WarnMsg_ResetErr", resourceCulture);
            }
        }
        
        internal static string WarnMsg_ReStartErr {
            get {
                return ResourceManager.GetString("WarnMsg_ReStartErr", resourceCulture);
            }
        }
        
        internal static string WarnMsg_RS485DoubleDefinition {
            get {
                return ResourceManager.GetString("WarnMsg_RS485DoubleDefinition", resourceCulture);
            }
        }
        
        internal static string WarnMsg_SelectNotConnectCheck {
            get {
                return ResourceManager.GetString("WarnMsg_SelectNotConnectCheck", resourceCulture);
            }
        }
        
        internal static string WarnMsg_Send_DateTime_NG {
            get {
                return ResourceManager.GetString("WarnMsg_Send_DateTime_NG", resourceCulture);
            }
        }
        
        internal static string WarnMsg_Send_UserDefine_NG {
            get {
                return ResourceManager.GetString("WarnMsg_Send_UserDefine_NG", resourceCulture);
            }
        }
        
        internal static string WarnMsg_SFPasswordProtection {
            get {
                return ResourceManager.GetString("WarnMsg_SFPasswordProtection", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_01H {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_01H", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_02H {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_02H", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_03H {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_03H", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_04H {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_04H", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_05H {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_05H", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_06H {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_06H", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_07H {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_07H", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_08H {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_08H", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_09H {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_09H", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_0AH {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_0AH", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_0BH {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_0BH", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_0CH {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_0CH", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_10H {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_10H", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_11H {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_11H", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_12H {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_12H", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_13H {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_13H", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_16H {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_16H", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_18H {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_18H", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_1CH {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_1CH", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_1DH {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_1DH", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_1EH {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_1EH", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_20H {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_20H", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_21H {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_21H", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_22H {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_22H", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_23H {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_23H", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_28H {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_28H", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_29H {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_29H", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_2AH {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_2AH", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_2BH {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_2BH", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_2FH {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_2FH", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_40H {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_40H", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_41H {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_41H", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_42H {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_42H", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_44H {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_44H", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_45H {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_45H", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_46H {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_46H", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_47H {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_47H", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_48H {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_48H", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_49H {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_49H", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_4AH {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_4AH", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_4BH {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_4BH", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_4EH {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_4EH", resourceCulture);
            }
        }
        
        internal static string WarnMsg_StatusErr_4FH {
            get {
                return ResourceManager.GetString("WarnMsg_StatusErr_4FH", resourceCulture);
            }
        }
        
        internal static string WarnMsg_SupportLink {
            get {
                return ResourceManager.GetString("WarnMsg_SupportLink", resourceCulture);
            }
        }
        
        internal static string WarnMsg_TargetInverterNotFound {
            get {
                return ResourceManager.GetString("WarnMsg_TargetInverterNotFound", resourceCulture);
            }
        }
        
        internal static string WarnMsg_TimeoutErr {
            get {
                return ResourceManager.GetString("WarnMsg_TimeoutErr", resourceCulture);
            }
        }
        
        internal static string WarnMsg_TP_CancelCode {
            get {
                return ResourceManager.GetString("WarnMsg_TP_CancelCode", resourceCulture);
            }
        }
        
        internal static string WarnMsg_TraceBankErr {
            get {
                return ResourceManager.GetString("WarnMsg_TraceBankErr", resourceCulture);
            }
        }
        
        internal static string WarnMsg_TraceBankFuncErr {
            get {
                return ResourceManager.GetString("WarnMsg_TraceBankFuncErr", resourceCulture);
            }
        }
        
        internal static string WarnMsg_TraceCancel {
            get {
                return ResourceManager.GetString("WarnMsg_TraceCancel", resourceCulture);
            }
        }
        
        internal static string WarnMsg_TraceInvSettingErr {
            get {
                return ResourceManager.GetString("WarnMsg_TraceInvSettingErr", resourceCulture);
            }
        }
        
        internal static string WarnMsg_TraceNotExpectErr {
            get {
                return ResourceManager.GetString("WarnMsg_TraceNotExpectErr", resourceCulture);
            }
        }
        
        internal static string WarnMsg_TraceNotOpen {
            get {
                return ResourceManager.GetString("WarnMsg_TraceNotOpen", resourceCulture);
            }
        }
        
        internal static string WarnMsg_TraceRunningEnd {
            get {
                return ResourceManager.GetString("WarnMsg_TraceRunningEnd", resourceCulture);
            }
        }
        
        internal static string WarnMsg_TraceRunningStart {
            get {
                return ResourceManager.GetString("WarnMsg_TraceRunningStart", resourceCulture);
            }
        }
        
        internal static string WarnMsg_TraceTrg {
            get {
                return ResourceManager.GetString("WarnMsg_TraceTrg", resourceCulture);
            }
        }
        
        internal static string WarnMsg_TraceTrgNo {
            get {
                return ResourceManager.GetString("WarnMsg_TraceTrgNo", resourceCulture);
            }
        }
        
        internal static string WarnMsg_UncorrespondenceExtention {
            get {
                return ResourceManager.GetString("WarnMsg_UncorrespondenceExtention", resourceCulture);
            }
        }
        
        internal static string WarnMsg_UnmachCodeDefine {
            get {
                return ResourceManager.GetString("WarnMsg_UnmachCodeDefine", resourceCulture);
            }
        }
        
        internal static string WarnMsg_User_Cansel {
            get {
                return ResourceManager.GetString("WarnMsg_User_Cansel", resourceCulture);
            }
        }
        
        internal static string WarnMsg_UserName {
            get {
                return ResourceManager.GetString("WarnMsg_UserName", resourceCulture);
            }
        }
        
        internal static string WarnMsg_WriteInverter {
            get {
                return ResourceManager.GetString("WarnMsg_WriteInverter", resourceCulture);
            }
        }
        
        internal static string WarnMsg_WriteOverFailure {
            get {
                return ResourceManager.GetString("WarnMsg_WriteOverFailure", resourceCulture);
            }
        }
    }
}
