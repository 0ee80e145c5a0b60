// Settings of the bootstrapper (the Settings.settings was not shipped): the keys its callers read; defaults from the code.
namespace SeldeVan.Installer.Bootstrapper.Properties {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "12.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {

        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default {
            get {
                return defaultInstance;
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("AgentAdministratorEndpoint")]
        public string AgentAdministratorEndpointName {
            get {
                return ((string)(this["AgentAdministratorEndpointName"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.SpecialSettingAttribute(global::System.Configuration.SpecialSetting.WebServiceUrl)]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8080/welvolio/service/UserWebService")]
        public string GenericTTInstaller_net_torronix_got_baldoq_UserWebService {
            get {
                return ((string)(this["GenericTTInstaller_net_torronix_got_baldoq_UserWebService"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("IsTTRemovalNeeded")]
        public string IsTTRemovalNeededMethodName {
            get {
                return ((string)(this["IsTTRemovalNeededMethodName"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TTCertificate.xml")]
        public string TTCertificateName {
            get {
                return ((string)(this["TTCertificateName"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SeldeVan.TechTool2.TTRemoval.dll")]
        public string TTRemovalDll {
            get {
                return ((string)(this["TTRemovalDll"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("TTRemovalFinished")]
        public string TTRemovalFinishedEventName {
            get {
                return ((string)(this["TTRemovalFinishedEventName"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SeldeVan.TechTool2.TTRemoval.Managers.TTRemovalManager")]
        public string TTRemovalManagerType {
            get {
                return ((string)(this["TTRemovalManagerType"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("RemoveTT")]
        public string TTRemovalMethodName {
            get {
                return ((string)(this["TTRemovalMethodName"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1:8080/TechToolInstallation/TTRemoval.xml")]
        public string TTRemovalXmlUrl {
            get {
                return ((string)(this["TTRemovalXmlUrl"]));
            }
        }
    }
}
