//------------------------------------------------------------------------------
// Settings of the APCI database update services: the binding of the download agent (Fido) client and the name of
// the UI process whose exit stops the updates (the values SeldeVan.Waf.ApciDbUpdate.Core's settings hold).
//------------------------------------------------------------------------------

namespace SeldeVan.Waf.ApciDbUpdate.Services.Properties {
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    [global::System.Configuration.SettingsProviderAttribute(typeof(SeldeVan.Waf.Common.Configuration.WafSettingsProvider))]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public Settings() {
            global::SeldeVan.Waf.Common.Configuration.WafSettingsProvider.Assembly = System.Reflection.Assembly.GetExecutingAssembly();
        }
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("WsDualHttpBindingFidoApciDbUpdate")]
        public string FidoBindingName {
            get {
                return ((string)(this["FidoBindingName"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SeldeVan.Baf.Core.Ui")]
        public string UiProcessName {
            get {
                return ((string)(this["UiProcessName"]));
            }
        }
    }
}
