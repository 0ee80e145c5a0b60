/*
 * Holds one settable reference for each of eighteen managers, so each one can be assigned or
 * replaced from outside. Initialize receives an IManagerFactory and an engine-initialized flag,
 * and IManagerFactory.Build takes a collection of this type together with that same flag.
 */
using SeldeVan.Installer.HelperClasses.Interface;

namespace SeldeVan.Installer.HelperClasses.Interface
{
    public interface IManagerCollection
    {
        IInstallManager InstallManager { get; set; }
        /// <summary>
        /// IInstallationFlagManager does not extend IManager, unlike the other shown manager
        /// interfaces here, so it raises no property change notifications.
        /// </summary>
        IInstallationFlagManager InstallationFlagManager { get; set; }
        ITTRemovalManager TTRemovalManager { get; set; }
        IViewStateManager ViewStateManager { get; set; }
        IClupConsoleManager ClupConsoleManager { get; set; }
        IWelvolioWebServiceManager WelvolioWebServiceManager { get; set; }
        INavigationManager NavigationManager { get; set; }
        IContextManager ContextManager { get; set; }
        ILoginManager LoginManager { get; set; }
        IInstallationManager InstallationManager { get; set; }
        ISybeNiaSynchronizationManager SybeNiaSynchronizationManager { get; set; }
        IUpdateManager UpdateManager { get; set; }
        IFinishedManager FinishedManager { get; set; }
        IInstallationTypeSelectionManager InstallationTypeSelectionManager { get; set; }
        IErrorManager ErrorManager { get; set; }
        IStateManager StateManager { get; set; }
        ICookieManager CookieManager { get; set; }
        IClupServiceModeManager ClupServiceModeManager { get; set; }

        /// <summary>
        /// The flag passed here has the same meaning as the one in IManagerFactory.Build.
        /// </summary>
        void Initialize(IManagerFactory managerFactory, bool engineInitialized);
    }
}
