/*
 * Presents download and installation progress for a bootstrapper run by relaying named property
 * changes from an installation manager and a state manager to the view. Text properties are
 * derived from the current state or launch action. On the first download progress report during
 * install, a background thread starts estimating the remaining download time. On the first install
 * progress report during uninstall, the driver product codes are read from an XML file. When an
 * uninstall completes, those drivers are removed and user data folders are cleared, before the
 * finished state is published.
 */
using System;
using System.Threading;
using SeldeVan.Installer.HelperClasses;
using SeldeVan.Installer.HelperClasses.Interface;
using GalaSoft.MvvmLight;
using System.Diagnostics.CodeAnalysis;
using SeldeVan.Installer.HelperClasses.Events;
using Microsoft.Win32;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using SeldeVan.Installer.HelperClasses.Enums;
using System.Windows.Input;
using SeldeVan.Installer.Bootstrapper.ViewModel.Communication;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Diagnostics;
using System.Reflection;

namespace SeldeVan.Installer.Bootstrapper.ViewModel
{
    public class InstallationViewModel : ViewModelBase, IViewModel
    {
        #region Fields

        private readonly IInstallationManager installationManager;

        private readonly IStateManager stateManager;

        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        
        private bool installationStarted;

        private bool started;

        /// <summary>
        /// Copied from the installation manager when the first package starts and kept fixed from
        /// then on.
        /// </summary>
        private string clientID;

        /// <summary>
        /// Background thread running EstimateDLTime. It is aborted by Cleanup or when installation
        /// completes.
        /// </summary>
        private Thread estimateDownload;

        /// <summary>
        /// Product codes collected by GetVocomDriverGUID at the start of an uninstall and consumed
        /// by UninstallVocomDrivers when the uninstall completes.
        /// </summary>
        private List<string> VocomGuid;

        #endregion

        #region Constructor

        public InstallationViewModel(IInstallationManager installationManager, IStateManager stateManager)
        {
            this.installationManager = installationManager;
            // Manager property names are translated into this view model's notifications in
            // OnInstallationManagerPropertyChanged.
            this.installationManager.PropertyChanged += this.OnInstallationManagerPropertyChanged;
            // Callback requests from the manager are passed on unchanged through this class's
            // ViewShowMessageWithCallback event.
            this.installationManager.ViewShowMessageWithCallback += this.OnInstallationManagerViewCallbackEvent;

            this.stateManager = stateManager;
            // Only the state manager's InstallationResultMessageUpdated notification is acted on,
            // by refreshing the state-dependent headers.
            this.stateManager.PropertyChanged += this.OnStateManagerPropertyChanged;

            this.InstallationStarted = false;
        }

        #endregion

        /// <summary>
        /// Re-raised with the manager's original sender and arguments, so a view can subscribe here
        /// instead of to the manager.
        /// </summary>
        public event EventHandler<ViewMessageCallbackEventArgs<bool>> ViewShowMessageWithCallback;

        public bool InstallationFinished { get; set; }

        public bool DownloadingFinished { get; set; }

        public bool InstallationInterrupted { get; set; }

        public bool Uninstalling
        {
            get
            {
                // True only when the bootstrapper's launch action is Uninstall. The LaunchAction
                // notification refreshes every text property that depends on it.
                return installationManager.InstallationLaunchAction == LaunchAction.Uninstall;
            }
        }

        [ExcludeFromCodeCoverage]
        public int TotalInstallationPackageNr
        {
            get
            {
                return this.installationManager.TotalInstallationPackages;
            }
        }

        [ExcludeFromCodeCoverage]
        public int CurrentInstallationPackageNr
        {
            get
            {
                return this.installationManager.CurrentInstallationPackageNr;
            }
        }

        [ExcludeFromCodeCoverage]
        public string CurrentDownloadSize
        {
            get
            {
                return this.installationManager.CurrentKiloBytesDownloaded + " Kb";
            }
        }

        [ExcludeFromCodeCoverage]
        public string TotalDownloadSize
        {
            get
            {
                return this.installationManager.TotalKiloBytesToDownload + " Kb";
            }
        }

        [ExcludeFromCodeCoverage]
        public string DownloadSpeed
        {
            get
            {
                return this.installationManager.DownloadSpeed + " Kb/s";
            }
        }

        public string EstimatedDownloadTime
        {
            get
            {
                // secondsLeftDL is written by the estimate thread. For example, 3725 seconds gives
                // "1 hours, 2 minutes, and 5 seconds." and 65 gives "1 minutes, and 5 seconds.".
                TimeSpan t = TimeSpan.FromSeconds(secondsLeftDL);

                string answer = string.Empty;
                // Zero hours or zero minutes are left out, but the seconds part is always written,
                // so 0 gives "0 seconds.".
                if (t.Hours != 0)
                {
                    answer += t.Hours + " hours, ";
                }
                if (t.Minutes != 0)
                {
                    answer += t.Minutes + " minutes, and ";
                }
                answer += t.Seconds + " seconds.";
                return answer;
            }
        }


        public string EstimatedInstallationTime
        {
            get
            {
                // Uses the same formatting as EstimatedDownloadTime, but with the manager's
                // installation estimate.
                TimeSpan t = TimeSpan.FromSeconds(this.installationManager.InstallationEstimatedSecondsLeft);

                string answer = string.Empty;
                if (t.Hours != 0)
                {
                    answer += t.Hours + " hours, ";
                }
                if (t.Minutes != 0)
                {
                    answer += t.Minutes + " minutes, and ";
                }
                answer += t.Seconds + " seconds.";
                return answer;
            }
        }

        [ExcludeFromCodeCoverage]
        public string CurrentInstallationPackageId
        {
            get
            {
                return this.installationManager.InstallationMessage;
            }
        }

        [ExcludeFromCodeCoverage]
        public int DownloadProgress
        {
            get
            {
                return this.installationManager.DownloadProgress;
            }
        }

        [ExcludeFromCodeCoverage]
        public string EstimatedTimeLeft
        {
            get
            {
                // Unlike the two properties above, all three parts are always written, so 65
                // seconds gives "0 hours, 1 minutes and 5 seconds.".
                TimeSpan t = TimeSpan.FromSeconds(this.installationManager.InstallationEstimatedSecondsLeft);
                return t.Hours + " hours, " + t.Minutes + " minutes and " + t.Seconds + " seconds.";
            }
        }

        [ExcludeFromCodeCoverage]
        public string DownloadMessage
        {
            get
            {
                return this.installationManager.DownloadMessage;
            }
        }

        [ExcludeFromCodeCoverage]
        public int InstallationProgress
        {
            get
            {
                return this.installationManager.InstallationProgress;
            }
        }

        [ExcludeFromCodeCoverage]
        public string InstallationMessage
        {
            get
            {
                return this.installationManager.InstallationMessage;
            }
        }

        [ExcludeFromCodeCoverage]
        public string ErrorMessage
        {
            get
            {
                return this.installationManager.InstallationErrorMessage;
            }
        }

        [ExcludeFromCodeCoverage]
        public string ClientID
        {
            get
            {
                return this.clientID;
            }
            set
            {
                this.clientID = value;
                RaisePropertyChanged("ClientID");
            }

        }

        [ExcludeFromCodeCoverage]
        public bool InstallationStarted
        {
            get
            {
                return this.installationStarted;
            }
            set
            {
                this.installationStarted = value;
                RaisePropertyChanged("InstallationStarted");
            }
        }

        [ExcludeFromCodeCoverage]
        public bool Started
        {
            get
            {
                return this.started;
            }
            set
            {
                this.started = value;
                RaisePropertyChanged("Started");
            }
        }

        [ExcludeFromCodeCoverage]
        public string PreparingHeader
        {
            get
            {
                // Only the Installing and Uninstalling states have a header. Every other state
                // shows an empty string.
                switch (stateManager.State)
                {
                    case InstallationState.Installing:
                        return "Preparing installation...";

                    case InstallationState.Uninstalling:
                        return "Preparing uninstallation...";

                    default:
                        return string.Empty;
                }
            }
        }

        [ExcludeFromCodeCoverage]
        public string IsInstallingString
        {
            get
            {
                // Each rollback state, whether caused by waiting or by failure, shares its text
                // with the other rollback state of the same direction. Unknown states fall back to
                // " ...".
                switch (stateManager.State)
                {
                    case InstallationState.Installing:
                        return " is being applied...";

                    case InstallationState.WaitingRollback:
                        return " is rolling back installation...";

                    case InstallationState.FailureRollback:
                        return " is rolling back installation...";

                    case InstallationState.Uninstalling:
                        return " is uninstalling...";

                    case InstallationState.WaitingRollbackUninstall:
                        return " is rolling back uninstallation...";

                    case InstallationState.FailureRollbackUninstall:
                        return " is rolling back uninstallation...";

                    default:
                        return " ...";
                }
            }
        }

        public string InstallationHeader
        {
            get
            {
                // Rollback headers are complete sentences, while the Installing and Uninstalling
                // headers end in a space so a package name can follow.
                switch (stateManager.State)
                {
                    case InstallationState.Installing:
                        return "Applying Package ";
                    case InstallationState.WaitingRollback:
                        return "Rolling back cancelled installation";
                    case InstallationState.FailureRollback:
                        return "Rolling back failed installation";
                    case InstallationState.Uninstalling:
                        return "Uninstalling Package ";
                    case InstallationState.WaitingRollbackUninstall:
                        return "Rolling back cancelled uninstallation";
                    case InstallationState.FailureRollbackUninstall:
                        return "Rolling back failed uninstallation";

                    default:
                        return " ...";
                }
            }
        }

        public string InstallationFinishedString
        {
            get
            {
                // An interruption takes precedence, so a failed run never reports success even
                // when it was an uninstall.
                if (this.InstallationInterrupted)
                {
                    return "Installation failed. Please contact support.";
                }
                return this.Uninstalling ? "Uninstallation was finished successfully." : "Finished applying packages.";
            }
        }

        public override void Cleanup()
        {
            // Detaches from the installation manager so this view model stops receiving its events
            // once it is discarded.
            this.installationManager.PropertyChanged -= this.OnInstallationManagerPropertyChanged;
            this.installationManager.ViewShowMessageWithCallback -= this.OnInstallationManagerViewCallbackEvent;
            // The thread exists only if a download progress report arrived while installing.
            if (estimateDownload != null)
            {
                estimateDownload.Abort();
            }
            base.Cleanup();
        }
        private void OnStateManagerPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // A new result message can change the state, so both texts that depend on the
                // state are re-read.
                case "InstallationResultMessageUpdated":
                    RaisePropertyChanged("IsInstallingString");
                    RaisePropertyChanged("InstallationHeader");
                    break;
            }
        }

        #region Methods

        private void OnInstallationManagerPropertyChanged(
            object sender,
            System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Most cases translate a manager property name into one or more of this class's
            // property names. Some cases also update local state first.
            switch (e.PropertyName)
            {
                case "OverallProgress":
                    this.RaisePropertyChanged("OverallProgress");
                    break;
                case "InstallationProgress":
                    this.RaisePropertyChanged("InstallationProgress");
                    this.RaisePropertyChanged("InstallationHeader");
                    // Started guards this one-time step. It is shared with the download branch, so
                    // whichever of the two runs first sets it and the other does not start.
                    if (this.stateManager.State == InstallationState.Uninstalling && !Started)
                    {
                        Started = true;
                        // The product codes are read at the start of the uninstall. ClearUserData
                        // later clears the CommonApplicationData folder that holds the XML file
                        // they come from.
                        GetVocomDriverGUID();
                    }
                    break;
                case "DownloadProgress":
                    this.RaisePropertyChanged("CurrentDownloadSize");
                    this.RaisePropertyChanged("TotalDownloadSize");
                    this.RaisePropertyChanged("DownloadProgress");
                    if (this.stateManager.State == InstallationState.Installing && !Started){
                        Started = true;
                        // startDL is the reference point from which EstimateDLTime measures
                        // elapsed download time.
                        startDL = DateTime.Now;
                        estimateDownload = new Thread(() => EstimateDLTime());
                        estimateDownload.Start();
                    }
                    break;
                case "DownloadSpeed":
                    this.RaisePropertyChanged("DownloadSpeed");
                    break;
                case "DownloadComplete":
                    this.DownloadingFinished = true;
                    this.RaisePropertyChanged("DownloadingFinished");
                    break;
                case "TotalPackages":
                    this.RaisePropertyChanged("TotalInstallationPackageNr");
                    break;
                case "CurrentInstallPackage":
                    // The client ID is captured only once, when the first package notification
                    // arrives.
                    if (!InstallationStarted)
                    {
                        ClientID = installationManager.ClientID;
                        InstallationStarted = true;
                    }
                    this.RaisePropertyChanged("CurrentInstallationPackageNr");
                    break;
                case "EstimatedTimeLeftEvent":
                    this.RaisePropertyChanged("EstimatedDownloadTime");
                    this.RaisePropertyChanged("EstimatedInstallationTime");
                    break;
                case "LaunchAction":
                    this.RaisePropertyChanged("Uninstalling");
                    this.RaisePropertyChanged("IsInstallingString");
                    this.RaisePropertyChanged("InstallationHeader");
                    this.RaisePropertyChanged("InstallationFinishedString");
                    this.RaisePropertyChanged("PreparingHeader");
                    break;
                case "InstallationMessage":
                    this.RaisePropertyChanged("InstallationMessage");
                    break;
                case "DownloadMessage":
                    this.RaisePropertyChanged("DownloadMessage");
                    break;
                case "ErrorMessage":
                    this.RaisePropertyChanged("ErrorMessage");
                    break;
                case "InstallationCompleted":
                    // Drivers are removed and data cleared before InstallationFinished is raised.
                    // The finished screen therefore appears only after this work is done.
                    if (this.stateManager.State == InstallationState.Uninstalling)
                    {
                        ClearUserDataOnUninstall();
                    }
                    this.InstallationFinished = true;
                    this.RaisePropertyChanged("InstallationFinishedString");
                    this.RaisePropertyChanged("InstallationFinished");
                    if (estimateDownload != null)
                    {
                        estimateDownload.Abort();
                    }
                    // Runs on the bootstrapper dispatcher so WPF re-evaluates every command's
                    // CanExecute against the new finished state.
                    Bootstrapper.Dispatcher.Invoke(new Action(CommandManager.InvalidateRequerySuggested));
                    break;
                case "InstallationInterrupted":
                    this.InstallationInterrupted = true;
                    this.RaisePropertyChanged("InstallationInterrupted");
                    break;
            }
        }

        private void GetVocomDriverGUID()
        {
            try
            {
                // Without the UnistallVocom flag, no list is built and nothing is read.
                if (installationManager.UnistallVocom)
                {
                    List<string> driversRegistryName = new List<string>
                    {
                        "Communication Unit",
                        "Communication Unit VOCOM II"
                    };
                    // The file lives in a fixed subfolder of CommonApplicationData.
                    string fileName = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\Tech Tool\Information\InstalledVersions\Hidden\InstalledVersions.xml";
                    VocomGuid = new List<string>();
                    foreach (string registryName in driversRegistryName)
                    {
                        // Takes the ProductCode of every Package element whose RegistryName
                        // matches, with duplicates removed. The XML is loaded again for each name.
                        // A missing file or attribute throws, which the catch below logs.
                        List<string> queryRegistryName =
                            (from xe in XDocument.Load(fileName).Elements("TechToolInstaller").Elements("VersionInformation").Elements("Package")
                             where xe.Attribute("RegistryName").Value.Equals(registryName)
                             select xe.Attribute("ProductCode").Value).Distinct().ToList();
                        // Codes from both registry names are combined into one list in order.
                        VocomGuid.AddRange(queryRegistryName);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error while retrieving GUID for VOCOM Drivers. ", ex);
            }
        }

        private void ClearUserDataOnUninstall ()
        {
            if (installationManager.UnistallVocom)
            {
                UninstallVocomDrivers();
            }
            ClearUserData();
        }

        private void UninstallVocomDrivers()
        {
            try
            {
                string uninstallCommand = "/x {0} /qn";
                foreach (var guid in VocomGuid)
                {
                    Guid productCode;
                    // Entries that do not parse as a GUID are skipped rather than passed to
                    // msiexec.
                    if (!Guid.TryParse(guid, out productCode))
                    {
                        continue;
                    }
                    var process = new Process();
                    var startInfo = new ProcessStartInfo();
                    process.StartInfo = startInfo;
                    startInfo.FileName = "msiexec.exe";
                    // Format "B" writes the GUID inside braces. With "/x", msiexec uninstalls that
                    // product code, and "/qn" runs it without any user interface.
                    startInfo.Arguments = string.Format(uninstallCommand, productCode.ToString("B"));
                    process.Start();
                    // Waiting makes the uninstalls run one after another. A failure stops the
                    // loop, and the error is logged.
                    process.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error while Uninstalling VOCOM Drivers. ", ex);
            }
        }

        private void ClearUserData()
        {
            try
            {
                // If clearing this first folder throws, the outer catch logs the error and the two
                // folders below are not attempted.
                Utilities.Clear(new System.IO.DirectoryInfo(
                               System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\Tech Tool"));
                try
                {
                    // Each of these two folders has its own empty catch, so a failure on one does
                    // not stop the other.
                    Utilities.Clear(new System.IO.DirectoryInfo(Utilities.ProgramFilesx86() + @"\JobCardMigration"));
                }
                catch { }

                try
                {
                    Utilities.Clear(new System.IO.DirectoryInfo(Utilities.ProgramFilesx86() + @"\VCADS Pro"));
                }
                catch { }
            }
            catch(Exception ex)
            {
                Log.Error("Error while clearing data in programdata\techtool. ", ex);
            }
        }

        private int secondsLeftDL;
        private DateTime startInstallation;
        private DateTime startDL;


        /// <summary>
        /// Method that estimates the download time.
        /// </summary>
        private void EstimateDLTime()
        {
            // Runs until the thread is aborted by Cleanup or on installation completion. Each pass
            // waits 500 ms before reading and 2000 ms after, so the estimate refreshes about every
            // 2.5 seconds.
            while (true)
            {
                System.Threading.Thread.Sleep(500);
                // At zero progress no estimate is made, which also avoids dividing by zero.
                if (installationManager.DownloadProgress != 0)
                {
                    var timePassed = (DateTime.Now - startDL);
                    // The rate so far is projected over the remaining percentage. For example, 30
                    // s elapsed at 25 % gives 30 / 25 × 75 = 90 s left.
                    var seconds = (timePassed.TotalSeconds / installationManager.DownloadProgress) * (100 - installationManager.DownloadProgress);
                    secondsLeftDL = (int)seconds;
                    RaisePropertyChanged("EstimatedDownloadTime");
                }
                System.Threading.Thread.Sleep(2000);
            }
        }

        /// <summary>
        /// Event handler for callback requests from the installation manager.
        /// </summary>
        /// <param name="sender">
        /// The event sender.
        /// </param>
        /// <param name="e">
        /// The event argument.
        /// </param>
        private void OnInstallationManagerViewCallbackEvent(object sender, ViewMessageCallbackEventArgs<bool> e)
        {
            // With no subscriber, the manager's request is dropped.
            if (this.ViewShowMessageWithCallback != null)
            {
                this.ViewShowMessageWithCallback.Invoke(sender, e);
            }
        }

        #endregion
    }
}
