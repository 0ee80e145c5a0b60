using System;
using System.Net;
using System.ServiceProcess;
using System.Windows.Interop;
using System.Windows.Threading;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using SeldeVan.Installer.Bootstrapper.Manager;
using SeldeVan.Installer.Bootstrapper.Security;
using SeldeVan.Installer.Bootstrapper.ViewModel;
using SeldeVan.Installer.Engine;
using SeldeVan.Installer.GUI;
using SeldeVan.Installer.HelperClasses.Interface;

[assembly: BootstrapperApplication(typeof(SeldeVan.Installer.Bootstrapper.Bootstrapper))]

namespace SeldeVan.Installer.Bootstrapper
{
    /// <summary>
    /// The managed bootstrapper application that the Burn engine loads: keeps the engine for the managers,
    /// checks server certificates against the installer's rules, shows the installer window and runs its
    /// dispatcher until the window closes, then copies the installer logs and quits with the apply result.
    /// </summary>
    public class Bootstrapper : BootstrapperApplication
    {
        public static IEngine InstallEngine { get; private set; }

        public static bool EngineInitialized { get; private set; }

        public static Dispatcher Dispatcher { get; private set; }

        /// <summary>
        /// Set when a package asks for a restart; the finish step then restarts the computer.
        /// </summary>
        public static bool RebootMandatory { get; set; }

        /// <summary>
        /// Start mode chosen for the CLUP and FIDO services.
        /// </summary>
        public static ServiceStartMode ClupServiceMode { get; set; } = ServiceStartMode.Automatic;

        /// <summary>
        /// Handle of the installer window (Burn's Apply needs it).
        /// </summary>
        public static IntPtr WindowHandle { get; private set; }

        protected override void Run()
        {
            InstallEngine = new InstallEngine(this);
            Dispatcher = Dispatcher.CurrentDispatcher;
            EngineInitialized = true;
            int exitCode = 0;
            ApplyComplete += (sender, e) =>
            {
                exitCode = e.Status;
                if (e.Restart == ApplyRestart.RestartRequired) RebootMandatory = true;
            };
            ServicePointManager.ServerCertificateValidationCallback =
                (sender, certificate, chain, errors) => CertificateValidation.ServerCertificateValidation(certificate, chain, errors);

            var mainView = new MainView { DataContext = new ViewModelLocator().MainViewModel };
            mainView.Closed += (sender, e) => Dispatcher.InvokeShutdown();
            WindowHandle = new WindowInteropHelper(mainView).EnsureHandle();
            mainView.Show();

            Dispatcher.Run();

            LogCopyWorker.RunCopyInstallerLogs();
            CertificateValidation.DeleteCertificateFromTempFolder();
            Engine.Quit(exitCode);
        }
    }
}
