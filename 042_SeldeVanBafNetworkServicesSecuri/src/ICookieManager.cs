using System.Net;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;

namespace SeldeVan.Baf.NetworkServices.SecurityService
{
    /// <summary>
    /// Raised when a cookie could not be refreshed any more: the login has to be performed again.
    /// </summary>
    public delegate void CookieTimeoutDelegate();

    /// <summary>
    /// Raised when the cookie of a domain has been refreshed.
    /// </summary>
    public delegate void CookieRefreshDelegate(string domain, Cookie newCookie);

    /// <summary>
    /// Holds the login cookie of every cookie domain and keeps it fresh.
    /// </summary>
    public interface ICookieManager
    {
        event CookieTimeoutDelegate CookieTimeout;

        event CookieRefreshDelegate CookieRefresh;

        AuthenticationMethod AuthenticationMethod { get; }

        bool IsPasswordSoonExpiring { get; }

        int DaysToPasswordExpiry { get; }

        Cookie GetCookie(string domain);

        void Close();
    }
}
