/*
 * Builds cookie managers for a given user, authentication method and set of cookie domains,
 * starting either from a password or from an existing cookie. Each call gives the new manager its
 * own download service factory and connection monitor factory, plus a refresh interval read from
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Net;
using SeldeVan.Baf.NetworkServices.ConnectivityService.Monitor;
using SeldeVan.Baf.NetworkServices.Properties;
using SeldeVan.Baf.NetworkServices.SecurityService.CookieDownloadService;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.DomainRepository;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Baf.NetworkServices.SecurityService
{
    public class CookieManagerFactory : ICookieManagerFactory
    {
        #region ICookieManagerFactory Members
        public ICookieManager CreateCookieManager(string userId, string password, AuthenticationMethod method,
                                                  IEnumerable<CookieDomain> cookieDomains)
        {
            // The setting is read as minutes, so a value of 15 gives a 00:15:00 interval.
            TimeSpan refreshInterval = new TimeSpan(0, Settings.Default.CookieRefreshInterval, 0);
            ICookieDownloadServiceFactory downloadFactory = new CookieDownloadServiceFactory();
            // The expiry warning setting is read as days, so 14 becomes a 14-day window.
            return new CookieManager(userId, password, method, cookieDomains, downloadFactory, refreshInterval, TimeSpan.FromDays(Settings.Default.PasswordexpireWarningDaysBefore), new ConnectionMonitorFactory());
        }
        public ICookieManager CreateCookieManager(string userId, AuthenticationMethod method, Cookie cookie, IEnumerable<CookieDomain> cookieDomains)
        {
            TimeSpan refreshInterval = new TimeSpan(0, Settings.Default.CookieRefreshInterval, 0);
            ICookieDownloadServiceFactory downloadFactory = new CookieDownloadServiceFactory();
            // Unlike the password overload, no password expiry warning window is passed here.
            return new CookieManager(userId, method, cookie, cookieDomains, downloadFactory, refreshInterval, new ConnectionMonitorFactory());
        }
        #endregion
    }
}
