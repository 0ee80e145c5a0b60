namespace SeldeVan.TechTool.ServiceWrapper.Properties {
    using SeldeVan.Baf.Utility.Configuration;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "15.9.0.0")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(BafSettingsProvider))]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public Settings() {
            // Injects the executing assembly to the BafSettingsProvider.
            BafSettingsProvider.Assembly = System.Reflection.Assembly.GetExecutingAssembly();
        }
        
        public static Settings Default { get { return defaultInstance; } }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("basicHttpBinding")]
        public string DirectoryServiceBindingName {
            get {
                return ((string)(this["DirectoryServiceBindingName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("BasicHttpBinding")]
        public string DirectoryServiceBindingConfigurationName {
            get {
                return ((string)(this["DirectoryServiceBindingConfigurationName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("00:00:30")]
        public global::System.TimeSpan DirectoryServiceTimeout {
            get {
                return ((global::System.TimeSpan)(this["DirectoryServiceTimeout"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:8891/DirectoryService")]
        public string DirectoryServiceEndpointAddress {
            get {
                return ((string)(this["DirectoryServiceEndpointAddress"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SeldeVan.TechTool.ServiceWrapper.Unity.config")]
        public string UnityConfigSource {
            get {
                return ((string)(this["UnityConfigSource"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:8891/Rest-ServiceManager")]
        public string WebHttpEndpointAddress {
            get {
                return ((string)(this["WebHttpEndpointAddress"]));
            }
        }
    }
}
