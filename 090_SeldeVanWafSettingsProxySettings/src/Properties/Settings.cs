/*
 * Each Settings instance points the settings provider at this assembly when constructed.
 */
namespace SeldeVan.Waf.Settings.ProxySettings.Properties
{
	internal sealed partial class Settings
	{
		public Settings()
		{
			SeldeVan.Waf.Common.Configuration.WafSettingsProvider.Assembly = System.Reflection.Assembly.GetExecutingAssembly();
		}
	}
}
