// Settings of the logged product data plug-in (application scope).
namespace SeldeVan.Waf.LoggedProductData.Ui.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "11.0.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>Authority id prefix of a manual readout; the business area name follows it (as the LPD service checks it).</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("LPDM")]
        public string ManualReadoutKeyId
        {
            get
            {
                return ((string)(this["ManualReadoutKeyId"]));
            }
        }

        /// <summary>Application id of the authorization profile that holds the manual readout authority.</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("R003")]
        public string AuthorizationManualReadoutApplicationId
        {
            get
            {
                return ((string)(this["AuthorizationManualReadoutApplicationId"]));
            }
        }

        /// <summary>"NetTcp" moves the services this part asks for over named pipes to netTcp on 127.0.0.1 (runs without named pipes: Mono).</summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("NetNamedPipe")]
        public string NamedPipeServicesBinding
        {
            get
            {
                return ((string)(this["NamedPipeServicesBinding"]));
            }
        }
    }
}
