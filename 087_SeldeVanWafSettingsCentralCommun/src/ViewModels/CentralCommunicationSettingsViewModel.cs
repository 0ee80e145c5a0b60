/*
 * Backs a settings view that shows the dial-up location from the model and offers two commands.
 * The change-location command opens the telephony control panel through rundll32 and asks the
 * model to reload the location when that process exits. The download-phonebook command is enabled
 * only when the security service reports the user online, and that answer is fetched once and
 * cached. When run, it shows the phonebook dialog in-process for an administrator, and otherwise
 * starts a separate phonebook program elevated and waits for it to exit.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using System.Windows;
using System.Windows.Input;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Baf.Utility.Interfaces.ErrorHandling;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.Settings.CentralCommunicationSettings.Entities;
using SeldeVan.Waf.Settings.CentralCommunicationSettings.Models;
using SeldeVan.Waf.Settings.CentralCommunicationSettings.Proxies;
using SeldeVan.Waf.Settings.Common;
using SeldeVan.Baf.Utility.ExceptionManagement;

namespace SeldeVan.Waf.Settings.CentralCommunicationSettings.ViewModels
{
    internal class CentralCommunicationSettingsViewModel : SettingsViewModelBase, ICentralCommunicationSettingsViewModel
    {
        // Use the Attached Properties to serve the View for binding into the XAML
        private static readonly DependencyPropertyKey IsAdminPropertyKey =
        DependencyProperty.RegisterAttachedReadOnly("IsAdmin", typeof(bool), typeof(CentralCommunicationSettingsViewModel),
           new FrameworkPropertyMetadata(IsAdmin));

        /// <summary>
        /// Read-only attached property. Its default value is the result of the IsAdmin check, taken
        /// once when the type is initialized, and GetIsAdmin reads it from an element.
        /// </summary>
        public static readonly DependencyProperty IsAdminProperty = IsAdminPropertyKey.DependencyProperty;

        /// <summary>
        /// Model
        /// </summary>
        protected ICentralCommunicationSettingsModel CentralCommunicationSettingsModel => Model as ICentralCommunicationSettingsModel;
        protected IService<ISecurityService> SecurityService { get; set; }
        /// <summary>
        /// Null means the service has not been asked yet. After the first answer, this value never
        /// changes for the life of the view model.
        /// </summary>
        protected bool? IsUserOnline { get; set; }

        /// <summary>
        /// The shorter constructors fill in a default model or service factory and delegate to the
        /// full constructor.
        /// </summary>
        public CentralCommunicationSettingsViewModel()
            : this(new CentralCommunicationSettingsModel(), new ServiceFactory())
        {
        }

        public CentralCommunicationSettingsViewModel(ICentralCommunicationSettingsModel model)
            : this(model, new ServiceFactory())
        {
        }

        public CentralCommunicationSettingsViewModel(IServiceFactory serviceFactory)
            : this(new CentralCommunicationSettingsModel(), serviceFactory)
        {
        }

        public CentralCommunicationSettingsViewModel(ICentralCommunicationSettingsModel model, IServiceFactory serviceFactory)
            : base(model)
        {
            if (serviceFactory == null)
                throw new ArgumentNullException(nameof(serviceFactory));

            // When no binding can be created, SecurityService stays null and the download command
            // stays disabled.
            if (serviceFactory.CanCreateBinding())
            {
                SecurityService = serviceFactory.GetSecurityService();
            }
        }

        /// <summary>
        /// Changes can always be applied, because this page has no state that could be invalid.
        /// </summary>
        protected override bool CanApplyChanges()
        {
            return true;
        }

        /// <summary>
        /// Determines whether the we can open the Download Phonebook View or not.
        /// The user must be online.
        /// </summary>
        /// <returns></returns>
        protected bool CanOpenDownloadPhonebookView()
        {
            // Query the IsUserOnline service only one time.
            if (IsUserOnline != null)
                return (bool)IsUserOnline;

            if (SecurityService != null)
            {
                var request = new OnlineAndConnectedRequest();
                // This call runs on the caller's thread, so the first can-execute check waits for
                // the service reply.
                var response = SecurityService.Proxy.IsOnlineAndConnected(request);
                // A null response falls through to the offline result below, and that result is
                // cached as false too.
                if (response != null)
                {
                    IsUserOnline = response.IsOnlineAndConnected;
                    return (bool)IsUserOnline;
                }
            }

            // No answer. Disable the download button because the user may be offline.
            IsUserOnline = false;
            return false;
        }

        private void OpenChangeLocationView()
        {
            var process = new Process()
            {
                StartInfo = new ProcessStartInfo("rundll32.exe", "shell32.dll,Control_RunDLL telephon.cpl"),
                EnableRaisingEvents = true
            };
            // The Exited event fires only because EnableRaisingEvents is set. When the panel
            // closes, the location is reread so that the bound DialUpLocation reflects the user's
            // edits.
            process.Exited += (sender, e) =>
            {
                CentralCommunicationSettingsModel.RefreshDialUpLocation();
                process.Dispose();
            };
            process.Start();
        }

        private void OpenDownloadPhonebookView()
        {
            // An administrator gets the dialog in this process. Anyone else goes through a
            // separate program that needs a UAC prompt.
            if (IsAdmin == true)
            {
                ShowWindow(new DownloadPhonebook(new DownloadPhonebookViewModel()));
            }
            else
            {
                try
                {
                    ElevateProcess();
                }
                catch (Win32Exception ex)
                {
                    // Process.Start throws Win32Exception when the launch fails, such as when the
                    // UAC prompt is declined.
                    ErrorHandler.Instance.HandleException(ex);
                }
            }
        }

        /// <summary>
        /// Asks the OS for the Administrator privilege.
        /// Shows a UAC prompt to run the specified program with Admin privilege.
        /// Then runs the program using Admin privilege if requested.
        /// </summary>
        internal static void ElevateProcess()
        {
            var start = new ProcessStartInfo();
            // The runas verb works only through the shell, so UseShellExecute must be true.
            start.UseShellExecute = true;    // required to run as administrator
            start.WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory;
            start.FileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SeldeVan.Waf.Settings.DownloadPhonebook.exe");
            start.Verb = "runas";              // this is what actually runs the elevated process
            using (var proc = Process.Start(start))        // show the UAC permissions dialog
            {
                // This blocks the calling thread until the elevated phonebook program closes.
                proc.WaitForExit();
            }
        }

        /// <summary>
        /// Get the privilege level of the current user
        /// Use this for attached property access in the ViewModel
        /// </summary>
        public static bool GetIsAdmin(DependencyObject element)
        {
            return (bool)element.GetValue(IsAdminProperty);
        }

        internal static bool IsAdmin
        {
            get
            {
                // Under UAC, a non-elevated process reports false even for members of the
                // Administrators group, which sends those users to the elevated launch.
                using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
                {
                    WindowsPrincipal principal = new WindowsPrincipal(identity);

                    return principal.IsInRole(WindowsBuiltInRole.Administrator);
                }
            }
        }

        private void ShowWindow(Window window)
        {
            // ShowDialog is modal and returns only when the window closes.
            window.ShowDialog();
        }

        /// <summary>
        /// Gets location from telephony settings control panel
        /// </summary>
        public DialUpLocation DialUpLocation => CentralCommunicationSettingsModel.DialUpLocation;
        
        private ICommand openChangeLocationViewCommand;

        /// <summary>
        /// Executes commnad for opening location view in telephony settings control panel
        /// </summary>
        public ICommand OpenChangeLocationViewCommand
        {
            get
            {
                // The command is created lazily on first access, so bindings always get the same
                // instance.
                if (openChangeLocationViewCommand == null)
                {
                    openChangeLocationViewCommand = new DelegateCommand(OpenChangeLocationView);
                }
                return openChangeLocationViewCommand;
            }
        }

        private DelegateCommand openDownloadPhonebookViewCommand;

        /// <summary>
        /// Executes commnad for opening download phonebook view
        /// </summary>
        public ICommand OpenDownloadPhonebookViewCommand
        {
            get
            {
                if (openDownloadPhonebookViewCommand == null)
                {
                    // CanOpenDownloadPhonebookView is the can-execute predicate. Because of the
                    // cache, only its first evaluation contacts the security service.
                    openDownloadPhonebookViewCommand = new DelegateCommand(OpenDownloadPhonebookView, CanOpenDownloadPhonebookView);
                }
                return openDownloadPhonebookViewCommand;
            }
        }
    }
}
