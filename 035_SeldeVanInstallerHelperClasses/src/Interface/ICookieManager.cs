/*
 * Holds a session Cookie for a Url and an AuthenticationMethod, with a credential-based
 * DownloadCookie call and a refresh timer that is started and disposed by separate calls.
 */
using System.Net;
using SeldeVan.Installer.HelperClasses.Enums;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface ICookieManager:IManager
    {
        string Url { get; }

        AuthenticationMethod AuthenticationMethod { get; }

        Cookie SessionCookie { get; }

        void DisposeCookieRefreshTimer();

        void StartCookieRefreshTimer();

        void DownloadCookie(string username, string password);
    }
}
