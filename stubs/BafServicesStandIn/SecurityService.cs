// Stand-in for the maker's WCF class of the local sign-in service (ISecurityService, ISecurityServiceExtended), which
// the repo doesn't hold: it hosts the project's own security service, 042's SecurityFacade, built with 042's own
// factories (cookie managers signing in at the central login server of the cookie domains file, the password service,
// the Welvolio credentials strategy) and the connectivity stand-in as its connection monitor. Each operation calls the
// facade and gives its answer, or the error its exception stands for, in the contract's terms. Subscribed clients get
// the login, logout, login-finished, cookie refresh and cookie timeout callbacks (netTcp; basicHttp carries no
// callbacks).
using System;
using System.Net;
using System.ServiceModel;
using SeldeVan.Baf.NetworkServices.ConnectivityService.Monitor;
using SeldeVan.Baf.NetworkServices.SecurityService;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.DomainRepository;
using SeldeVan.Baf.NetworkServices.SecurityService.Exceptions;
using SeldeVan.Baf.NetworkServices.SecurityService.PasswordService;
using SeldeVan.Baf.NetworkServices.SecurityService.SecurityStrategies;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ExceptionManagement;

namespace BafServicesStandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class SecurityService : ISecurityServiceExtended
    {
        private readonly SecurityFacade facade;
        private readonly SubscriberList<ISecurityServiceCallback> subscribers = new SubscriberList<ISecurityServiceCallback>();
        private readonly object locker = new object();

        public SecurityService(IConnectionMonitorFactory connectionMonitorFactory)
            : this(new SecurityFacade(new PasswordServiceFactory(), new CookieManagerFactory(), new CookieDomainRepository(),
                                      connectionMonitorFactory, new WelvolioUserAuthenticatedSecurityStrategy()))
        {
        }

        public SecurityService(SecurityFacade facade)
        {
            this.facade = facade;
            facade.CookieRefresh += (domain, cookie) => subscribers.Trigger(s => s.OnCookieRefresh(
                new CookieRefreshResponse { Domain = domain, NewCookieName = cookie.Name, NewCookieValue = cookie.Value }));
            facade.CookieTimeout += () => subscribers.Trigger(s => s.OnCookieTimeout());
        }

        public UserIdResponse GetCurrentUserId(UserIdRequest request)
        {
            lock (locker)
            {
                return new UserIdResponse { UserId = facade.GetCurrentUserId() };
            }
        }

        public LoginModeResponse GetCurrentLoginMode(LoginModeRequest request)
        {
            lock (locker)
            {
                return new LoginModeResponse { LoginMode = facade.GetCurrentLoginMode() };
            }
        }

        public OnlineAndConnectedResponse IsOnlineAndConnected(OnlineAndConnectedRequest request)
        {
            lock (locker)
            {
                return new OnlineAndConnectedResponse { IsOnlineAndConnected = facade.IsOnlineAndConnected() };
            }
        }

        /// <summary>The cookie of the cookie domain while signed in online; an empty answer otherwise.</summary>
        public CookieResponse GetAuthenticationCookie(CookieRequest request)
        {
            lock (locker)
            {
                try
                {
                    Cookie cookie = facade.GetAuthenticationCookie(request.Domain);
                    return new CookieResponse
                    {
                        CookieName = cookie == null ? null : cookie.Name,
                        CookieValue = cookie == null ? null : cookie.Value,
                        AuthenticationMethod = facade.GetGurrentAuthenticationMethod()
                    };
                }
                catch (BafException ex)
                {
                    Console.WriteLine("GetAuthenticationCookie: {0}", ex.Message);
                    // The contract's method has no "none" (0 can't be sent).
                    return new CookieResponse { AuthenticationMethod = AuthenticationMethod.StaticPassword };
                }
            }
        }

        /// <summary>Signs in with a cookie another trusted program got (online).</summary>
        public SetCookieResponse SetAuthenticationCookie(SetCookieRequest request)
        {
            try
            {
                lock (locker)
                {
                    facade.SetCookie(request.UserId, request.Cookie, request.AuthenticationMethod);
                }
            }
            catch (BafException ex)
            {
                Console.WriteLine("SetAuthenticationCookie: {0}", ex.Message);
                return new SetCookieResponse { Success = false };
            }
            subscribers.Trigger(s => s.OnLogin(new LoginCallbackResponse { OnlineLogin = true }));
            return new SetCookieResponse { Success = true };
        }

        /// <summary>Signs in at the central login server; a password expiring soon is told as that error, signed in.</summary>
        public LoginResponse LoginOnline(LoginRequest loginRequest)
        {
            bool expiringSoon;
            int days;
            LoginResponse response;
            try
            {
                lock (locker)
                {
                    facade.LoginOnline(loginRequest.UserID, loginRequest.Password, loginRequest.AuthenticationMethod, out expiringSoon, out days);
                    response = new LoginResponse { LoginMode = facade.GetCurrentLoginMode() };
                }
            }
            catch (BafException ex)
            {
                return new LoginResponse { LoginMode = GetCurrentLoginMode(null).LoginMode, Error = ToError(ex) };
            }
            if (expiringSoon)
            {
                response.Error = new Error(new PasswordSoonExpiring());
                response.Error.Description += string.Format(": {0} day(s) left", days);
            }
            subscribers.Trigger(s => s.OnLogin(new LoginCallbackResponse { OnlineLogin = true }));
            return response;
        }

        /// <summary>Signs in offline, on the user's previous session.</summary>
        public LoginResponse LoginOffline(LoginRequest loginRequest)
        {
            LoginResponse response;
            try
            {
                lock (locker)
                {
                    facade.LoginOffline(loginRequest.UserID);
                    response = new LoginResponse { LoginMode = facade.GetCurrentLoginMode() };
                }
            }
            catch (BafException ex)
            {
                return new LoginResponse { LoginMode = GetCurrentLoginMode(null).LoginMode, Error = ToError(ex) };
            }
            subscribers.Trigger(s => s.OnLogin(new LoginCallbackResponse { OnlineLogin = false }));
            return response;
        }

        /// <summary>The shell tells the service the login is done; the subscribers are told.</summary>
        public void LoginFinished(LoginFinishedResult result)
        {
            subscribers.Trigger(s => s.OnLoginFinished(result));
        }

        public LogOffResponse DoLogOff(LogOffRequest logOffRequest)
        {
            LogOffResponse response;
            try
            {
                lock (locker)
                {
                    facade.Logoff();
                    response = new LogOffResponse { LoginMode = facade.GetCurrentLoginMode() };
                }
            }
            catch (BafException ex)
            {
                return new LogOffResponse { LoginMode = GetCurrentLoginMode(null).LoginMode, Error = ToError(ex) };
            }
            subscribers.Trigger(s => s.OnLogout());
            return response;
        }

        public PasswordChangeResponse ChangePassword(PasswordChangeRequest changePasswordRequest)
        {
            try
            {
                lock (locker)
                {
                    facade.ChangePassword(changePasswordRequest.UserID, changePasswordRequest.OldPassword, changePasswordRequest.NewPassword);
                }
                return new PasswordChangeResponse { PasswordChanged = true };
            }
            catch (BafException ex)
            {
                var error = new Error(new UnableToChangePassword());
                error.InnerError = new Error((ex.InnerException ?? ex).Message, "SecurityService");
                return new PasswordChangeResponse { PasswordChanged = false, Error = error };
            }
        }

        public CookieDomainsResponse GetCookieDomains(CookieDomainsRequest cookieDomainsRequest)
        {
            lock (locker)
            {
                return new CookieDomainsResponse { CookieDomains = facade.GetCookieDomains() };
            }
        }

        /// <summary>The domain's address that needs no sign-in; none for a domain that is not a cookie domain.</summary>
        public UnprotectedUrlResponse GetUnprotectedUrl(UnprotectedUrlRequest unprotectedUrlRequest)
        {
            try
            {
                lock (locker)
                {
                    return new UnprotectedUrlResponse { UnprotectedUrl = facade.GetUnprotectedUrl(unprotectedUrlRequest.Domain) };
                }
            }
            catch (BafException ex)
            {
                Console.WriteLine("GetUnprotectedUrl {0}: {1}", unprotectedUrlRequest.Domain, ex.Message);
                return new UnprotectedUrlResponse();
            }
        }

        /// <summary>The signed-in user's credentials, encrypted for the current user (none while nobody is signed in online).</summary>
        public SecureUserInformationResponse GetSecureUserInformation(SecureUserInformationRequest secureUserInformationRequest)
        {
            lock (locker)
            {
                return new SecureUserInformationResponse { HashedInformation = facade.GetSecureUserInformation() };
            }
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

        /// <summary>The contract's error for what the facade threw.</summary>
        private static Error ToError(BafException exception)
        {
            Console.WriteLine("Security: {0}", exception.Message);
            BaseErrorCode code = exception is PasswordExpiredException ? new PasswordExpired()
                : exception is PasswordExpiringSoonException ? new PasswordSoonExpiring()
                : exception is MustChangePasswordException ? new MustChangePassword()
                : exception is UserLockedOutException ? new UserLockedOut()
                : exception is UserAccountDisabledException ? new UserAccountDisabled()
                : exception is ProxyAuthRequiredException ? new ProxyAuthenticationRequired()
                : exception is LoginException ? new InvalidCredentials()
                : (BaseErrorCode)new Unknown();
            var error = new Error(code);
            if (code is Unknown)
            {
                error.InnerError = new Error((exception.InnerException ?? exception).Message, "SecurityService");
            }
            return error;
        }
    }
}
