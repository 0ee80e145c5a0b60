// Stand-in for the maker's local sign-in service (ISecurityService, ISecurityServiceExtended), whose SSO/cookie
// servers can't be had: the signed-in user, login mode, authentication method and cookies are held in memory; users
// and passwords come from the users file (UsersFile setting). Subscribed clients get the login, logout and
// login-finished callbacks (netTcp; basicHttp carries no callbacks).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Xml.Linq;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;

namespace BafServicesStandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class SecurityService : ISecurityServiceExtended
    {
        private readonly Dictionary<string, string> passwords;
        private readonly ConnectivityService connectivity;
        private readonly SubscriberList<ISecurityServiceCallback> subscribers = new SubscriberList<ISecurityServiceCallback>();
        private readonly object locker = new object();
        private readonly Dictionary<string, Cookie> cookies = new Dictionary<string, Cookie>(StringComparer.OrdinalIgnoreCase);

        private string userId;
        private LoginMode loginMode = LoginMode.Unknown;
        private AuthenticationMethod authenticationMethod = AuthenticationMethod.StaticPassword;

        public SecurityService(string usersFile, ConnectivityService connectivity)
        {
            passwords = XDocument.Load(usersFile).Root.Elements("User")
                .ToDictionary(u => (string)u.Attribute("Id"), u => (string)u.Attribute("Password"), StringComparer.OrdinalIgnoreCase);
            this.connectivity = connectivity;
        }

        public UserIdResponse GetCurrentUserId(UserIdRequest request)
        {
            lock (locker)
            {
                return new UserIdResponse { UserId = userId };
            }
        }

        public LoginModeResponse GetCurrentLoginMode(LoginModeRequest request)
        {
            lock (locker)
            {
                return new LoginModeResponse { LoginMode = loginMode };
            }
        }

        public OnlineAndConnectedResponse IsOnlineAndConnected(OnlineAndConnectedRequest request)
        {
            lock (locker)
            {
                return new OnlineAndConnectedResponse
                {
                    IsOnlineAndConnected = loginMode == LoginMode.LoggedInOnline && connectivity != null && connectivity.HasConnectivity
                };
            }
        }

        /// <summary>The cookie held for the domain (a cookie of a parent domain counts), while signed in online.</summary>
        public CookieResponse GetAuthenticationCookie(CookieRequest request)
        {
            lock (locker)
            {
                Cookie cookie = loginMode != LoginMode.LoggedInOnline ? null
                    : cookies.Values.FirstOrDefault(c => !c.Expired && DomainMatches(request.Domain, c.Domain));
                return cookie == null
                    ? new CookieResponse { AuthenticationMethod = authenticationMethod }
                    : new CookieResponse { CookieName = cookie.Name, CookieValue = cookie.Value, AuthenticationMethod = authenticationMethod };
            }
        }

        /// <summary>Signs in a known user with a cookie another trusted program got (online).</summary>
        public SetCookieResponse SetAuthenticationCookie(SetCookieRequest request)
        {
            lock (locker)
            {
                if (request.Cookie == null || request.Cookie.Expired || request.UserId == null || !passwords.ContainsKey(request.UserId))
                {
                    return new SetCookieResponse { Success = false };
                }

                if (!string.Equals(userId, request.UserId, StringComparison.OrdinalIgnoreCase))
                {
                    cookies.Clear();
                }
                userId = request.UserId;
                authenticationMethod = request.AuthenticationMethod;
                cookies[request.Cookie.Domain ?? ""] = request.Cookie;
                loginMode = LoginMode.LoggedInOnline;
            }
            subscribers.Trigger(s => s.OnLogin(new LoginCallbackResponse { OnlineLogin = true }));
            return new SetCookieResponse { Success = true };
        }

        public LoginResponse LoginOnline(LoginRequest loginRequest)
        {
            lock (locker)
            {
                string password;
                if (loginRequest.UserID == null || !passwords.TryGetValue(loginRequest.UserID, out password) || password != loginRequest.Password)
                {
                    return new LoginResponse { LoginMode = loginMode, Error = new Error(new InvalidCredentials()) };
                }

                userId = loginRequest.UserID;
                authenticationMethod = loginRequest.AuthenticationMethod;
                cookies.Clear();
                loginMode = LoginMode.LoggedInOnline;
            }
            subscribers.Trigger(s => s.OnLogin(new LoginCallbackResponse { OnlineLogin = true }));
            return new LoginResponse { LoginMode = LoginMode.LoggedInOnline };
        }

        public LoginResponse LoginOffline(LoginRequest loginRequest)
        {
            throw new NotSupportedException("LoginOffline is not stood in.");
        }

        /// <summary>The shell tells the service the login is done; the subscribers are told.</summary>
        public void LoginFinished(LoginFinishedResult result)
        {
            subscribers.Trigger(s => s.OnLoginFinished(result));
        }

        public LogOffResponse DoLogOff(LogOffRequest logOffRequest)
        {
            lock (locker)
            {
                userId = null;
                cookies.Clear();
                loginMode = LoginMode.LoggedOff;
            }
            subscribers.Trigger(s => s.OnLogout());
            return new LogOffResponse { LoginMode = LoginMode.LoggedOff };
        }

        public PasswordChangeResponse ChangePassword(PasswordChangeRequest changePasswordRequest)
        {
            throw new NotSupportedException("ChangePassword is not stood in.");
        }

        public CookieDomainsResponse GetCookieDomains(CookieDomainsRequest cookieDomainsRequest)
        {
            throw new NotSupportedException("GetCookieDomains is not stood in.");
        }

        public UnprotectedUrlResponse GetUnprotectedUrl(UnprotectedUrlRequest unprotectedUrlRequest)
        {
            throw new NotSupportedException("GetUnprotectedUrl is not stood in.");
        }

        public SecureUserInformationResponse GetSecureUserInformation(SecureUserInformationRequest secureUserInformationRequest)
        {
            throw new NotSupportedException("GetSecureUserInformation is not stood in.");
        }

        public bool Subscribe()
        {
            subscribers.AddCurrent();
            return true;
        }

        public bool Unsubscribe()
        {
            return subscribers.RemoveCurrent();
        }

        private static bool DomainMatches(string domain, string cookieDomain)
        {
            if (string.IsNullOrEmpty(domain) || string.IsNullOrEmpty(cookieDomain))
            {
                return false;
            }
            string parent = cookieDomain.TrimStart('.');
            return string.Equals(domain, parent, StringComparison.OrdinalIgnoreCase)
                || domain.EndsWith("." + parent, StringComparison.OrdinalIgnoreCase);
        }
    }
}
