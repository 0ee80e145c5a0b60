using System.Net;

namespace SeldeVan.Baf.NetworkServices.SecurityService.DomainRepository
{
    /// <summary>
    /// A server domain protected by the login cookie: where its cookie is downloaded (one url per authentication
    /// method), a url of it that needs no cookie, and the cookie currently held for it.
    /// </summary>
    public class CookieDomain
    {
        private readonly object lockRoot = new object();

        public string Domain { get; set; }

        public string DownloadUrlStaticPassword { get; set; }

        public string DownloadUrlDigipass { get; set; }

        public string UnprotectedUrl { get; set; }

        public Cookie CurrentCookie { get; set; }

        /// <summary>
        /// Serialises the downloads of this domain's cookie.
        /// </summary>
        public object LockRoot
        {
            get { return lockRoot; }
        }
    }
}
