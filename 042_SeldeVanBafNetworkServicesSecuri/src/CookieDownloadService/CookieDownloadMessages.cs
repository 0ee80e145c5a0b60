using System;
using System.Net;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;

namespace SeldeVan.Baf.NetworkServices.SecurityService.CookieDownloadService
{
    public class CookieDownloadRequest
    {
        public string TargetUrl { get; set; }

        public AuthenticationMethod AuthenticationMethod { get; set; }

        public string UserId { get; set; }

        public string Password { get; set; }
    }

    public class CookieDownloadResponse
    {
        public Cookie Cookie { get; set; }

        /// <summary>
        /// Time left until the user's password expires (negative when the server tells no expiry date).
        /// </summary>
        public TimeSpan TimeToExpire { get; set; }
    }

    public class CookieRefreshRequest
    {
        public string TargetUrl { get; set; }

        public Cookie CurrentCookie { get; set; }
    }

    public class CookieRefreshResponse
    {
        public Cookie NewCookie { get; set; }
    }
}
