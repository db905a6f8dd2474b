#pragma warning disable 1591

namespace VGX_LOADER.FormSource.MainForm.SettingFile {
    
    
    /// <summary>
    ///   厳密に型指定された設定クラスは、後にアプリケーション設定ファイルから設定を読み取ります。
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class StringTable_EN_Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static StringTable_EN_Settings defaultInstance = ((StringTable_EN_Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new StringTable_EN_Settings())));
        
        public static StringTable_EN_Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Parameter files")]
        public string OpenDlg_Filter_Parameter_Files {
            get {
                return ((string)(this["OpenDlg_Filter_Parameter_Files"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("All files")]
        public string OpenDlg_Filter_All_Files {
            get {
                return ((string)(this["OpenDlg_Filter_All_Files"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("All PC loader files|*.fn1; *.rt1; *.ht1; *.tb1")]
        public string OpenDlg_Filter_All_Loader_Files {
            get {
                return ((string)(this["OpenDlg_Filter_All_Loader_Files"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CSV format(*.CSV)")]
        public string SaveDlg_Filter_CSVFile {
            get {
                return ((string)(this["SaveDlg_Filter_CSVFile"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Function Data (*.FN1)")]
        public string SaveDlg_Filter_FuncCodeFile {
            get {
                return ((string)(this["SaveDlg_Filter_FuncCodeFile"]));
            }
        }
    }
}

#pragma warning restore 1591
