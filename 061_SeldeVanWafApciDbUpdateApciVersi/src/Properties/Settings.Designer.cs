//------------------------------------------------------------------------------
// Settings of the APCI database version provider: where the APCI databases lie, relative to the common
// application data folder (the same keys and defaults as SeldeVan.Waf.ApciDbUpdate.Core's settings).
//------------------------------------------------------------------------------

namespace SeldeVan.Waf.ApciDbUpdate.ApciVersionProvider.Properties {
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tech Tool\\Waf\\DtR\\a9apcidb.mdb")]
        public string ProductionDatabasePath_Apci_Aftermarket {
            get {
                return ((string)(this["ProductionDatabasePath_Apci_Aftermarket"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tech Tool\\Waf\\OtD\\m9apcidb.mdb")]
        public string ProductionDatabasePath_Apci_Manufacture {
            get {
                return ((string)(this["ProductionDatabasePath_Apci_Manufacture"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tech Tool\\Waf\\DtR\\a9apcidb_ReadyForSwap.mdb")]
        public string ReadyForSwapDatabasePath_Apci_Aftermarket {
            get {
                return ((string)(this["ReadyForSwapDatabasePath_Apci_Aftermarket"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Tech Tool\\Waf\\OtD\\m9apcidb_ReadyForSwap.mdb")]
        public string ReadyForSwapDatabasePath_Apci_Manufacture {
            get {
                return ((string)(this["ReadyForSwapDatabasePath_Apci_Manufacture"]));
            }
        }
    }
}
