using SeldeVan.Installer.GUI;
using SeldeVan.Installer.HelperClasses;
using SeldeVan.Installer.HelperClasses.Interface;
using SeldeVan.Installer.HelperClasses.Model;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceProcess;
using SeldeVan.Installer.Bootstrapper.WindowsServiceOperation;
using SeldeVan.Installer.Bootstrapper.Model;
using System.Linq;
using System.Windows;
using GalaSoft.MvvmLight.Command;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using log4net;

namespace SeldeVan.Installer.Bootstrapper.Manager
{
    /// <summary>
    /// Factory that holds and constructs the managers.
    /// </summary>
    public class ManagerFactory : IManagerFactory
    {

        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        internal IManagerCollection managerCollection;
        internal string ttPreReqResource = Constants.TTPreReqResource;
        internal string viewsLocation = AppDomain.CurrentDomain.BaseDirectory;
        private SortedDictionary<int, IViewState> navigationManagerViews;

        private string TechToolVersion { get; set; }

        public void Build(IManagerCollection managers, bool engineInitialized)
        {
            if (!engineInitialized)
            {
                Log.Error("Bootstrapper Engine (BURN) not initialized.");
                throw new Exception("Bootstrapper Engine (BURN) not initialized, cannot proceed.");
            }
            managerCollection = managers;
            managerCollection.StateManager = BuildStateManager();
            managerCollection.TTRemovalManager = BuildTTRemovalManager();
            managerCollection.SybeNiaSynchronizationManager = BuildSybeNiaSynchronizationManager();
            managerCollection.FinishedManager = BuildFinishedManager();
            managerCollection.UpdateManager = BuildUpdateManager();
            managerCollection.CookieManager = BuildCookieManager();
            managerCollection.LoginManager = BuildLoginManager();
            managerCollection.InstallationTypeSelectionManager = BuildInstallationTypeSelectionManager();
            managerCollection.ErrorManager = BuildErrorManager(ttPreReqResource);
            managerCollection.ViewStateManager = BuildViewStateManager();
            managerCollection.InstallManager = BuildInstallManager();
            managerCollection.InstallationManager = BuildInstallationManager();
            managerCollection.ClupServiceModeManager = BuildClupServiceModeManager();
            managerCollection.NavigationManager = BuildNavigationManager(viewsLocation);
            managerCollection.ContextManager = BuildContextManager();
            managerCollection.InstallationFlagManager = BuildInstallationFlagManager();

            //ok here instead of in the constructor because the constructor must not have side effects
            if (!isUpgrade(managerCollection.InstallationFlagManager))
            {
                managerCollection.ErrorManager.RunIsTTRemovalNeeded();
            }
            managerCollection.NavigationManager.InitializeViews();
            managerCollection.InstallManager.Detect();
        }


        /// <summary>
        /// Returns the existing CookieManager or builds a new one.
        /// </summary>
        /// <returns>Instance of CookieManager</returns>
        public ICookieManager BuildCookieManager()
        {
            return managerCollection.CookieManager ?? new CookieManager();
        }


        /// <summary>
        /// Returns the existing InstallationFlagManager or builds a new one.
        /// </summary>
        /// <returns>Instance of InstallationFlagManager</returns>
        public IInstallationFlagManager BuildInstallationFlagManager()
        {
            return managerCollection.InstallationFlagManager ?? new InstallationFlagManager();
        }


        /// <summary>
        /// Returns the existing InstallationTypeSelectionManager or builds a new one and sets the Tech Tool version.
        /// </summary>
        /// <returns>Instance of InstallationTypeSelectionManager</returns>
        public IInstallationTypeSelectionManager BuildInstallationTypeSelectionManager()
        {
            if (managerCollection.InstallationTypeSelectionManager == null)
            {
                TechToolVersion = "2.7";
                return new InstallationTypeSelectionManager();
            }
            return managerCollection.InstallationTypeSelectionManager;
        }

        public IClupServiceModeManager BuildClupServiceModeManager()
        {
            if (managerCollection.ClupServiceModeManager == null)
            {
                return new ClupServiceModeManager();
            }
            return managerCollection.ClupServiceModeManager;
        }


        /// <summary>
        /// Returns the existing ViewStateManager or builds a new one.
        /// </summary>
        /// <returns>Instance of ViewStateManager</returns>
        public IViewStateManager BuildViewStateManager()
        {
            return managerCollection.ViewStateManager ?? new ViewStateManager(new ViewState());
        }

        /// <summary>
        /// Returns the existing UpdateManager or builds a new one.
        /// </summary>
        /// <returns>Instance of UpdateManager</returns>
        public IUpdateManager BuildUpdateManager()
        {
            return managerCollection.UpdateManager ?? new UpdateManager(BuildClupConsoleManager());
        }

        /// <summary>
        /// Returns the existing ClupConsoleManager or builds a new one.
        /// </summary>
        /// <returns>Intance of ClupConsoleManager</returns>
        public IClupConsoleManager BuildClupConsoleManager()
        {
            return managerCollection.ClupConsoleManager ?? new ClupConsoleManager();
        }

        /// <summary>
        /// Returns the existing WelvolioWebServiceManager or builds a new one.
        /// </summary>
        /// <returns>Instance of WelvolioWebServiceManager</returns>
        public IWelvolioWebServiceManager BuildWelvolioWebServiceManager()
        {
            return managerCollection.WelvolioWebServiceManager ?? new WelvolioWebServiceManager();
        }

        /// <summary>
        /// Returns the existing InstallationManager or builds a new one.
        /// </summary>
        /// <returns>Instance of InstallationManager</returns>
        public IInstallationManager BuildInstallationManager()
        {
            if (managerCollection.InstallationManager == null)
            {
                var installManager = BuildInstallManager();
                var installationTypeSelectionManager = BuildInstallationTypeSelectionManager();
                var errorManager = BuildErrorManager(ttPreReqResource);
                var stateManager = BuildStateManager();
                return new InstallationManager(installManager,
                    installationTypeSelectionManager,
                    errorManager,stateManager);
            }
            return managerCollection.InstallationManager;
        }

        /// <summary>
        /// Returns the existing InstallManager or builds a new one.
        /// </summary>
        /// <returns>Instance of InstallManager</returns>
        public IInstallManager BuildInstallManager()
        {
            return managerCollection.InstallManager ?? new InstallManager();
        }

        /// <summary>
        /// Returns the existing LoginManager or builds a new one.
        /// </summary>
        /// <returns>Instance of LoginManager</returns>
        public ILoginManager BuildLoginManager()
        {
            return managerCollection.LoginManager ?? new LoginManager(BuildWelvolioWebServiceManager(), BuildStateManager(), BuildCookieManager());
        }

        /// <summary>
        /// Returns the existing SybeNiaSynchronizationManager or builds a new one.
        /// </summary>
        /// <returns>Instance of SybeNiaSynchronizationManager</returns>
        public ISybeNiaSynchronizationManager BuildSybeNiaSynchronizationManager()
        {
            return managerCollection.SybeNiaSynchronizationManager ?? new SybeNiaSynchronizationManager();
        }

        /// <summary>
        /// Returns the existing FinishedManager or builds a new one.
        /// </summary>
        /// <returns>Instance of FinishedManager</returns>
        public IFinishedManager BuildFinishedManager()
        {
            return managerCollection.FinishedManager ?? new FinishedManager(BuildStateManager());
        }

        /// <summary>
        /// Returns the existing ErrorManager or builds a new one from the TT PreReq resource.
        /// </summary>
        /// <param name="resourcePath">Name of the TT PreReq resource</param>
        /// <returns>Instance of ErrorManager</returns>
        public IErrorManager BuildErrorManager(string resourcePath)
        {
            if (managerCollection.ErrorManager == null)
            {
                var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourcePath);
                var ttPreReqXml = XmlManager<TTPreReq>.FromStream(stream);
                if (ttPreReqXml == null)
                {
                    Log.Error("TT PreReq XML could not be parsed -- wrong format.");
                    throw new ArgumentNullException("preReqXML", "TT PreReq XML could not be parsed.");
                }
                else
                {
                    return new ErrorManager(ttPreReqXml, BuildTTRemovalManager());
                }
            }
            else
            {
                return  managerCollection.ErrorManager;
            }
        }


        /// <summary>
        /// Returns the existing StateManager or builds a new one.
        /// </summary>
        /// <returns>Instance of StateManager</returns>
        public IStateManager BuildStateManager()
        {
            return managerCollection.StateManager ?? new StateManager();
        }

        /// <summary>
        /// Returns the existing TTRemovalManager or builds a new one.
        /// </summary>
        /// <returns>Instance of <see cref="TTRemovalManager"/></returns>
        public ITTRemovalManager BuildTTRemovalManager()
        {
            return managerCollection.TTRemovalManager ?? new TTRemovalManager();
        }

        /// <summary>
        /// Returns the existing ContextManager or builds a new one.
        /// </summary>
        /// <returns>Instance of ContextManager</returns>
        public IContextManager BuildContextManager()
        {
            if (managerCollection.ContextManager == null)
            {
                return new ContextManager(BuildViewStateManager(), BuildLoginManager(), BuildSybeNiaSynchronizationManager(), BuildUpdateManager(), BuildInstallationManager(),
                    BuildNavigationManager(viewsLocation), BuildInstallationTypeSelectionManager(), BuildFinishedManager(),
                    BuildErrorManager(ttPreReqResource), TechToolVersion, BuildStateManager(), BuildCookieManager());
            }
            return managerCollection.ContextManager;
        }

        /// <summary>
        /// Returns the existing NavigationManager or builds a new one.
        /// </summary>
        /// <returns>Instance of NavigationManager</returns>
        public INavigationManager BuildNavigationManager(string resourcePath)
        {
            if (managerCollection.NavigationManager == null)
            {
                navigationManagerViews = new SortedDictionary<int, IViewState>
                {
                    {1, new ErrorViewState()},
                    {2, new WelcomeViewState()},
                    {3, new LicenceViewState()},
                    {4, new LoginViewState()},
                    {5, new UserConsentViewState()},
                    {6, new InstallationTypeSelectionViewState()},
                    {7, new ClupServiceModeViewState()},
                    {8, new InstallationViewState()},
                    {9, new UpdateViewState()},
                    {10, new FinishedViewState()}
                };

                return new NavigationManager(navigationManagerViews, BuildViewStateManager(), BuildLoginManager(), 
                    BuildSybeNiaSynchronizationManager(), BuildUpdateManager(), BuildInstallationManager(), 
                    BuildInstallationTypeSelectionManager(), BuildClupServiceModeManager(), BuildErrorManager(ttPreReqResource), 
                    BuildFinishedManager(), TechToolVersion);
            }
            return managerCollection.NavigationManager;
        }

        private bool isUpgrade(IInstallationFlagManager installationFlagManager)
        {
            Log.Info("Checking if it's an upgrade.");
            installationFlagManager.ReadFlags();
            bool returnType = installationFlagManager.ReadFlags() != 0;
            Log.Info(returnType ? "It is upgrade;" : "It is not upgrade");
            return returnType;
        }
    }
}
