//------------------------------------------------------------------------------
// Settings of the engine label plug-in: the named binding configurations of the local services, the code of the
// product parameter that holds the engine label data, the folder the created labels are saved in, and the unity
// file (beside this assembly) whose container "PrintEngineLabel" gives the service wrappers.
//------------------------------------------------------------------------------

namespace SeldeVan.Waf.PrintEngineLabel.Ui.Properties {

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
        [global::System.Configuration.DefaultSettingValueAttribute("DIGITAL_ENGINE_LABEL")]
        public string ParameterID {
            get {
                return ((string)(this["ParameterID"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("%CommonApplicationData%\\Tech Tool\\Engine Labels")]
        public string SaveLocation {
            get {
                return ((string)(this["SaveLocation"]));
            }
        }

        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SeldeVan.Waf.PrintEngineLabel.Ui.unity.config")]
        public string UnityConfigurationFile {
            get {
                return ((string)(this["UnityConfigurationFile"]));
            }
        }
    }
}
