// Settings of the utility assembly (application scope: the host's app.config section
// applicationSettings/SeldeVan.Waf.Utility.Properties.Settings overrides the defaults).
namespace SeldeVan.Waf.Utility.Properties
{
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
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
