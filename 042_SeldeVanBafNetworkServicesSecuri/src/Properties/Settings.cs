namespace SeldeVan.Baf.NetworkServices.Properties
{
    /// <summary>
    /// Settings of the security network service, read from this assembly's own .config file (BafSettingsProvider).
    /// </summary>
    [global::System.Configuration.SettingsProviderAttribute(typeof(SeldeVan.Baf.Utility.Configuration.BafSettingsProvider))]
    internal sealed class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public Settings()
        {
            SeldeVan.Baf.Utility.Configuration.BafSettingsProvider.Assembly = System.Reflection.Assembly.GetExecutingAssembly();
        }

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Minutes between two cookie refreshes.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("15")]
        public int CookieRefreshInterval
        {
            get { return ((int)(this["CookieRefreshInterval"])); }
        }

        /// <summary>
        /// Days before the password expires from which the user is warned.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("7")]
        public int PasswordexpireWarningDaysBefore
        {
            get { return ((int)(this["PasswordexpireWarningDaysBefore"])); }
        }

        /// <summary>
        /// The file listing the cookie domains and their login addresses (beside this assembly unless rooted).
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("CookieDomains.xml")]
        public string CookieDomainsFile
        {
            get { return ((string)(this["CookieDomainsFile"])); }
        }
    }
}
