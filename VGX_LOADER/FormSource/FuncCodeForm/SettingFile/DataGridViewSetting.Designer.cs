#pragma warning disable 1591

namespace VGX_LOADER.FormSource.FuncCodeForm.SettingFile {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0" +
            ".0")]
    internal sealed partial class DataGridViewSetting : global::System.Configuration.ApplicationSettingsBase {
        
        private static DataGridViewSetting defaultInstance = ((DataGridViewSetting)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new DataGridViewSetting())));
        
        public DataGridViewSetting() {
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
        
        public static DataGridViewSetting Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Flg_SetAreaFlg {
            get {
                return ((bool)(this["Flg_SetAreaFlg"]));
            }
            set {
                this["Flg_SetAreaFlg"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Flg_FactoryVal {
            get {
                return ((bool)(this["Flg_FactoryVal"]));
            }
            set {
                this["Flg_FactoryVal"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Flg_DriveCng {
            get {
                return ((bool)(this["Flg_DriveCng"]));
            }
            set {
                this["Flg_DriveCng"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Flg_ReadOnly {
            get {
                return ((bool)(this["Flg_ReadOnly"]));
            }
            set {
                this["Flg_ReadOnly"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Flg_MinVal {
            get {
                return ((bool)(this["Flg_MinVal"]));
            }
            set {
                this["Flg_MinVal"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Flg_MaxVal {
            get {
                return ((bool)(this["Flg_MaxVal"]));
            }
            set {
                this["Flg_MaxVal"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Flg_CWidth {
            get {
                return ((bool)(this["Flg_CWidth"]));
            }
            set {
                this["Flg_CWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Flg_Unit {
            get {
                return ((bool)(this["Flg_Unit"]));
            }
            set {
                this["Flg_Unit"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Flg_DatCopy {
            get {
                return ((bool)(this["Flg_DatCopy"]));
            }
            set {
                this["Flg_DatCopy"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Flg_CancelFlg {
            get {
                return ((bool)(this["Flg_CancelFlg"]));
            }
            set {
                this["Flg_CancelFlg"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Flg_DatFmt {
            get {
                return ((bool)(this["Flg_DatFmt"]));
            }
            set {
                this["Flg_DatFmt"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Flg_Hex {
            get {
                return ((bool)(this["Flg_Hex"]));
            }
            set {
                this["Flg_Hex"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("65535")]
        public ushort DispListFlg {
            get {
                return ((ushort)(this["DispListFlg"]));
            }
            set {
                this["DispListFlg"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Flg_Print {
            get {
                return ((bool)(this["Flg_Print"]));
            }
            set {
                this["Flg_Print"] = value;
            }
        }
    }
}

#pragma warning restore 1591
