/*
 * Talks HTTP to the login server of a cookie domain. A download authenticates with the user's credentials
 * (the server's HTTP authentication challenge) and takes the login cookie the server sets; a cookie named
 * pwexpiredate (yyyyMMddTHHmmss, GMT) tells when the password expires, measured from the server's Date
 * header. A refresh presents the current cookie: a newly set cookie replaces it, a plain answer keeps it, and
 * a refusal (401/403) means the cookie is no longer valid.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using SeldeVan.Baf.NetworkServices.SecurityService.Exceptions;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Baf.NetworkServices.SecurityService.CookieDownloadService
{
    public class CookieDownloadService : ICookieDownloadService
    {
        private const string PasswordExpireCookieName = "pwexpiredate";
        private const string PasswordExpireDateFormat = "yyyyMMdd'T'HHmmss";

        public CookieDownloadResponse Download(CookieDownloadRequest request)
        {
            Tracer.TraceVerboseEntered();

            var webRequest = CreateRequest(request.TargetUrl);
            webRequest.Credentials = new NetworkCredential(request.UserId, request.Password);

            try
            {
                using (var response = (HttpWebResponse)webRequest.GetResponse())
                {
                    var cookie = response.Cookies.Cast<Cookie>().FirstOrDefault(c => !IsPasswordExpireCookie(c));
                    if (cookie == null)
                    {
                        throw new LoginException(string.Format("The login server at {0} returned no login cookie.", request.TargetUrl));
                    }

                    Tracer.TraceVerboseLeaving();
                    return new CookieDownloadResponse { Cookie = cookie, TimeToExpire = GetTimeToExpire(response) };
                }
            }
            catch (WebException e)
            {
                switch (GetStatus(e))
                {
                    case HttpStatusCode.Unauthorized:
                    case HttpStatusCode.Forbidden:
                        throw new LoginException(string.Format("The login server at {0} refused the user name or password of user {1}.", request.TargetUrl, request.UserId), e);
                    case HttpStatusCode.ProxyAuthenticationRequired:
                        throw new ProxyAuthRequiredException("The proxy server requires authentication.", e);
                    default:
                        throw;
                }
            }
        }

        public CookieRefreshResponse Refresh(CookieRefreshRequest request)
        {
            Tracer.TraceVerboseEntered();

            var webRequest = CreateRequest(request.TargetUrl);
            webRequest.CookieContainer.Add(webRequest.RequestUri, new Cookie(request.CurrentCookie.Name, request.CurrentCookie.Value));

            try
            {
                using (var response = (HttpWebResponse)webRequest.GetResponse())
                {
                    var newCookie = response.Cookies.Cast<Cookie>().FirstOrDefault(c => !IsPasswordExpireCookie(c));

                    Tracer.TraceVerboseLeaving();
                    return new CookieRefreshResponse { NewCookie = newCookie ?? request.CurrentCookie };
                }
            }
            catch (WebException e)
            {
                var status = GetStatus(e);
                if (status == HttpStatusCode.Unauthorized || status == HttpStatusCode.Forbidden)
                {
                    Tracer.TraceWarning("The login server at {0} no longer accepts the cookie.", request.TargetUrl);
                    return new CookieRefreshResponse { NewCookie = null };
                }
                if (status == HttpStatusCode.ProxyAuthenticationRequired)
                {
                    throw new ProxyAuthRequiredException("The proxy server requires authentication.", e);
                }
                throw;
            }
        }

        private static HttpWebRequest CreateRequest(string url)
        {
            var webRequest = (HttpWebRequest)WebRequest.Create(url);
            webRequest.CookieContainer = new CookieContainer();
            webRequest.AllowAutoRedirect = true;
            return webRequest;
        }

        private static HttpStatusCode? GetStatus(WebException e)
        {
            var response = e.Response as HttpWebResponse;
            return response == null ? (HttpStatusCode?)null : response.StatusCode;
        }

        private static bool IsPasswordExpireCookie(Cookie cookie)
        {
            return string.Equals(cookie.Name, PasswordExpireCookieName, StringComparison.OrdinalIgnoreCase);
        }

        private static TimeSpan GetTimeToExpire(HttpWebResponse response)
        {
            var expireCookie = response.Cookies.Cast<Cookie>().FirstOrDefault(IsPasswordExpireCookie);
            DateTime expireDate;
            if (expireCookie == null ||
                !DateTime.TryParseExact(expireCookie.Value, PasswordExpireDateFormat, CultureInfo.InvariantCulture,
                                        DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out expireDate))
            {
                // No expiry date told: the password is not nearing expiry.
                return TimeSpan.FromDays(-1);
            }

            DateTime serverTime;
            if (!DateTime.TryParse(response.Headers[HttpResponseHeader.Date], CultureInfo.InvariantCulture,
                                   DateTimeStyles.AdjustToUniversal, out serverTime))
            {
                serverTime = DateTime.UtcNow;
            }
            return expireDate - serverTime;
        }
    }
}
