/*
 * Runs one install or uninstall pass of the bootstrapper and turns the install manager's progress
 * into notifications for the view. Start writes the client ID, saves the current installation
 * flags and writes the chosen type's flags, checks the required size, then asks the install
 * manager to invoke its current launch action. The install manager reports back through
 * PropertyChanged. OnInstallManagerPropertyChanged re-raises those names, works out download speed
 * and remaining time, and on completion or interruption writes, removes or restores flags.
 * startTime, lastUpdateTime and totalKbDownloaded are shared between Start and that handler, and
 * both calculators lock on lockObject.
 */
using log4net;
using log4net.Config;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Reflection;
using System.ServiceProcess;
using System.Threading.Tasks;
using SeldeVan.Installer.Bootstrapper.Service;
using SeldeVan.Installer.HelperClasses;
using SeldeVan.Installer.HelperClasses.Enums;
using SeldeVan.Installer.HelperClasses.Events;
using SeldeVan.Installer.HelperClasses.Interface;
using SeldeVan.Installer.HelperClasses.Wrappers;
using SeldeVan.Teltetec.ProductProfileValidater;

namespace SeldeVan.Installer.Bootstrapper.Manager
{
    public class InstallationManager : ManagerBase, IInstallationManager
    {
        private static readonly log4net.ILog Log = log4net.LogManager.GetLogger(
                            System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IInstallManager installManager;
        private readonly IInstallationTypeSelectionManager installationTypeSelectionManager;        
        private readonly IErrorManager errorManager;
        private readonly IStateManager stateManager;
        /// <summary>
        /// Set when the launch action is invoked and reset on interruption; both remaining-time
        /// estimates measure elapsed time from here.
        /// </summary>
        private DateTime startTime;
        /// <summary>
        /// Set on DownloadBegin and moved forward only when a speed sample is actually taken, so
        /// each sample covers at least one second.
        /// </summary>
        private DateTime lastUpdateTime;
        /// <summary>
        /// Kilobytes of the current package already counted at the last speed sample. It is reset
        /// to 0 on NewPackageIdForDownload because CurrentKiloBytesDownloaded counts per package.
        /// </summary>
        private long totalKbDownloaded;
        private int downloadSpeed;
        /// <summary>
        /// Flags read from the registry just before Start overwrites them. The captured flag
        /// ensures an interruption only restores flags when this value was actually read, not the
        /// enum default.
        /// </summary>
        private InstallationFlag originalInstallationFlags;
        private bool originalInstallationFlagsCaptured;
        /// <summary>
        /// Serialises CalculateSecondsLeft and CalculateDownloadSpeed, which read and update the
        /// shared timing fields.
        /// </summary>
        private readonly object lockObject = new Object();


        public event EventHandler<ViewMessageCallbackEventArgs<Boolean>> ViewShowMessageWithCallback;

        /// <summary>
        /// The install manager's events are subscribed here, so the handler can run before Start.
        /// IsBusy is still false then, which lets LaunchAction changes reach the state manager.
        /// </summary>
        public InstallationManager(IInstallManager installManager, IInstallationTypeSelectionManager installationTypeSelectionManager,
            IErrorManager errorManager, IStateManager stateManager)
            : base()
        {
            this.installationTypeSelectionManager = installationTypeSelectionManager;
            this.installManager = installManager;
            this.installManager.PropertyChanged += OnInstallManagerPropertyChanged;
            this.installManager.ViewShowMessageWithCallback += OnInstallationManagerViewCallbackEvent; 

            this.errorManager = errorManager;
            this.stateManager = stateManager;
        }


        /// <summary>
        /// True from Start until completion or a failed pre-check. While true, LaunchAction changes
        /// are not passed to the state manager.
        /// </summary>
        public virtual bool IsBusy { get; internal set; }

        /// <summary>
        /// Kilobytes per second from the latest sample, or 0 when an update arrived too soon to
        /// sample.
        /// </summary>
        public int DownloadSpeed { get; private set; }

        [ExcludeFromCodeCoverage]
        public int InstallationProgress { get { return installManager.ProgressPercentage; } }

        [ExcludeFromCodeCoverage]
        public int DownloadProgress { get { return installManager.OverallDownloadProgress; } }

        [ExcludeFromCodeCoverage]
        public int TotalInstallationPackages { get { return installManager.TotalPackagesToInstall; } }

        [ExcludeFromCodeCoverage]
        public int CurrentInstallationPackageNr { get { return installManager.CurrentPackageInstalling; } }

        [ExcludeFromCodeCoverage]
        public long CurrentKiloBytesDownloaded { get { return installManager.CurrentPackageKiloBytesDownloaded; } }

        [ExcludeFromCodeCoverage]
        public long TotalKiloBytesToDownload { get { return installManager.TotalPackageKiloBytesToDownload; } }

        public string PackageIDInstalled
        {
            get { return installManager.PackageIDInstalled; }
        }


        public int InstallationEstimatedSecondsLeft { get; private set; }


        public int DownloadEstimatedSecondsLeft { get; private set; }

        [ExcludeFromCodeCoverage]
        public virtual bool InstallationInterrupted { get { return installManager.Interrupted; } }

        public string InstallationMessage { get; private set; }

        public string DownloadMessage { get; private set; }

        public string ClientID { get; internal set; }

        [ExcludeFromCodeCoverage]
        public string InstallationErrorMessage
        {
            get { return installManager.ErrorMessage; }
        }
        [ExcludeFromCodeCoverage]
        public virtual LaunchAction InstallationLaunchAction
        {
            get { return installManager.CurrentAction; }
        }

        public bool UnistallVocom
        {
            get; set;
        }

        /// <summary>
        /// Marks the manager busy and branches on the install manager's current action. Uninstall
        /// collects logs and removes product profile data before invoking. Install writes the
        /// client ID and flags, validates the product profile and checks the required size before
        /// invoking.
        /// </summary>
        public void Start(string clientID)
        {
            IsBusy = true;
            ClientID = clientID;
            // The console kill runs on a background task that is not awaited, and its failure is
            // only logged. It is skipped once the state is Installed.
            if (this.stateManager.State != InstallationState.Installed)
            {
                Log.Debug("Kill SeldeVan CLUP Console.");
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        ClientUpdateController.KillSeldeVanCLUPConsole();
                    }
                    catch (Exception e)
                    {
                        Log.Error("Failed to kill SeldeVan CLUP Console. ", e);
                    }

                });
            }

            if (InstallationLaunchAction == LaunchAction.Uninstall)
            {
                Log.Info("[LR] Starting to uninstall system");
                LogCopyWorker.RunCollectLogs("UnInstall");
                DeleteProductProfileData();
            }
            if (InstallationLaunchAction != LaunchAction.Uninstall)
            {

                // Both writers rethrow, so a registry or file error propagates out of Start before
                // any flags are read or written.
                WriteClientIDToRegistry(clientID);
                WriteClientIDToFile(clientID);

                // Find returns the first installation type marked Install, or null when none is,
                // which leads to InstallationPlanFailed below.
                var installationTypeToWrite = installationTypeSelectionManager.InstallationTypes
                                            .Find(pack => pack.Install);
                if (installationTypeToWrite != null)
                {
                    // Read before writing so the InstallationInterrupted handler can write these
                    // flags back.
                    this.originalInstallationFlags = GetInstallationFlags();
                    this.originalInstallationFlagsCaptured = true;
                    WriteInstallationFlags(installationTypeToWrite);
                    LogCopyWorker.RunCollectLogs("Install");
                    Log.Info("[LR] Verifying mass installation");
                    Log.Info("[LR] Verifying if User Configuration Database is to be synchronized");
                    Log.Info("[LR] Verifying system components to be installed");
                    Log.Info(String.Format("INSTALLATION [USERTYPE] [{0}]", installationTypeToWrite.UserType));
                    Log.Info(String.Format("INSTALLATION [INSTALLATIONTYPE] [{0}]", installationTypeToWrite.Title));
                    Log.Info(String.Format("INSTALLATION [SYNCHRONIZE SYBENIA] [{0}]", installationTypeToWrite.SynchronizeSybeNia));
                    Log.Info(String.Format("INSTALLATION [VERIFY CLIENT ID] [{0}]", installationTypeToWrite.VerifyClientID));
                    Log.Info(String.Format("INSTALLATION [ACTION] [{0}]", installManager.CurrentAction));
                    // The tag is NOK when VerifyClientID is true and OK when it is false.
                    Log.Info(String.Format("[LR] Mass installation verified <{0}>", installationTypeToWrite.VerifyClientID ? "NOK" : "OK"));
                    Log.Info(String.Format("[LR] System components to be installed verified - <{0}>", installationTypeToWrite.Title));
                    Log.Info(String.Format("[LR] User Configuration Database  <{0}>", installationTypeToWrite.SynchronizeSybeNia ? "OK" : "NOK"));
                    Log.Info("[LR] Starting system installation");
                    // Validation problems are only logged as warnings inside the method, so
                    // installation continues regardless.
                    GetProductProfileData(installManager.InstallerVersion);

                    if (UserPassedRequirementCheck(installationTypeToWrite))
                    {
                        startTime = DateTime.Now;
                        installManager.InvokeAction(installManager.CurrentAction);
                    }
                    else
                    {
                        // The flags already written above are left in place when the requirement
                        // check fails.
                        IsBusy = false;
                        Log.Warn("User machine failed requirement verfication.");
                        RaisePropertyChanged("InsufficientDiskSpace");
                    }
                }
                else
                {
                    IsBusy = false;
                    Log.Error("Installation type set to install does not exist.");
                    RaisePropertyChanged("InstallationPlanFailed");
                }
            }
            else
            {
                //this is where we end up for uninstall
                Log.Info(String.Format("INSTALLATION [ACTION] [{0}]", installManager.CurrentAction));
                // The uninstall path writes no client ID, captures no flags and skips the
                // requirement check before invoking.
                startTime = DateTime.Now;
                installManager.InvokeAction(installManager.CurrentAction);
            }
        }


       
        /// <summary>
        /// Validates the ProductProfile folder under the common application data folder against the
        /// given installer version. Any exception is logged as a warning and swallowed.
        /// </summary>
        private void GetProductProfileData(string InstalledVersion)
        {
            try
            {

                string ApplicationFolderPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);

                string ProductProfileHomePath = Path.Combine(ApplicationFolderPath, @"Tech Tool\Waf\ProductProfile");
                ProductProfileFactory.InitProductProfileHandler(Log).ValidateProductProfile(ProductProfileHomePath, InstalledVersion);
            }
            catch (Exception e)
            {
                Log.Warn(String.Format("INSTALLATION Error in GetProductProfileData [{0}]", e.Message)); ;
            }
        }
        /// <summary>
        /// Recursively removes the ProductProfile folder under the common application data folder.
        /// A failed delete is logged at Info level and not rethrown, so uninstall still proceeds.
        /// </summary>
        private void DeleteProductProfileData()
        {
            string applicationFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            string productProfileDirectory = Path.Combine(applicationFolderPath, @"Tech Tool\Waf");
            if (Directory.Exists(Path.Combine(productProfileDirectory, @"ProductProfile")))
            {
                try
                {
                    Directory.Delete(Path.Combine(productProfileDirectory, @"ProductProfile"), recursive: true);
                    Log.Info(String.Format("[LR] Removed {0}.", Path.Combine(productProfileDirectory, @"ProductProfile")));
                }
                catch (Exception ex)
                {
                    Log.Info(String.Format("[LR] Failed to delete {0}: {1}", Path.Combine(productProfileDirectory, @"ProductProfile"), ex.Message));
                }
            }
            else
            {
                Log.Info(String.Format("[LR] {0} directory doesn't exist", Path.Combine(productProfileDirectory, @"ProductProfile")));
            }
        }

        /// <summary>
        /// Marks the state as cancelled first, then sets the install manager's Canceled flag.
        /// </summary>
        public virtual void Cancel()
        {
            Log.Debug("Installation canceled (requested).");
            stateManager.SetCancelled();
            installManager.Canceled = true;
        }

        private void WriteClientIDToRegistry(string clientID)
        {
            try
            {
                
                RegistryKey baseKeyLocalMachine = Registry.LocalMachine;
                // CreateSubKey makes sure the key exists, and the empty using block only disposes
                // the returned handle before the key is reopened writable.
                using (baseKeyLocalMachine.CreateSubKey(Constants.ClientIdRegistryPath)) { }
                using (RegistryKey baseKey = baseKeyLocalMachine.OpenSubKey(Constants.ClientIdRegistryPath, true))
                {
                    // With RegistryValueKind.DWord the string is converted to a 32-bit integer, so
                    // a non-numeric client ID throws here and the exception is rethrown below.
                    baseKey.SetValue(Constants.ClientIdRegistryValue, clientID, RegistryValueKind.DWord);
                }

            }
            catch (Exception ex)
            {
                Log.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// Errors are logged and swallowed: a missing key makes OpenSubKey return null, and a
        /// missing value makes DeleteValue throw.
        /// </summary>
        private void DeleteClientIDFromRegistry()
        {
            try
            {

                RegistryKey baseKeyLocalMachine = Registry.LocalMachine;
                using (RegistryKey baseKey = baseKeyLocalMachine.OpenSubKey(Constants.ClientIdRegistryPath, true))
                {
                    baseKey.DeleteValue(Constants.ClientIdRegistryValue);
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
        }

        private void WriteClientIDToFile(string clientID)
        {
            try
            {
                string tempPath = System.IO.Path.GetTempPath();
                // GetTempPath ends with a directory separator, so plain concatenation yields a
                // file in the temp folder. WriteAllText overwrites any earlier copy.
                File.WriteAllText(tempPath + "clientid.txt", clientID);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                throw;
            }
        }

        #region Install Log - Download Speed - Remaining Time Calculations

        /// <summary>
        /// Passes the install size plus the download size to the error manager's check. For
        /// example, 500 plus 200 checks for 700.
        /// </summary>
        private bool UserPassedRequirementCheck(IInstallationType type)
        {
            var totalSizeRequired = type.InstallSize + type.DownloadSize;
            return errorManager.UserPassedSecondCheck(totalSizeRequired);
        }

        /// <summary>
        /// Extrapolates linearly from elapsed time. With 30 s elapsed at 25%, the result is 30 / 25
        /// * 75 = 90 s left. Zero progress returns 0 rather than dividing by zero.
        /// </summary>
        private int CalculateSecondsLeft(DateTime start, int overallProgress)

        {
            lock (lockObject)
            {
                //calculate uninstall percentage as a reverse of install percentage
                if (InstallationLaunchAction == LaunchAction.Uninstall)
                {

                    // During uninstall the reported percentage is inverted, so a reported 75 is
                    // treated as 25 done.
                    overallProgress = 100 - overallProgress;
                }


                if (overallProgress == 0) return 0;

                DateTime updateTime = DateTime.Now;
                TimeSpan timeSpan = updateTime - start;

                double timeLeft = timeSpan.TotalSeconds / overallProgress * (100 - overallProgress);
                return (int)timeLeft;
            }
        }

        /// <summary>
        /// Returns kilobytes per second since the previous sample, or Int32.MinValue when one
        /// second or less has passed. For example, with 1000 KB previously counted, 3500 KB now and
        /// 2.5 s elapsed, the result is floor(2500 / 2.5) = 1000.
        /// </summary>
        private int CalculateDownloadSpeed(long cachedSize)
        {
            lock (lockObject)
            {
                var updateTime = DateTime.Now;
                var timeSpan = updateTime - lastUpdateTime;
                var seconds = timeSpan.TotalSeconds;


                if (seconds > 1)
                {
                    lastUpdateTime = updateTime;
                    long kbDownloaded = cachedSize - totalKbDownloaded;

                    // The division is done in double because seconds is a double, and Math.Floor
                    // truncates toward the lower whole KB/s.
                    downloadSpeed = (int)Math.Floor(kbDownloaded / seconds);

                    totalKbDownloaded += kbDownloaded;

                    return downloadSpeed;
                }
                else
                {
                    return Int32.MinValue;
                }
            }
        }

        #endregion

        /// <summary>
        /// Translates the install manager's property names into this class's notifications. Along
        /// the way it updates state, speed and estimates, and writes or restores flags at the end
        /// of a run.
        /// </summary>
        private void OnInstallManagerPropertyChanged(object sender, PropertyChangedEventArgs e)
        {

            switch (e.PropertyName)
            {
                case "LaunchAction":
                    // The state manager follows launch-action changes only while no run is active,
                    // but the LaunchAction notification is raised either way.
                    if (!IsBusy)
                    {
                        if (installManager.CurrentAction == LaunchAction.Install)
                        {
                            stateManager.SetLaunchAction(LaunchAction.Install);
                        }
                        if (installManager.CurrentAction == LaunchAction.Uninstall)
                        {
                            stateManager.SetLaunchAction(LaunchAction.Uninstall);
                        }
                    }

                    RaisePropertyChanged("LaunchAction");

                    break;
                case "DownloadBegin":
                    lastUpdateTime = DateTime.Now;
                    break;
                case "DownloadProgress":
                    DownloadSpeed = CalculateDownloadSpeed(CurrentKiloBytesDownloaded);
                    // Int32.MinValue is the too-soon signal from CalculateDownloadSpeed. In that
                    // case the speed shows 0 and no DownloadSpeed notification is raised.
                    if (DownloadSpeed != Int32.MinValue)
                    {
                        RaisePropertyChanged("DownloadSpeed");
                    }
                    else
                    {
                        DownloadSpeed = 0;
                    }
                    RaisePropertyChanged("DownloadProgress");
                    // The download estimate uses the same startTime as installation, measured from
                    // when the action was invoked.
                    DownloadEstimatedSecondsLeft = CalculateSecondsLeft(startTime, DownloadProgress);
                    RaisePropertyChanged("EstimatedTimeLeftEvent");
                    break;
                case "InstallationProgress":
                    RaisePropertyChanged("InstallationProgress");
                    InstallationEstimatedSecondsLeft = CalculateSecondsLeft(startTime, InstallationProgress);
                    RaisePropertyChanged("EstimatedTimeLeftEvent");
                    break;
                case "TotalPackages":
                    RaisePropertyChanged("TotalPackages");
                    break;
                case "CurrentInstallPackage":
                    RaisePropertyChanged("CurrentInstallPackage");
                    break;
                case "DownloadComplete":
                    RaisePropertyChanged("DownloadComplete");
                    break;
                case "InstallationCompleted":
                    {
                        // A completed, uninterrupted install writes the first selected type's
                        // flags again. A completed, uninterrupted uninstall removes the client ID
                        // value and the flags. Sleep is allowed again in every case.
                        IsBusy = false;
                        InstallationMessage = this.InstallationLaunchAction == LaunchAction.Install ? "Installation complete!" : "Uninstall complete!";

                        if (this.InstallationLaunchAction == LaunchAction.Install && !InstallationInterrupted)
                        {
                            var installationTypeToWrite = installationTypeSelectionManager.InstallationTypes
                                               .Find(pack => pack.Install);

                            if (installationTypeToWrite != null)
                            {
                                WriteInstallationFlags(installationTypeToWrite);
                            }
                        }
                        else if (this.InstallationLaunchAction == LaunchAction.Uninstall && !InstallationInterrupted)
                        {
                            DeleteClientIDFromRegistry();
                            RemoveInstallationFlags();
                        }
                        NativeMethod.AllowSleep();
                        RaisePropertyChanged("InstallationMessage");
                        RaisePropertyChanged("InstallationCompleted");
                    }
                    break;
                case "InstallationInterrupted":
                    // An interruption zeroes the installation estimate, restarts the clock and
                    // marks the state failed. It restores the flags saved in Start only if they
                    // were captured.
                    this.InstallationEstimatedSecondsLeft = 0;
                    startTime = DateTime.Now;
                    stateManager.SetFailed();
                    if (this.originalInstallationFlagsCaptured)
                    {
                        RollbackInstallationFlags();
                    }
                    RaisePropertyChanged("InstallationInterrupted");
                    NativeMethod.AllowSleep();
                    break;
                case "InstallationFailed":
                    // Only the state is updated here; no notification is raised for this name.
                    stateManager.SetFailed();
                    break;
                case "NewPackageIdForDownload":
                    // The download counter restarts for each package so the next speed sample
                    // measures only that package's kilobytes.
                    totalKbDownloaded = 0;
                    DownloadMessage = installManager.PackageIdForDownload;
                    RaisePropertyChanged("DownloadMessage");
                    break;
                case "NewPackageIdForInstallation":
                    InstallationMessage = installManager.DisplayNameForInstallation;
                    RaisePropertyChanged("InstallationMessage");
                    break;
                case "PackageIDInstalled":
                    RaisePropertyChanged("PackageIDInstalled");
                    break;
                case "RestartRequired":
                    RaisePropertyChanged("RestartRequired");
                    break;
                case "DowngradeOperation":
                    RaisePropertyChanged("DowngradeOperation");
                    break;
                case "ClientIdError":
                    RaisePropertyChanged("ClientIdError");
                    break;
            }
        }

        /// <summary>
        /// Each flag helper creates its own InstallationFlagManager per call; no instance is kept
        /// between calls.
        /// </summary>
        private void WriteInstallationFlags(IInstallationType installType)
        {
            var installationFlagManager = new InstallationFlagManager();
            installationFlagManager.WriteFlags(installType);
        }

        private void RemoveInstallationFlags()
        {
            var installationFlagManager = new InstallationFlagManager();
            installationFlagManager.CleanRegistry();
        }

        private void RollbackInstallationFlags()
        {
            var installationFlagManager = new InstallationFlagManager();
            // Writes back the flags read by GetInstallationFlags in Start.
            installationFlagManager.WriteFlags(this.originalInstallationFlags);
        }

        private InstallationFlag GetInstallationFlags()
        {
            var installationFlagManager = new InstallationFlagManager();
            return installationFlagManager.ReadFlags();
        }
        /// <summary>
        /// Re-raises the install manager's message request to this class's subscribers with the
        /// same sender and arguments. Nothing is raised when no one has subscribed.
        /// </summary>
        private void OnInstallationManagerViewCallbackEvent(Object sender, ViewMessageCallbackEventArgs<Boolean> e)
        {
            if (ViewShowMessageWithCallback != null)
            {
                ViewShowMessageWithCallback(sender, e);
            }
        }
    }
}
