using System;
using System.Net;
using System.Reflection;
using System.Timers;
using log4net;
using SeldeVan.Installer.HelperClasses;
using SeldeVan.Installer.HelperClasses.Enums;
using SeldeVan.Installer.HelperClasses.Interface;
using SeldeVan.Sws.WebServices;

namespace SeldeVan.Installer.Bootstrapper.Manager
{
    /// <summary>
    /// Signs the user in at the central sign-in page and keeps the session cookie (refreshed on a timer).
    /// </summary>
    public class CookieManager : ManagerBase, ICookieManager
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private Timer cookieRefreshTimer;
        private string userName;
        private string password;

        public CookieManager()
            : this(Constants.DownloadUrlStaticPassword)
        {
        }

        public CookieManager(string url)
        {
            Url = url;
            AuthenticationMethod = AuthenticationMethod.StaticPassword;
        }

        public string Url { get; private set; }

        public AuthenticationMethod AuthenticationMethod { get; private set; }

        public Cookie SessionCookie { get; private set; }

        /// <summary>
        /// Requests the sign-in page with the user's credentials and keeps the session cookie it sets (null when none).
        /// </summary>
        public void DownloadCookie(string username, string password)
        {
            this.userName = username;
            this.password = password;

            var cookies = new CookieContainer();
            var request = (HttpWebRequest)WebRequest.Create(Url);
            request.CookieContainer = cookies;
            request.Credentials = new NetworkCredential(username, password);
            request.PreAuthenticate = true;
            request.AllowAutoRedirect = true;

            using (var response = (HttpWebResponse)request.GetResponse())
            {
                SessionCookie = response.Cookies[Constants.GetSessionCookieName] ??
                                cookies.GetCookies(response.ResponseUri)[Constants.GetSessionCookieName];
            }

            if (SessionCookie != null)
            {
                SwsSecurity.SetSecurityCookie(SessionCookie);
            }

            Log.Info(SessionCookie != null ? "Session cookie received." : "No session cookie received.");
            RaisePropertyChanged("SessionCookie");
        }

        public void StartCookieRefreshTimer()
        {
            DisposeCookieRefreshTimer();
            cookieRefreshTimer = new Timer(Constants.GetSessionCookieRefreshInterval);
            cookieRefreshTimer.Elapsed += OnCookieRefreshTimerElapsed;
            cookieRefreshTimer.Start();
        }

        public void DisposeCookieRefreshTimer()
        {
            if (cookieRefreshTimer != null)
            {
                cookieRefreshTimer.Stop();
                cookieRefreshTimer.Dispose();
                cookieRefreshTimer = null;
            }
        }

        private void OnCookieRefreshTimerElapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                DownloadCookie(userName, password);
            }
            catch (Exception ex)
            {
                Log.Warn("Session cookie refresh failed: " + ex.Message);
            }
        }
    }
}
