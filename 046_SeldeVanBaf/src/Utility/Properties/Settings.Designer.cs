namespace SeldeVan.Baf.Utility.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(SeldeVan.Baf.Utility.Configuration.BafSettingsProvider))]
    public sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://idm.example/IdMCore/WebServices/UserServices/UserServices.asmx")]
        public string ChangePasswordUrl {
            get {
                return ((string)(this["ChangePasswordUrl"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Help\\vtt.xml")]
        public string HelpFile {
            get {
                return ((string)(this["HelpFile"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("index.html")]
        public string HelpDefaultPage {
            get {
                return ((string)(this["HelpDefaultPage"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("navigateTo")]
        public string HelpGotoPageScript {
            get {
                return ((string)(this["HelpGotoPageScript"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SeldeVan.Baf.Utility.unity.config")]
        public string ErrorHandlerUnityConfigFile {
            get {
                return ((string)(this["ErrorHandlerUnityConfigFile"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ErrorHandlerContainer")]
        public string ErrorHandlerUnityRepositoryName {
            get {
                return ((string)(this["ErrorHandlerUnityRepositoryName"]));
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsAbnormalTermination {
            get {
                return ((bool)(this["IsAbnormalTermination"]));
            }
            set {
                this["IsAbnormalTermination"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool KeepServicesRunning {
            get {
                return ((bool)(this["KeepServicesRunning"]));
            }
            set {
                this["KeepServicesRunning"] = value;
            }
        }
        
        public Settings() {
            SeldeVan.Baf.Utility.Configuration.BafSettingsProvider.Assembly = System.Reflection.Assembly.GetExecutingAssembly();
        }
    }
}
