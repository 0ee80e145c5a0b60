using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reflection;
using System.ServiceProcess;
using log4net;
using SeldeVan.Installer.HelperClasses.Enums;
using SeldeVan.Installer.HelperClasses.Interface;

namespace SeldeVan.Installer.Bootstrapper.Manager
{
    /// <summary>
    /// The result of the setup: follows the state manager, and after an installation verifies that the
    /// services it installs are running.
    /// </summary>
    public class FinishedManager : ManagerBase, IFinishedManager
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The services an installation must leave running.
        /// </summary>
        internal static readonly string[] VerifiedServices = { "TorronixTechToolServiceController" };

        private readonly IStateManager stateManager;
        private InstallationState state;
        private bool verifying;

        public FinishedManager(IStateManager stateManager)
        {
            this.stateManager = stateManager;
            this.stateManager.PropertyChanged += OnStateManagerPropertyChanged;
            state = stateManager.State;
            InstallationStatuses = new List<Status>();
            InstallationChecks = new ObservableCollection<Status>();
        }

        public InstallationState State
        {
            get { return state; }
        }

        public List<Status> InstallationStatuses { get; private set; }

        public bool IsNotVerifying
        {
            get { return !verifying; }
        }

        public int InstallationCheckProgress { get; set; }

        public ObservableCollection<Status> InstallationChecks { get; private set; }

        public bool VerificationFailed { get; set; }

        /// <summary>
        /// Reads the status of a service (Stopped when it is missing or cannot be read).
        /// </summary>
        internal Func<string, Status> ServiceStatus { get; set; } = ReadServiceStatus;

        public string GetInstallationResultMessage()
        {
            switch (State)
            {
                case InstallationState.Install:
                case InstallationState.Modify:
                case InstallationState.BabyTech:
                    return "Tech Tool is being set up.";
                case InstallationState.Completed:
                    return "Tech Tool was successfully installed.";
                case InstallationState.Uninstall:
                    return "Tech Tool was uninstalled.";
                case InstallationState.Cancelled:
                    return "The installation was cancelled.";
                case InstallationState.Failed:
                    return "The installation failed. Please contact support.";
                case InstallationState.UninstallCancelled:
                    return "The uninstallation was cancelled.";
                case InstallationState.UninstallFailed:
                    return "The uninstallation failed. Please contact support.";
                default:
                    return string.Empty;
            }
        }

        public void AddStatus(Status status)
        {
            InstallationStatuses.Add(status);
            RaisePropertyChanged("InstallationStatuses");
        }

        /// <summary>
        /// After an installation: checks each verified service; all running makes the setup Completed.
        /// </summary>
        public void StartInstallationCheck()
        {
            if (State != InstallationState.Install || verifying)
            {
                return;
            }

            verifying = true;
            VerifyInstallation();
        }

        internal void VerifyInstallation()
        {
            try
            {
                InstallationChecks.Clear();
                bool failed = false;
                for (int i = 0; i < VerifiedServices.Length; i++)
                {
                    Status status = ServiceStatus(VerifiedServices[i]);
                    InstallationChecks.Add(status);
                    AddStatus(status);
                    failed |= status != Status.Running;
                    InstallationCheckProgress = (i + 1) * 100 / VerifiedServices.Length;
                    RaisePropertyChanged("InstallationChecks");
                    RaisePropertyChanged("InstallationCheckProgress");
                }

                VerificationFailed = failed;
                if (!failed)
                {
                    state = InstallationState.Completed;
                    RaisePropertyChanged("State");
                }
                RaisePropertyChanged("VerificationFailed");
                RaisePropertyChanged("InstallationResultMessageUpdated");
            }
            finally
            {
                verifying = false;
            }
        }

        private static Status ReadServiceStatus(string serviceName)
        {
            try
            {
                using (var controller = new ServiceController(serviceName))
                {
                    switch (controller.Status)
                    {
                        case ServiceControllerStatus.Running: return Status.Running;
                        case ServiceControllerStatus.StartPending: return Status.StartPending;
                        case ServiceControllerStatus.StopPending: return Status.StopPending;
                        default: return Status.Stopped;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Warn(string.Format("Service {0} could not be checked: {1}", serviceName, ex.Message));
                return Status.Stopped;
            }
        }

        private void OnStateManagerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (state != InstallationState.Completed)
            {
                state = stateManager.State;
            }
            RaisePropertyChanged(e.PropertyName);
        }
    }
}
