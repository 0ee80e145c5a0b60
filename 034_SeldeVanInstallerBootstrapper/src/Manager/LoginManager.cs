using System;
using System.Collections.Generic;
using System.Reflection;
using GalaSoft.MvvmLight.Command;
using log4net;
using SeldeVan.Installer.Bootstrapper.Model;
using SeldeVan.Installer.HelperClasses.Interface;

namespace SeldeVan.Installer.Bootstrapper.Manager
{
    /// <summary>
    /// Logs the user in (session cookie, user service) and gives the installation types the user may install.
    /// </summary>
    public class LoginManager : ManagerBase, ILoginManager
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IWelvolioWebServiceManager welvolioWebServiceManager;
        private readonly IStateManager stateManager;
        private readonly ICookieManager cookieManager;

        public LoginManager(IWelvolioWebServiceManager welvolioWebServiceManager, IStateManager stateManager, ICookieManager cookieManager)
        {
            this.welvolioWebServiceManager = welvolioWebServiceManager;
            this.stateManager = stateManager;
            this.cookieManager = cookieManager;
            User = new User();
            InstallationPackages = new List<IInstallationType>();
            LoginCommand = new RelayCommand(Login);
        }

        public IUser User { get; private set; }

        public RelayCommand LoginCommand { get; private set; }

        public List<IInstallationType> InstallationPackages { get; private set; }

        public string ErrorMessage { get; private set; }

        public string ClientIdErrorMessage { get; private set; }

        public string SuccessMessage { get; private set; }

        internal void Login()
        {
            ErrorMessage = null;
            ClientIdErrorMessage = null;
            SuccessMessage = null;
            User.Authenticated = false;

            int clientId;
            if (!int.TryParse(User.ClientID, out clientId))
            {
                ClientIdErrorMessage = "The client ID must be a number.";
            }
            else if (string.IsNullOrEmpty(User.Username) || string.IsNullOrEmpty(User.Password))
            {
                ErrorMessage = "Enter your user name and password.";
            }
            else
            {
                try
                {
                    cookieManager.DownloadCookie(User.Username, User.Password);
                    if (cookieManager.SessionCookie == null)
                    {
                        ErrorMessage = "Login failed. Check your user name and password.";
                    }
                    else if (!welvolioWebServiceManager.Ping())
                    {
                        ErrorMessage = "The central systems cannot be reached. Check your internet connection and try again.";
                    }
                    else
                    {
                        User.Type = TechToolInstallerCustomHelper.MyGetUserType();
                        InstallationPackages = TechToolInstallerCustomHelper.MyGetInstallationTypes();
                        User.Authenticated = true;
                        cookieManager.StartCookieRefreshTimer();
                        SuccessMessage = "You are logged in.";
                    }
                }
                catch (Exception ex)
                {
                    Log.Error("Login failed.", ex);
                    ErrorMessage = "Login failed: " + ex.Message;
                }
            }

            RaisePropertyChanged("ErrorMessage");
            RaisePropertyChanged("ClientIdErrorMessage");
            RaisePropertyChanged("SuccessMessage");
            if (User.Authenticated)
            {
                RaisePropertyChanged("Authenticated");
            }
        }
    }
}
