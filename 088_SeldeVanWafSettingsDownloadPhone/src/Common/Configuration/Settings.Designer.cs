using System.Configuration;
using System.Reflection;
using SeldeVan.Waf.Common.Configuration;

namespace SeldeVan.Waf.Settings.DownloadPhonebook.Properties
{
    [SettingsProvider(typeof(WafSettingsProvider))]
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(ApplicationSettingsBase.Synchronized(new Settings())));

        public Settings()
        {
            WafSettingsProvider.Assembly = Assembly.GetExecutingAssembly();
        }

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("BasicHttpBinding")]
        public string BasicHttpBindingConfiguration
        {
            get { return ((string)(this["BasicHttpBindingConfiguration"])); }
        }
    }
}
