using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading.Tasks;
using log4net;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using SeldeVan.Installer.Bootstrapper.Policy;
using SeldeVan.Installer.HelperClasses;
using SeldeVan.Installer.HelperClasses.Enums;
using SeldeVan.Installer.HelperClasses.Interface;

namespace SeldeVan.Installer.Bootstrapper.Manager
{
    /// <summary>
    /// Joins the managers into the setup sequence: the first view after detection, the views each action skips,
    /// and what starts when a view is shown (installation, content update, SybeNia synchronization, verification).
    /// </summary>
    public class ContextManager : ManagerBase, IContextManager
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Seconds the SybeNia synchronization waits for the BAF service to start.
        /// </summary>
        internal const int BafStartWaitTimeout = 60;

        private readonly IViewStateManager viewStateManager;
        private readonly ILoginManager loginManager;
        private readonly ISybeNiaSynchronizationManager sybeNiaSynchronizationManager;
        private readonly IUpdateManager updateManager;
        private readonly IInstallationManager installationManager;
        private readonly INavigationManager navigationManager;
        private readonly IInstallationTypeSelectionManager installationTypeSelectionManager;
        private readonly IFinishedManager finishedManager;
        private readonly IErrorManager errorManager;
        private readonly IStateManager stateManager;
        private readonly ICookieManager cookieManager;
        private SyncPolicyContext syncPolicy = new SyncPolicyContext(new SyncPolicyEmpty());
        private bool syncDue;

        public ContextManager(IViewStateManager viewStateManager, ILoginManager loginManager, ISybeNiaSynchronizationManager sybeNiaSynchronizationManager,
            IUpdateManager updateManager, IInstallationManager installationManager, INavigationManager navigationManager,
            IInstallationTypeSelectionManager installationTypeSelectionManager, IFinishedManager finishedManager, IErrorManager errorManager,
            string techToolVersion, IStateManager stateManager, ICookieManager cookieManager)
        {
            this.viewStateManager = viewStateManager;
            this.loginManager = loginManager;
            this.sybeNiaSynchronizationManager = sybeNiaSynchronizationManager;
            this.updateManager = updateManager;
            this.installationManager = installationManager;
            this.navigationManager = navigationManager;
            this.installationTypeSelectionManager = installationTypeSelectionManager;
            this.finishedManager = finishedManager;
            this.errorManager = errorManager;
            this.stateManager = stateManager;
            this.cookieManager = cookieManager;
            TechToolVersion = techToolVersion;

            this.installationManager.PropertyChanged += (sender, e) => OnUiThread(() => OnInstallationManagerPropertyChanged(e.PropertyName));
            this.viewStateManager.PropertyChanged += (sender, e) => OnUiThread(() => OnViewStateManagerPropertyChanged(e.PropertyName));
            this.loginManager.PropertyChanged += (sender, e) => OnUiThread(() => OnLoginManagerPropertyChanged(e.PropertyName));
            this.updateManager.PropertyChanged += (sender, e) => OnUiThread(() => OnUpdateManagerPropertyChanged(e.PropertyName));
            this.sybeNiaSynchronizationManager.PropertyChanged += (sender, e) => OnUiThread(() => OnSybeNiaSynchronizationManagerPropertyChanged(e.PropertyName));
        }

        public string TechToolVersion { get; private set; }

        private bool Uninstalling
        {
            get { return installationManager.InstallationLaunchAction == LaunchAction.Uninstall; }
        }

        private string ClientID
        {
            get
            {
                return string.IsNullOrEmpty(loginManager.User.ClientID) ? new ClientIDProvider().GetClientID() : loginManager.User.ClientID;
            }
        }

        internal void OnInstallationManagerPropertyChanged(string propertyName)
        {
            switch (propertyName)
            {
                case "LaunchAction":
                    if (Uninstalling)
                    {
                        navigationManager.NavigateToUninstall();
                    }
                    else if (errorManager.UserPassedFirstCheck())
                    {
                        navigationManager.NavigateToNext();
                    }
                    else
                    {
                        navigationManager.NavigateToErrorView();
                    }
                    break;
                case "InsufficientDiskSpace":
                case "InstallationPlanFailed":
                    navigationManager.NavigateToErrorView();
                    break;
                case "InstallationInterrupted":
                    navigationManager.NavigateToFinish();
                    break;
                case "PackageIDInstalled":
                    PackageInstalled(installationManager.PackageIDInstalled);
                    break;
                case "InstallationCompleted":
                    if (!installationManager.InstallationInterrupted)
                    {
                        navigationManager.InstallationSucceeded = true;
                        navigationManager.NavigateToNext();
                    }
                    break;
            }
        }

        internal void OnViewStateManagerPropertyChanged(string propertyName)
        {
            if (propertyName != "CurrentView")
            {
                return;
            }

            switch (viewStateManager.ActionType)
            {
                case ActionType.UserConsent:
                    if (!Uninstalling)
                    {
                        navigationManager.NavigateToNext();
                    }
                    break;
                case ActionType.LicenceAgreement:
                case ActionType.InstallationType:
                case ActionType.ClupServiceMode:
                    if (Uninstalling)
                    {
                        navigationManager.NavigateToNext();
                    }
                    break;
                case ActionType.Removal:
                    if (!installationManager.IsBusy)
                    {
                        installationManager.Start(ClientID);
                    }
                    break;
                case ActionType.Update:
                    if (Uninstalling)
                    {
                        navigationManager.NavigateToNext();
                    }
                    else if (!updateManager.IsBusy)
                    {
                        string clientId = ClientID;
                        Task.Factory.StartNew(() => updateManager.Start(clientId));
                    }
                    break;
                case ActionType.Finished:
                    finishedManager.StartInstallationCheck();
                    break;
            }
        }

        internal void OnLoginManagerPropertyChanged(string propertyName)
        {
            if (propertyName == "Authenticated" && loginManager.User.Authenticated)
            {
                syncPolicy = new SyncPolicyContext(SyncPolicyFor(loginManager.User));
                installationTypeSelectionManager.Start(loginManager.User.Type.ToString(), loginManager.InstallationPackages);
                navigationManager.NavigateToNext();
            }
        }

        internal void OnUpdateManagerPropertyChanged(string propertyName)
        {
            if (propertyName == "ClupInstallationFinished")
            {
                foreach (var update in updateManager.UpdatesInstalled)
                {
                    PackageInstalled(update.Filename);
                }
            }

            if (propertyName != "ClupFinished")
            {
                return;
            }

            var installed = installationTypeSelectionManager.InstallationTypes.FirstOrDefault(type => type.Install);
            if (syncDue && installed != null && installed.SynchronizeSybeNia && loginManager.User.Authenticated)
            {
                sybeNiaSynchronizationManager.Start(loginManager.User.Username, new Process(), Constants.SybeNiaSyncFileName,
                    Constants.SybeNiaSyncConfigName, AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/'), Path.GetTempPath().TrimEnd('\\', '/'),
                    Constants.BafServiceHostName, BafStartWaitTimeout, SerializeCookie(cookieManager.SessionCookie), cookieManager.Url,
                    cookieManager.AuthenticationMethod);
            }
            else
            {
                navigationManager.NavigateToNext();
            }
        }

        internal void OnSybeNiaSynchronizationManagerPropertyChanged(string propertyName)
        {
            switch (propertyName)
            {
                case "SybeNiaSyncSuccessful":
                case "SybeNiaSyncFailed":
                case "SybeNiaSyncCanceled":
                    navigationManager.NavigateToNext();
                    break;
            }
        }

        /// <summary>
        /// The synchronization policy of the user's type: which packages must be installed before the user store is synchronized.
        /// </summary>
        internal static ISyncPolicy SyncPolicyFor(IUser user)
        {
            var policies = new StrategyContext<IUser, ISyncPolicy>(
                new Strategy<IUser, ISyncPolicy>(u => u.Type == UserType.Developer, u => new SyncPolicyDeveloperUser()),
                new Strategy<IUser, ISyncPolicy>(u => u.Type == UserType.RMIUser, u => new SyncPolicyRMIUser()),
                new Strategy<IUser, ISyncPolicy>(u => u.Type == UserType.Customer, u => new SyncPolicyNormalUser()));
            return policies.Evaluate(user) ?? new SyncPolicyEmpty();
        }

        private void PackageInstalled(string packageId)
        {
            if (syncPolicy.ShouldSyncExecute(packageId))
            {
                syncDue = true;
            }
        }

        /// <summary>
        /// The session cookie as the SybeNia synchronization program reads it: a binary-serialized CookieContainer, base64.
        /// </summary>
        internal static string SerializeCookie(Cookie cookie)
        {
            var container = new CookieContainer();
            if (cookie != null)
            {
                container.Add(cookie);
            }

            using (var stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, container);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        private static void OnUiThread(Action action)
        {
            var dispatcher = Bootstrapper.Dispatcher;
            if (dispatcher == null || dispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                dispatcher.BeginInvoke(action);
            }
        }
    }
}
