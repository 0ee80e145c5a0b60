namespace SeldeVan.Baf.Core.Ui.CrashMessage.Properties
{
    internal sealed partial class Settings
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The application name found by SkinManager, kept for the next start.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ApplicationName
        {
            get { return ((string)(this["ApplicationName"])); }
            set { this["ApplicationName"] = value; }
        }

        /// <summary>
        /// UI language used when none is given on the command line.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("en-US")]
        public string DefaultLanguage
        {
            get { return ((string)(this["DefaultLanguage"])); }
        }

        /// <summary>
        /// The Tech Tool program started again when the user asks for a restart.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("SeldeVan.Baf.Core.Ui.exe")]
        public string ExecutableName
        {
            get { return ((string)(this["ExecutableName"])); }
        }

        /// <summary>
        /// Name of the client endpoint (system.serviceModel) of the ServiceMonitor.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ServiceMonitorEndpoint")]
        public string ServiceMonitorEndpoint
        {
            get { return ((string)(this["ServiceMonitorEndpoint"])); }
        }

        /// <summary>
        /// Skin used when neither the config nor the branding names one (empty: Default).
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SkinName
        {
            get { return ((string)(this["SkinName"])); }
        }

        /// <summary>
        /// Application style file used when the branding names none (empty: WafStyle.xaml).
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string StyleFileName
        {
            get { return ((string)(this["StyleFileName"])); }
        }
    }
}
