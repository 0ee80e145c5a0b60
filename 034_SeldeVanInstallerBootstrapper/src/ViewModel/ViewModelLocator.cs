/*
 * Serves WPF views new view models built over one shared set of managers. The first locator
 * instance creates and initializes a static ManagerCollection; later instances see the static flag
 * and reuse it. Each getter constructs a new view model on every read, so two bindings to the same
 * property get separate instances. Those that subscribe to manager events subscribe again.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using SeldeVan.Installer.Bootstrapper.Manager;

namespace SeldeVan.Installer.Bootstrapper.ViewModel
{
    using System.Diagnostics.CodeAnalysis;

    using HelperClasses.Interface;

    [ExcludeFromCodeCoverage]
    public class ViewModelLocator
    {
        /// <summary>
        /// Static, so the managers outlive any single locator. It is valid only after
        /// InitializeManagers has run, which the constructor ensures.
        /// </summary>
        private static IManagerCollection managerCollection;
        /// <summary>
        /// Set to true before the collection is created, so every later constructor call returns
        /// early.
        /// </summary>
        private static bool isInitialized;

        public ViewModelLocator()
        {
            this.InitializeManagers();
        }

        public MainViewModel MainViewModel
        {
            get
            {
                // InstallerVersion comes from InstallManager for the Main, Welcome and Finished
                // view models, so all three show the same version string.
                return new MainViewModel(
                    managerCollection.NavigationManager,
                    managerCollection.ViewStateManager,
                    managerCollection.InstallManager.InstallerVersion);
            }
        }

        public FooterViewModel FooterViewModel
        {
            get
            {
                return new FooterViewModel(managerCollection.ViewStateManager, managerCollection.NavigationManager);
            }
        }

        public HeaderViewModel HeaderViewModel
        {
            get
            {
                return new HeaderViewModel(managerCollection.ViewStateManager);
            }
        }

        public WelcomeViewModel WelcomeViewModel
        {
            get
            {
                return new WelcomeViewModel(managerCollection.StateManager, managerCollection.InstallManager.InstallerVersion);
            }
        }

        public LicenceViewModel LicenceViewModel
        {
            get
            {
                return new LicenceViewModel(managerCollection.NavigationManager);
            }
        }

        public LoginViewModel LoginViewModel
        {
            get
            {
                return new LoginViewModel(managerCollection.LoginManager, managerCollection.StateManager);
            }
        }

        public UserConsentViewModel UserConsentViewModel
        {
            get
            {
                // Takes InstallationManager, a separate member from the InstallManager used for
                // the version.
                return new UserConsentViewModel(managerCollection.NavigationManager, managerCollection.InstallationManager);
            }
        }

        public ClupServiceModeViewModel ClupServiceModeViewModel
        {
            get
            {
                return new ClupServiceModeViewModel();
            }
        }

        public InstallationTypeSelectionViewModel InstallationTypeSelectionViewModel
        {
            get
            {
                return new InstallationTypeSelectionViewModel(managerCollection.InstallationTypeSelectionManager);
            }
        }

        public InstallationViewModel InstallationViewModel
        {
            get
            {
                return new InstallationViewModel(managerCollection.InstallationManager, managerCollection.StateManager);
            }
        }

        public UpdateViewModel UpdateViewModel
        {
            get
            {
                return new UpdateViewModel(managerCollection.UpdateManager);
            }
        }

        public FinishedViewModel FinishedViewModel
        {
            get
            {
                return new FinishedViewModel(managerCollection.FinishedManager, managerCollection.InstallManager.InstallerVersion);
            }
        }

        public ErrorViewModel ErrorViewModel
        {
            get
            {
                return new ErrorViewModel(managerCollection.ErrorManager);
            }
        }

        public NetworkErrorViewModel NetworkErrorViewModel
        {
            get
            {
                return new NetworkErrorViewModel();
            }
        }

        public RestartNowLaterViewModel RestartNowLaterViewModel
        {
            get
            {
                return new RestartNowLaterViewModel();
            }
        }

        private void InitializeManagers()
        {
            if (isInitialized)
            {
                return;
            }

            isInitialized = true;
            // Log copying is switched on and stamped with the current local time before the
            // managers are created.
            LogCopyWorker.Enabled = true;
            LogCopyWorker.StartTime = DateTime.Now;
            managerCollection = new ManagerCollection();
            // Initialize receives a new ManagerFactory and Bootstrapper.EngineInitialized. Every
            // view model getter depends on this call having completed.
            managerCollection.Initialize(new ManagerFactory(), Bootstrapper.EngineInitialized);
        }
    }
}
