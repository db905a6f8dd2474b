/*
 * Holds one user-scoped boolean setting, EasyMenu_Flg, which is false until it is set. It is
 * reached through the single shared Default instance. ApplicationSettingsBase.Synchronized wraps
 * that instance so its indexer can be used from more than one thread. As with any
 * ApplicationSettingsBase, changed values persist only after Save is called on it.
 */
namespace VGX_LOADER.FormSource.EasyMenuForm {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "9.0.0.0")]
    internal sealed partial class EasyMenuFormSettings : global::System.Configuration.ApplicationSettingsBase {
        
        /// <summary>
        /// Built once when the type is first used; every caller of Default shares this same object.
        /// </summary>
        private static EasyMenuFormSettings defaultInstance = ((EasyMenuFormSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new EasyMenuFormSettings())));
        
        public static EasyMenuFormSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EasyMenu_Flg
        {
            get
            {
                // The indexer returns object, so the value is cast back to bool. The attribute
                // default "False" makes it false before any value is saved.
                return ((bool)(this["EasyMenu_Flg"]));
            }
            set
            {
                this["EasyMenu_Flg"] = value;
            }
        }
    }
}
