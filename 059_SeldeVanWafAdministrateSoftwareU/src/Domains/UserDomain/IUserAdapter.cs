/*
 * Exposes the current user through a read-only property.
 */
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Diagnostics;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.UserDomain
{
	[Trace]
	public interface IUserAdapter : IAdapter
	{
		User CurrentUser { get; }
	}
}
