using System.Windows;

namespace SeldeVan.Waf.Settings.DownloadPhonebook
{
	public partial class App : Application
	{
	}
}
