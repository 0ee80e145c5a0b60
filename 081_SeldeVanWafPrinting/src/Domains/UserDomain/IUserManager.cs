/*
 * Gives the signed-in user (null when none or on failure).
 */
using SeldeVan.Waf.Printing.Domains.UserDomain.Entities;

namespace SeldeVan.Waf.Printing.Domains.UserDomain
{
	public interface IUserManager
	{
		IUser GetCurrentUser();
	}
}
