/*
 * What Communication needs: send a cookie to the security service and log off.
 */
using System.Net;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;

namespace SeldeVan.Installer.SybeNiaSynchronization
{
	public interface IUserManager
	{
		void Logoff();
		bool SetSecurityCookie(string userID, Cookie cookie, AuthenticationMethod authenticationMethod);
	}
}
