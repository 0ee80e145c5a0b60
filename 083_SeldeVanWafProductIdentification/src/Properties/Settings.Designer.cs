//------------------------------------------------------------------------------
// Settings of the product identification UI: binding configurations of the service clients, the partner
// authorization check, the data folder and file of the major release check the major release feed and the
// support information feed (pointed at 127.0.0.1; an installation sets its own address).
//------------------------------------------------------------------------------

namespace SeldeVan.Waf.ProductIdentification.Ui.Properties {

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "14.0.0.0")]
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
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("BasicHttpBinding")]
        public string BasicHttpBindingConfiguration {
            get {
                return ((string)(this["BasicHttpBindingConfiguration"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NetNamedPipeBinding")]
        public string NetNamedPipeBindingConfiguration {
            get {
                return ((string)(this["NetNamedPipeBindingConfiguration"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NetNamedPipeBindingSecure")]
        public string NetNamedPipeBindingSecureConfiguration {
            get {
                return ((string)(this["NetNamedPipeBindingSecureConfiguration"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CheckPartnerAuthorization {
            get {
                return ((bool)(this["CheckPartnerAuthorization"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("$CurrentDirectory\\ProductIdentificationData")]
        public string DataFolder {
            get {
                return ((string)(this["DataFolder"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MajorReleaseConfiguration.xml")]
        public string MajorReleaseConfigFile {
            get {
                return ((string)(this["MajorReleaseConfigFile"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/MajorReleaseFeed.xml")]
        public string MajorReleaseFeedURL {
            get {
                return ((string)(this["MajorReleaseFeedURL"]));
            }
        }
    
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://127.0.0.1/SupportInformationFeed.xml")]
        public string SupportInformationFeedURL {
            get {
                return ((string)(this["SupportInformationFeedURL"]));
            }
        }
        
        /// <summary>"NetTcp" moves the services this part asks for over named pipes to netTcp on 127.0.0.1 (runs without named pipes: Mono).</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NetNamedPipe")]
        public string NamedPipeServicesBinding {
            get {
                return ((string)(this["NamedPipeServicesBinding"]));
            }
        }
    }
}
