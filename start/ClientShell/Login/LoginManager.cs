using System;
using System.Net.NetworkInformation;
using System.ServiceModel;
using SeldeVan.Baf.NetworkServices.ConnectivityService.DataContracts;
using SeldeVan.Baf.NetworkServices.ConnectivityService.ServiceContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.Interfaces.Authorization;
using SeldeVan.Baf.Utility.Interfaces.Login;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.Authorization;
using SeldeVan.Waf.Login.Ui.Proxies;
using SybeNiaWcfServiceLibrary;
using LoginResponse = SeldeVan.Baf.Utility.Interfaces.Login.LoginResponse;
using ServiceAuthenticationMethod = SeldeVan.Baf.NetworkServices.SecurityService.DataContracts.AuthenticationMethod;
using AuthenticationMethod = SeldeVan.Baf.Utility.Interfaces.Login.AuthenticationMethod;

namespace SeldeVan.Baf.Core.Ui.Login
{
    /// <summary>
    /// The host's login manager, handed to the login window (078): signs the user in through the local Baf security
    /// service (online with a password, synchronizing the user's store on request; offline a user of the local user
    /// store by user id), connects the signed-in user online, changes the password
    /// (extended contract), turns the service's error codes into the login exceptions the window tells apart, keeps
    /// whether the password expires soon, and reports the connection state from the connectivity service.
    /// </summary>
    public class LoginManager : ILoginManager, ISecurityServiceCallback
    {
        private readonly Func<IService<ISecurityService>> securityServiceFactory;
        private readonly Func<IService<IConnectivityService>> connectivityServiceFactory;
        private readonly Func<IService<ISecurityServiceExtended>> securityServiceExtendedFactory;
        private IService<ISecurityService> securityService;
        private bool? centralNetworkAvailable;

        public LoginManager()
        {
            securityServiceFactory = () => new Service<ISecurityService>(new BasicHttpBinding());
            connectivityServiceFactory = () => new Service<IConnectivityService>(new BasicHttpBinding());
            securityServiceExtendedFactory = () => new SeldeVan.Waf.Initializers.Proxies.ServiceFactory().GetService<ISecurityServiceExtended>(SeldeVan.Waf.Initializers.Proxies.ServiceBindingType.NetNamedPipe, new InstanceContext(this));
        }

        public event ConnectionStateChangedEventHandler ConnectionStateChanged;

        /// <summary>
        /// The answer of the last login (the shell passes it on as the login-finished result).
        /// </summary>
        public LoginResponse LastResponse { get; private set; }

        public bool CentralNetworkAvailable
        {
            get
            {
                bool available;
                var connectivity = connectivityServiceFactory();
                try
                {
                    available = connectivity.Proxy.GetConnectivity(new ConnectivityRequest()).HasConnectivity;
                }
                catch (CommunicationException)
                {
                    available = false;
                }
                finally
                {
                    connectivity.Close();
                }

                if (centralNetworkAvailable.HasValue && centralNetworkAvailable != available)
                {
                    ConnectionStateChanged?.Invoke(this, new ConnectionStateChangedEventArgs(NetworkAvailable, available));
                }

                centralNetworkAvailable = available;
                return available;
            }
        }

        public bool NetworkAvailable => NetworkInterface.GetIsNetworkAvailable();

        public bool HelpAvailable => false;

        public string ApplicationName => Shell.Title;

        public string ConfigUserId => CurrentUserId;

        /// <summary>
        /// The user signed in at the security service; empty when nobody is.
        /// </summary>
        public string CurrentUserId => SecurityService.Proxy.GetCurrentUserId(new UserIdRequest()).UserId ?? string.Empty;

        public bool IsPasswordExpiringSoon { get; private set; }

        /// <summary>
        /// The service tells that the password expires soon, not in how many days: -1 (unknown).
        /// </summary>
        public int DaysToPasswordExpiry => -1;

        private IService<ISecurityService> SecurityService => securityService ?? (securityService = securityServiceFactory());

        /// <summary>
        /// Signs in offline a user the local (SybeNia) user store knows; another is not found in the user store.
        /// </summary>
        public LoginResponse LoginOffline(string userId)
        {
            var found = IsInUserStore(userId);
            var signedIn = found && SecurityService.Proxy.LoginOffline(new LoginRequest { UserID = userId, AuthenticationMethod = ServiceAuthenticationMethod.StaticPassword }).Error == null;
            return LastResponse = new LoginResponse(signedIn, false, found, true, false, false);
        }

        public LoginResponse LoginOnline(string userId, string password, bool synchronizeCentralData)
        {
            return LoginOnline(userId, password, synchronizeCentralData, AuthenticationMethod.StaticPassword);
        }

        /// <summary>
        /// Signs in online; with synchronizeCentralData it then synchronizes the user's local store through the SybeNia
        /// user authorization service (033's AuthorizationManager): synchronized when the store took the central data
        /// (or had it already), the client stopped when the central system stops or doesn't know this client.
        /// </summary>
        public LoginResponse LoginOnline(string userId, string password, bool synchronizeCentralData, AuthenticationMethod authenticationMethod)
        {
            var response = SecurityService.Proxy.LoginOnline(new LoginRequest
            {
                UserID = userId,
                Password = password,
                AuthenticationMethod = authenticationMethod == AuthenticationMethod.OneTimePassword ? ServiceAuthenticationMethod.OneTimePassword : ServiceAuthenticationMethod.StaticPassword
            });
            IsPasswordExpiringSoon = response.Error != null && response.Error.ErrorCode == new PasswordSoonExpiring().Code;
            if (response.Error != null && !IsPasswordExpiringSoon)
            {
                throw LoginError(response.Error);
            }

            if (!synchronizeCentralData)
            {
                return LastResponse = new LoginResponse(true, false, true, true, false, false);
            }

            var status = new AuthorizationManager().SynchronizeUserStore(userId);
            var synchronized = status == SynchronizationStatusCode.Synchronized || status == SynchronizationStatusCode.NoChanges;
            return LastResponse = new LoginResponse(true, synchronized, IsInUserStore(userId), true, status == SynchronizationStatusCode.StopClient, false);
        }

        public bool ConnectCurrentUser(string password)
        {
            return ConnectCurrentUser(password, AuthenticationMethod.StaticPassword);
        }

        public bool ConnectCurrentUser(string password, AuthenticationMethod authenticationMethod)
        {
            var userId = CurrentUserId;
            return userId.Length > 0 && LoginOnline(userId, password, false, authenticationMethod).IsAuthenticated;
        }

        /// <summary>
        /// The method the signed-in user authenticated with; for another user the service's default, static password.
        /// </summary>
        public AuthenticationMethod GetAuthenticationMethod(string userId)
        {
            if (!string.Equals(userId, CurrentUserId, StringComparison.OrdinalIgnoreCase))
            {
                return AuthenticationMethod.StaticPassword;
            }

            return SecurityService.Proxy.GetAuthenticationCookie(new CookieRequest()).AuthenticationMethod == ServiceAuthenticationMethod.OneTimePassword
                ? AuthenticationMethod.OneTimePassword
                : AuthenticationMethod.StaticPassword;
        }

        public void ShowHelp()
        {
        }

        public void ShowLoginHelp()
        {
        }

        public bool ChangePassword(string userId, string oldPassword, string newPassword)
        {
            PasswordChangeResponse response;
            var service = securityServiceExtendedFactory();
            try
            {
                response = service.Proxy.ChangePassword(new PasswordChangeRequest { UserID = userId, OldPassword = oldPassword, NewPassword = newPassword });
            }
            catch (Exception exception)
            {
                throw new UnableToChangePasswordException(new UnableToChangePassword().Description, exception);
            }
            finally
            {
                service.Close();
            }

            if (response.Error != null)
            {
                throw new UnableToChangePasswordException(response.Error.Description);
            }

            return response.PasswordChanged;
        }

        /// <summary>
        /// Tells the security service, and through it its subscribers, that the login is finished.
        /// </summary>
        public void LoginFinished(LoginResponse response)
        {
            SecurityService.Proxy.LoginFinished(new LoginFinishedResult
            {
                IsAuthenticated = response.IsAuthenticated,
                IsSychronized = response.IsSychronized,
                IsFoundInUserStore = response.IsFoundInUserStore,
                IsInstallationValid = response.IsInstallationValid,
                IsClientStopped = response.IsClientStopped,
                IsInstallationExpired = response.IsInstallationExpired
            });
        }

        /// <summary>
        /// Whether the local user store (the SybeNia user data service, as 078 asks it) holds the user's profile.
        /// </summary>
        private static bool IsInUserStore(string userId)
        {
            var userData = new ServiceFactory().GetUserDataService();
            try
            {
                return userData.Proxy.GetUserProfile(new UserProfileRequest { UserID = userId }) != null;
            }
            finally
            {
                userData.Close();
            }
        }

        private static Exception LoginError(Error error)
        {
            switch (error.ErrorCode)
            {
                case 100: return new PasswordExpiredException(error.Description);
                case 101: return new UsernamePasswordException(error.Description);
                case 102: return new ProxyAuthenticationRequiredException(error.Description);
                case 105: return new MustChangePasswordException(error.Description);
                case 106: return new UserAccountDisabledException(error.Description);
                case 107: return new UserLockedOutException(error.Description);
                default: return new UnknownLoginException(error.Description);
            }
        }

        // The extended contract is used for the password change only; 074's InitializeManager takes the callbacks.
        void ISecurityServiceCallback.OnCookieRefresh(CookieRefreshResponse cookieRefreshResponse)
        {
        }

        void ISecurityServiceCallback.OnCookieTimeout()
        {
        }

        void ISecurityServiceCallback.OnLogin(LoginCallbackResponse loginCallbackResponse)
        {
        }

        void ISecurityServiceCallback.OnLogout()
        {
        }

        void ISecurityServiceCallback.OnLoginFinished(LoginFinishedResult result)
        {
        }
    }
}
