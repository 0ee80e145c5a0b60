namespace SeldeVan.TechTool.AdapterHandler.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0" +
        ".0")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(SeldeVan.Waf.Common.Configuration.WafSettingsProvider))]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.SettingsBase.Synchronized(new Settings())));
        
        public Settings() {
            global::SeldeVan.Waf.Common.Configuration.WafSettingsProvider.Assembly = global::System.Reflection.Assembly.GetExecutingAssembly();
        }
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("https://updates.example/TechToolInstallation/Releases/2.7/F" +
            "eeds/DeviceConfiguration/DeviceConfigurations/DeviceconfigurationFeed.xml")]
        public string FeedURL {
            get {
                return ((string)(this["FeedURL"]));
            }
        }
        
        private void SettingChangingEventHandler(object sender, global::System.Configuration.SettingChangingEventArgs e) {
        }
        
        private void SettingsSavingEventHandler(object sender, global::System.ComponentModel.CancelEventArgs e) {
        }
    }
}
