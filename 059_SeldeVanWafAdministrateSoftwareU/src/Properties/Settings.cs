//------------------------------------------------------------------------------
// Settings of the administrate software plug-in: the unity file (beside this assembly) whose container
// "AdministrateSoftware" maps the adapters, and the named binding configuration of the secure named-pipe
// services (product service status, ESW management) in the host's configuration; NamedPipeServicesBinding "NetTcp"
// lets a run where named pipes are missing (Mono) reach the named-pipe services over netTcp on 127.0.0.1 instead.
//------------------------------------------------------------------------------

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Properties {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.Configuration.SettingsProvider(typeof(SeldeVan.Waf.Common.Configuration.WafSettingsProvider))]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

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
        [global::System.Configuration.DefaultSettingValueAttribute("SeldeVan.Waf.AdministrateSoftware.Ui.unity.config")]
        public string UnityConfigurationFile {
            get {
                return ((string)(this["UnityConfigurationFile"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NetNamedPipeBinding")]
        public string NetNamedPipeBindingConfiguration {
            get {
                return ((string)(this["NetNamedPipeBindingConfiguration"]));
            }
        }
    
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NetNamedPipe")]
        public string NamedPipeServicesBinding {
            get {
                return ((string)(this["NamedPipeServicesBinding"]));
            }
        }
    }
}
