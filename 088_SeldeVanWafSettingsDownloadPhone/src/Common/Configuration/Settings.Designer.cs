using System.Configuration;
using System.Reflection;
using SeldeVan.Waf.Common.Configuration;

namespace SeldeVan.Waf.Settings.DownloadPhonebook.Common.Configuration
{
    [SettingsProvider(typeof(WafSettingsProvider))]
    internal sealed class Settings
    {
        public Settings()
        {
            WafSettingsProvider.Assembly = Assembly.GetExecutingAssembly();
        }
    }
}
