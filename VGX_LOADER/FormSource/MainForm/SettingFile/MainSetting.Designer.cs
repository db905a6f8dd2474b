namespace VGX_LOADER.FormSource.MainForm.SettingFile {
    /// <summary>
    /// メイン画面の設定 (表示言語、ファイルを開く・保存するフォルダ、最近使ったファイル、機能の有効・無効)
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class MainSetting : global::System.Configuration.ApplicationSettingsBase {
        
        private static MainSetting defaultInstance = ((MainSetting)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new MainSetting())));
        
        public static MainSetting Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("us")]
        public string Language {
            get {
                return ((string)(this["Language"]));
            }
            set {
                this["Language"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("us")]
        public string SelectLanguage {
            get {
                return ((string)(this["SelectLanguage"]));
            }
            set {
                this["SelectLanguage"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string OpenDirectory {
            get {
                return ((string)(this["OpenDirectory"]));
            }
            set {
                this["OpenDirectory"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SaveDirectory {
            get {
                return ((string)(this["SaveDirectory"]));
            }
            set {
                this["SaveDirectory"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TouchPanelFlg {
            get {
                return ((bool)(this["TouchPanelFlg"]));
            }
            set {
                this["TouchPanelFlg"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool FuncCodeEnable {
            get {
                return ((bool)(this["FuncCodeEnable"]));
            }
            set {
                this["FuncCodeEnable"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool RealTraceEnable {
            get {
                return ((bool)(this["RealTraceEnable"]));
            }
            set {
                this["RealTraceEnable"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool HistTraceEnable {
            get {
                return ((bool)(this["HistTraceEnable"]));
            }
            set {
                this["HistTraceEnable"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TraceBackEnable {
            get {
                return ((bool)(this["TraceBackEnable"]));
            }
            set {
                this["TraceBackEnable"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NoFile")]
        public string LatestFile_1 {
            get {
                return ((string)(this["LatestFile_1"]));
            }
            set {
                this["LatestFile_1"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NoFile")]
        public string LatestFile_2 {
            get {
                return ((string)(this["LatestFile_2"]));
            }
            set {
                this["LatestFile_2"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NoFile")]
        public string LatestFile_3 {
            get {
                return ((string)(this["LatestFile_3"]));
            }
            set {
                this["LatestFile_3"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NoFile")]
        public string LatestFile_4 {
            get {
                return ((string)(this["LatestFile_4"]));
            }
            set {
                this["LatestFile_4"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NoFile")]
        public string LatestFile_5 {
            get {
                return ((string)(this["LatestFile_5"]));
            }
            set {
                this["LatestFile_5"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NoFile")]
        public string LatestFile_6 {
            get {
                return ((string)(this["LatestFile_6"]));
            }
            set {
                this["LatestFile_6"] = value;
            }
        }
        
        /// <summary>
        /// Mono の LocalFileSettingsProvider は既定値のままの値を空で書き、次の起動では "" が読まれる (言語、最近使ったファイル)。
        /// 保存の前に各値を設定し直して、既定値も書かせる。
        /// </summary>
        protected override void OnSettingsSaving(object sender, global::System.ComponentModel.CancelEventArgs e) {
            foreach (global::System.Configuration.SettingsPropertyValue value in this.PropertyValues) {
                value.PropertyValue = value.PropertyValue;
            }
            base.OnSettingsSaving(sender, e);
        }
    }
}
