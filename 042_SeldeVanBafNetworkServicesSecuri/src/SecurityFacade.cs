using System;
using System.Linq;
using System.Net;
using SeldeVan.Baf.NetworkServices.ConnectivityService.DataContracts;
using SeldeVan.Baf.NetworkServices.ConnectivityService.Monitor;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.DomainRepository;
using SeldeVan.Baf.NetworkServices.SecurityService.Exceptions;
using SeldeVan.Baf.NetworkServices.SecurityService.PasswordService;
using SeldeVan.Baf.NetworkServices.SecurityService.SecurityStrategies;
using SeldeVan.Baf.Utility.ExceptionManagement;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Baf.NetworkServices.SecurityService
{
    // This class handles the logins and gets the needed cookies from the login, sends them on when they are required etc.
    public class SecurityFacade
    {
        #region Constructors / destructors
        public SecurityFacade(IPasswordServiceFactory passwordServiceFactory, ICookieManagerFactory cookieManagerFactory, 
                              ICookieDomainRepository cookieDomainRepository, IConnectionMonitorFactory connectivityManagerFactory,
                              IWelvolioUserAuthenticatedSecurityStrategy welvolioUserAuthenticatedSecurityStrategy)
        {
            cookieManager = null;
            currentUserId = string.Empty;
            currentLoginMode = LoginMode.NotLoggedInAtAll;

            this.passwordServiceFactory = passwordServiceFactory;
            this.cookieManagerFactory = cookieManagerFactory;
            this.cookieDomainRepository = cookieDomainRepository;
            this.connectivityManagerFactory = connectivityManagerFactory;
            this.welvolioUserAuthenticatedSecurityStrategy = welvolioUserAuthenticatedSecurityStrategy;
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Login in offline mode.
        /// This method is normally called by the SecurityNetworkController to make the server login in offline mode.
        /// </summary>
        public bool LoginOffline(string userId)
        {
            Tracer.TraceVerboseEntered();
            if (string.IsNullOrEmpty(userId))
            {
                throw new BafException("Attempted offline login with empty user id.");
            }
            currentUserId = userId;
            currentLoginMode = LoginMode.OfflineBasedOnPreviousSession;
            Tracer.TraceInformation("An offline login was performed of user {0}.", userId);
            Tracer.TraceVerboseLeaving();
            return true;
        }

        /// <summary>
        /// Returns secured information of logged in info, including plain text username, domain, password for welvolio
        /// client to be used during program startup.
        /// </summary>
        /// <returns>a byte array with encrypted user information. This byte array can be set in a separate AppDomain in
        /// order to make the logged in user to be known from the separate AppDomain.</returns>
        public byte[] GetSecureUserInformation()
        {
            return this.welvolioUserAuthenticatedSecurityStrategy.GetEncryptedInformation();
        }

        /// <summary>
        /// In live mode sets cookie received by diagnostic portal, encrypted in diagnostic proxy from login screen.
        /// </summary>
        /// <param name="userId">login username</param>
        /// <param name="cookie">encrypted cookie from diagnostic portal</param>
        /// <param name="method">login authentication method</param>
        /// <returns>true when the cookie has been set</returns>
        public bool SetCookie(string userId, Cookie cookie, AuthenticationMethod method)
        {
            Tracer.TraceVerboseEntered();

            try
            {
                Tracer.TraceInformation("SetCookie userId={0}", userId);
                Tracer.TraceInformation("SetCookie AuthenticationMethod={0}", method.ToString());
                Tracer.TraceInformation("SetCookie cookie information:");
                try
                {
                    Tracer.TraceInformation("cookie Domain={0}", cookie.Domain);
                    Tracer.TraceInformation("cookie ={0}", cookie.Expired.ToString());
                    Tracer.TraceInformation("cookie Name={0}", cookie.Name);
                    Tracer.TraceInformation("cookie Path={0}", cookie.Path);
                    Tracer.TraceInformation("cookie Port={0}", cookie.Port);
                    Tracer.TraceInformation("cookie Secure={0}", cookie.Secure.ToString());
                    Tracer.TraceInformation("cookie Value={0}", string.IsNullOrEmpty(cookie.Value) ? "<empty>" : "<hidden>");
                    Tracer.TraceInformation("cookie Version={0}", cookie.Version);
                }
                catch
                {
                }
                Tracer.TraceInformation("Calling cookieManagerFactory.CreateCookieManager");
                ICookieManager newCookieManager = cookieManagerFactory.CreateCookieManager(userId, method, cookie, cookieDomainRepository.GetCookieDomains());
                if (cookieManager != null)
                {
                    cookieManager.CookieTimeout -= CookieManager_CookieTimeout;
                    cookieManager.CookieRefresh -= cookieManager_CookieRefresh;
                    cookieManager.Close();
                }
                cookieManager = newCookieManager;
                cookieManager.CookieTimeout += CookieManager_CookieTimeout;
                cookieManager.CookieRefresh += cookieManager_CookieRefresh;
                currentUserId = userId;
                currentLoginMode = LoginMode.OnlineUseCookies;
            }
            catch (Exception e)
            {
                // If anything bad happens, login is considered to be aborted.
                throw new BafException("An error occurred while setting security cookie.", e);
            }

            Tracer.TraceVerboseLeaving();

            return true;
        }
        /// <summary>
        /// Perform login via online mode.
        /// Uses the cookieManagerFactory to create a cookie manager containing cookies for online login.
        /// </summary>
        /// <param name="userId">User login ID.</param>
        /// <param name="password">Reference to encrypted password.</param>
        /// <param name="isPasswordExpiringSoon">Some ICookieManagers provide a notification that the user's password is nearing expiry.</param>
        /// <param name="daysToPasswordExpiry">Days to password expiration (negative if password is not nearing expiry.</param>
        public void LoginOnline(string userId, string password, AuthenticationMethod method, out bool isPasswordExpiringSoon, out int daysToPasswordExpiry)
        {
            Tracer.TraceVerboseEntered();

            try
            {
                ICookieManager newCookieManager = cookieManagerFactory.CreateCookieManager(userId, password, method, cookieDomainRepository.GetCookieDomains());
                if (cookieManager != null)
                {
                    cookieManager.CookieTimeout -= CookieManager_CookieTimeout;
                    cookieManager.CookieRefresh -= cookieManager_CookieRefresh;
                    cookieManager.Close();
                }
                cookieManager = newCookieManager;
                cookieManager.CookieTimeout += CookieManager_CookieTimeout;
                cookieManager.CookieRefresh += cookieManager_CookieRefresh;
                currentUserId = userId;
                currentLoginMode = LoginMode.OnlineUseCookies;
                isPasswordExpiringSoon = cookieManager.IsPasswordSoonExpiring;
                daysToPasswordExpiry = cookieManager.DaysToPasswordExpiry;

                welvolioUserAuthenticatedSecurityStrategy.SetPassword(userId, password, Enum.GetName(typeof(AuthenticationMethod), method));
            }
            catch (PasswordExpiredException)
            {
                throw;
            }
            catch (PasswordExpiringSoonException)
            {
                throw;
            }
            catch (MustChangePasswordException)
            {
                throw;
            }
            catch (UserLockedOutException)
            {
                throw;
            }
            catch (UserAccountDisabledException)
            {
                throw;
            }
            catch (LoginException)
            {
                // If anything bad happens, login is considered to be aborted.
                throw;
            }
            catch (ProxyAuthRequiredException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new BafException("An error occurred while performing an online login.", e);
            }

            Tracer.TraceInformation("An online login was performed of user {0}.", userId);
            Tracer.TraceVerboseLeaving();
        }
        /// <summary>
        /// Log off.
        /// </summary>
        public void Logoff()
        {
            Tracer.TraceVerboseEntered();

            try
            {
                currentUserId = string.Empty;
                currentLoginMode = LoginMode.NotLoggedIn;

                welvolioUserAuthenticatedSecurityStrategy.ClearPassword();

                // Stop refreshing cookies.
                if (cookieManager != null)
                {
                    cookieManager.CookieTimeout -= CookieManager_CookieTimeout;
                    cookieManager.CookieRefresh -= cookieManager_CookieRefresh;
                    cookieManager.Close();
                    cookieManager = null;
                }
            }
            catch (Exception e)
            {
                // If anything bad happens when logging out, login is considered to be aborted.
                throw new BafException("An error occurred while logging off.", e);
            }

            Tracer.TraceInformation("A logoff was performed.");
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Sees of what mode the application is in. Can be
        /// LoginMode.NotLoggedInAtAll,
        /// LoginMode.NotLoggedIn,
        /// LoginMode.OfflineBasedOnPreviousSession,
        /// LoginMode.OnlineUseCookies or
        /// LoginMode.OnlineUseCredentials
        /// </summary>
        public LoginMode GetCurrentLoginMode()
        {
            return currentLoginMode;
        }

        /// <summary>
        /// Sees if the loginmode is LoginMode.OnlineUseCookies and there is connectivity.
        /// </summary>
        /// <returns>If the state is LoginMode.OnlineUseCookies and the ConnectivityManager
        /// indicates that there is connectivity the function returns true, otherwise false.</returns>
        public bool IsOnlineAndConnected()
        {
            IConnectionMonitor connectivityManager = connectivityManagerFactory.GetConnectionMonitor();
            bool result = currentLoginMode == LoginMode.OnlineUseCookies
                        && connectivityManager.ConnectionState == ConnectionState.WithConnectivity;
            
            Tracer.TraceVerbose("Loginmode = {0}, hasConnectivity = {1}", currentLoginMode, result);
            return result;
        }

        /// <summary>
        /// Returns the id of the current user.
        /// </summary>
        public string GetCurrentUserId()
        {
            return currentUserId;
        }

        /// <summary>
        /// Returns a string array containing the different servers that are affected by security cookies.
        /// </summary>
        public string[] GetCookieDomains()
        {
            return (from d in cookieDomainRepository.GetCookieDomains() select d.Domain).ToArray();
        }

        /// <summary>
        /// Returns a boolean value indicating wether the domain name is a protected domain.
        /// </summary>
        public bool CookieDomainExists(string domain)
        {
            return cookieDomainRepository.GetCookieDomains().Any(cookieDomain => domain == cookieDomain.Domain);
        }

        /// <summary>
        /// This method returns an unprotected url for a given domain value. The domain value can be retrieved from one of
        /// GetCookieDomains or CookieDomainExists method calls. If the specified domain name does not exist in repository,
        /// then a BafException is thrown.
        /// </summary>
        /// <param name="domain">A domain value that can be retrieved from GetCookieDomains or CookieDomainExists</param>
        /// <returns></returns>
        public string GetUnprotectedUrl(string domain)
        {
            foreach (CookieDomain cookieDomain in cookieDomainRepository.GetCookieDomains())
            {
                if (cookieDomain.Domain == domain)
                {
                    return cookieDomain.UnprotectedUrl;
                }
            }
            throw new BafException("The specified cookie domain was not found.");
        }

        /// <summary>
        /// Returns a cookie that is useable for authentication
        /// </summary>
        /// <returns>Cookie that could be used to authenticate requests sent to a specific domain</returns>
        public Cookie GetAuthenticationCookie(string domain)
        {
            //-Don't allow a call to this function if the application is not logged in.
            if (currentLoginMode != LoginMode.OnlineUseCookies)
            {
                throw new BafException("The application is not logged in online; getting an authentication cookie is only supported when the application is logged in online.");
            }

            if (cookieManager == null)
            {
                throw new BafException("An authentication cookie cannot be retrieved because the CookieManager class is not initialized. This is most likely because the application is either in offline mode, or not logged in at all.");
            }
            //-Call the cookie manager to retrieve a cookie.
            try
            {
                return cookieManager.GetCookie(domain);
            }
            catch (BafException)
            {
                throw;
            }
            catch (Exception exc)
            {
                throw new BafException("An error occurred while retrieving an authentication cookie.", exc);
            }
        }

        /// <summary>
        /// Returns authentication method which was used to get the logged in user.
        /// </summary>
        public AuthenticationMethod GetGurrentAuthenticationMethod()
        {
            if (cookieManager == null)
            {
                throw new BafException("The current authentication method cannot be retrieved because the CookieManager class is not initialized. This is most likely because the application is either in offline mode, or not logged in at all.");
            }
            return cookieManager.AuthenticationMethod;
        }
        /// <summary>
        /// Changes user's password.
        /// </summary>
        /// <param name="userId">The ID of the user changing the password.</param>
        /// <param name="oldPassword">The user's current password.</param>
        /// <param name="newPassword">The user's new password.</param>
        public void ChangePassword(string userId, string oldPassword, string newPassword)
        {
            Tracer.TraceVerboseEntered();
            try
            {
                IPasswordService changerPassword = passwordServiceFactory.CreatePasswordService();
                changerPassword.ChangePassword(userId, oldPassword, newPassword);
                if (cookieManager != null)
                {
                    welvolioUserAuthenticatedSecurityStrategy.SetPassword(userId, newPassword, Enum.GetName(typeof(AuthenticationMethod), cookieManager.AuthenticationMethod));
                }
            }
            catch (BafException)
            {
                throw;
            }
            catch (Exception exc)
            {
                throw new BafException(string.Format("An error occurred while changing the password for user {0}.", userId), exc);
            }

            Tracer.TraceVerboseLeaving();
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Gets triggered by the CookieManager when some issue occour with refreshing cookies. The cookies have expired and login has to be performed again.
        /// </summary>
        private void CookieManager_CookieTimeout()
        {
            currentUserId = string.Empty;
            currentLoginMode = LoginMode.NotLoggedIn;
            if (CookieTimeout != null)
            {
                CookieTimeout();
            }
        }

        private void cookieManager_CookieRefresh(string domain, Cookie newCookie)
        {
            if (CookieRefresh != null)
            {
                CookieRefresh(domain, newCookie);
            }
        }
        #endregion

        #region Private instance variables
        private readonly IPasswordServiceFactory passwordServiceFactory;
        private readonly ICookieManagerFactory cookieManagerFactory;
        private readonly ICookieDomainRepository cookieDomainRepository;
        private readonly IConnectionMonitorFactory connectivityManagerFactory;
        private readonly IWelvolioUserAuthenticatedSecurityStrategy welvolioUserAuthenticatedSecurityStrategy;
        
        private string currentUserId;
        private LoginMode currentLoginMode;
        private ICookieManager cookieManager;
        #endregion

        #region Events
        public event CookieTimeoutDelegate CookieTimeout;
        public event CookieRefreshDelegate CookieRefresh;
        #endregion
    }
}
