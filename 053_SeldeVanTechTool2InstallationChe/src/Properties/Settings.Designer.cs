namespace SeldeVan.TechTool2.InstallationCheck.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        /// <summary>Appended to %ProgramData%: the Tech Tool installer's own folder.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\TechToolInstaller")]
        public string InstallationLogs_ProgramData {
            get {
                return ((string)(this["InstallationLogs_ProgramData"]));
            }
        }
        
        /// <summary>Appended to %LocalAppData%: the user's temp folder.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\Temp")]
        public string InstallationLogs_Temp {
            get {
                return ((string)(this["InstallationLogs_Temp"]));
            }
        }
    }
}
