using System.Collections.Generic;
using System.Net;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.DomainRepository;

namespace SeldeVan.Baf.NetworkServices.SecurityService
{
    public interface ICookieManagerFactory
    {
        /// <summary>
        /// A cookie manager that downloads the cookie of every domain with the user's credentials.
        /// </summary>
        ICookieManager CreateCookieManager(string userId, string password, AuthenticationMethod method, IEnumerable<CookieDomain> cookieDomains);

        /// <summary>
        /// A cookie manager that starts from a cookie received elsewhere (login screen) and refreshes it.
        /// </summary>
        ICookieManager CreateCookieManager(string userId, AuthenticationMethod method, Cookie cookie, IEnumerable<CookieDomain> cookieDomains);
    }
}
