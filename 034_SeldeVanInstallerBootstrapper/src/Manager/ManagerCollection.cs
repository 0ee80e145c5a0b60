using SeldeVan.Installer.HelperClasses.Interface;

namespace SeldeVan.Installer.Bootstrapper.Manager
{
    /// <summary>
    /// Holds the managers of the bootstrapper; the factory fills it.
    /// </summary>
    public class ManagerCollection : IManagerCollection
    {
        public IInstallManager InstallManager { get; set; }
        public IInstallationFlagManager InstallationFlagManager { get; set; }
        public ITTRemovalManager TTRemovalManager { get; set; }
        public IViewStateManager ViewStateManager { get; set; }
        public IClupConsoleManager ClupConsoleManager { get; set; }
        public IWelvolioWebServiceManager WelvolioWebServiceManager { get; set; }
        public INavigationManager NavigationManager { get; set; }
        public IContextManager ContextManager { get; set; }
        public ILoginManager LoginManager { get; set; }
        public IInstallationManager InstallationManager { get; set; }
        public ISybeNiaSynchronizationManager SybeNiaSynchronizationManager { get; set; }
        public IUpdateManager UpdateManager { get; set; }
        public IFinishedManager FinishedManager { get; set; }
        public IInstallationTypeSelectionManager InstallationTypeSelectionManager { get; set; }
        public IErrorManager ErrorManager { get; set; }
        public IStateManager StateManager { get; set; }
        public ICookieManager CookieManager { get; set; }
        public IClupServiceModeManager ClupServiceModeManager { get; set; }

        public void Initialize(IManagerFactory managerFactory, bool engineInitialized)
        {
            managerFactory.Build(this, engineInitialized);
        }
    }
}
