/*
 * Connects the user and returns the application's name and id as strings.
 */
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Diagnostics;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.TechTool
{
	[Trace]
	public interface IApplicationAdapter : IAdapter
	{
		void ConnectUser();

		string GetApplicationName();

		string GetApplicationId();
	}
}
