using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using log4net;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using SeldeVan.Installer.HelperClasses.Events;
using SeldeVan.Installer.HelperClasses.Interface;

namespace SeldeVan.Installer.Bootstrapper.Manager
{
    /// <summary>
    /// Drives the Burn engine: detect, plan and apply the bundle, and reports progress as property changes.
    /// </summary>
    public class InstallManager : ManagerBase, IInstallManager
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly BootstrapperApplication bootstrapper;
        private readonly IBundle bundle;
        private bool canceled;

        public InstallManager()
        {
            bootstrapper = Bootstrapper.InstallEngine.Bootstrapper;
            bundle = LoadBundle();
            InstallationPlannedList = new List<IBundlePackage>();

            bootstrapper.DetectRelatedBundle += OnDetectRelatedBundle;
            bootstrapper.DetectComplete += OnDetectComplete;
            bootstrapper.PlanPackageBegin += OnPlanPackageBegin;
            bootstrapper.PlanComplete += OnPlanComplete;
            bootstrapper.CacheAcquireBegin += OnCacheAcquireBegin;
            bootstrapper.CacheAcquireProgress += OnCacheAcquireProgress;
            bootstrapper.CacheComplete += OnCacheComplete;
            bootstrapper.ExecutePackageBegin += OnExecutePackageBegin;
            bootstrapper.ExecutePackageComplete += OnExecutePackageComplete;
            bootstrapper.Progress += OnProgress;
            bootstrapper.ExecuteProgress += OnExecuteProgress;
            bootstrapper.Error += OnError;
            bootstrapper.RestartRequired += OnRestartRequired;
            bootstrapper.ApplyComplete += OnApplyComplete;
        }

        public event EventHandler<ViewMessageCallbackEventArgs<bool>> ViewShowMessageWithCallback;

        public int OverallProgress { get; private set; }

        public int OverallDownloadProgress { get; private set; }

        public int TotalPackagesToInstall { get; private set; }

        public int CurrentPackageInstalling { get; private set; }

        public string InstallerVersion
        {
            get
            {
                try
                {
                    return bootstrapper.Engine.VersionVariables["WixBundleVersion"].ToString();
                }
                catch (Exception)
                {
                    return string.Empty;
                }
            }
        }

        public string PackageIDInstalled { get; private set; }

        public long CurrentPackageKiloBytesDownloaded { get; private set; }

        public long TotalPackageKiloBytesToDownload { get; private set; }

        public bool Canceled
        {
            set { canceled = value; }
        }

        public LaunchAction CurrentAction { get; private set; }

        public string DisplayNameForInstallation { get; private set; }

        public string PackageIdForDownload { get; private set; }

        public int ProgressPercentage { get; private set; }

        public string ErrorMessage { get; private set; }

        public bool Interrupted { get; set; }

        public List<IBundlePackage> InstallationPlannedList { get; private set; }

        public Action<bool> callBack { get; set; }

        public void Detect()
        {
            bootstrapper.Engine.Detect();
        }

        public void InvokeAction(LaunchAction action)
        {
            canceled = false;
            Interrupted = false;
            ErrorMessage = null;
            TotalPackagesToInstall = 0;
            CurrentPackageInstalling = 0;
            InstallationPlannedList.Clear();
            Log.Info(string.Format("Planning {0}.", action));
            bootstrapper.Engine.Plan(action);
        }

        private static IBundle LoadBundle()
        {
            try
            {
                return new BundleManager().Data;
            }
            catch (Exception ex)
            {
                Log.Warn("Bundle data could not be read: " + ex.Message);
                return null;
            }
        }

        private string DisplayName(string packageId)
        {
            var package = bundle == null ? null : bundle.FindPackage(packageId);
            return package != null && !string.IsNullOrEmpty(package.DisplayName) ? package.DisplayName : packageId;
        }

        private void OnDetectRelatedBundle(object sender, DetectRelatedBundleEventArgs e)
        {
            if (e.Operation == RelatedOperation.Downgrade)
            {
                RaisePropertyChanged("DowngradeOperation");
            }
        }

        private void OnDetectComplete(object sender, DetectCompleteEventArgs e)
        {
            bool installed = false;
            try
            {
                installed = bootstrapper.Engine.NumericVariables["WixBundleInstalled"] != 0;
            }
            catch (Exception)
            {
            }

            CurrentAction = bootstrapper.Command.Action == LaunchAction.Uninstall || installed
                ? LaunchAction.Uninstall
                : LaunchAction.Install;
            Log.Info(string.Format("Detect complete (status {0}), action {1}.", e.Status, CurrentAction));
            RaisePropertyChanged("LaunchAction");
        }

        private void OnPlanPackageBegin(object sender, PlanPackageBeginEventArgs e)
        {
            if (e.State == RequestState.None)
            {
                return;
            }

            TotalPackagesToInstall++;
            var package = bundle == null ? null : bundle.FindPackage(e.PackageId);
            if (package != null)
            {
                InstallationPlannedList.Add(package);
            }
        }

        private void OnPlanComplete(object sender, PlanCompleteEventArgs e)
        {
            if (e.Status >= 0 && !canceled)
            {
                RaisePropertyChanged("TotalPackages");
                bootstrapper.Engine.Apply(Bootstrapper.WindowHandle);
                return;
            }

            ErrorMessage = string.Format("The installation could not be planned (0x{0:X8}).", e.Status);
            Interrupted = true;
            RaisePropertyChanged("InstallationFailed");
            RaisePropertyChanged("InstallationInterrupted");
        }

        private void OnCacheAcquireBegin(object sender, CacheAcquireBeginEventArgs e)
        {
            PackageIdForDownload = DisplayName(e.PackageOrContainerId);
            RaisePropertyChanged("DownloadBegin");
            RaisePropertyChanged("NewPackageIdForDownload");
            if (canceled) e.Result = Result.Cancel;
        }

        private void OnCacheAcquireProgress(object sender, CacheAcquireProgressEventArgs e)
        {
            CurrentPackageKiloBytesDownloaded = e.Progress / 1024;
            TotalPackageKiloBytesToDownload = e.Total / 1024;
            OverallDownloadProgress = e.OverallPercentage;
            RaisePropertyChanged("DownloadProgress");
            if (canceled) e.Result = Result.Cancel;
        }

        private void OnCacheComplete(object sender, CacheCompleteEventArgs e)
        {
            RaisePropertyChanged("DownloadComplete");
        }

        private void OnExecutePackageBegin(object sender, ExecutePackageBeginEventArgs e)
        {
            CurrentPackageInstalling++;
            DisplayNameForInstallation = DisplayName(e.PackageId);
            RaisePropertyChanged("CurrentInstallPackage");
            RaisePropertyChanged("NewPackageIdForInstallation");
            if (canceled) e.Result = Result.Cancel;
        }

        private void OnExecutePackageComplete(object sender, ExecutePackageCompleteEventArgs e)
        {
            PackageIDInstalled = e.PackageId;
            RaisePropertyChanged("PackageIDInstalled");
        }

        private void OnProgress(object sender, ProgressEventArgs e)
        {
            OverallProgress = e.OverallPercentage;
            ProgressPercentage = e.OverallPercentage;
            RaisePropertyChanged("InstallationProgress");
            if (canceled) e.Result = Result.Cancel;
        }

        private void OnExecuteProgress(object sender, ExecuteProgressEventArgs e)
        {
            if (canceled) e.Result = Result.Cancel;
        }

        private void OnError(object sender, ErrorEventArgs e)
        {
            Log.Error(string.Format("Package {0} error {1}: {2}", e.PackageId, e.ErrorCode, e.ErrorMessage));
            ErrorMessage = e.ErrorMessage;
            RaisePropertyChanged("ErrorMessage");

            var handler = ViewShowMessageWithCallback;
            if (e.ErrorType == ErrorType.HttpServerAuthentication || e.ErrorType == ErrorType.HttpProxyAuthentication ||
                handler == null || canceled)
            {
                return;
            }

            // a download error: ask the user whether to retry
            bool retry = false;
            using (var answered = new ManualResetEvent(false))
            {
                callBack = answer =>
                {
                    retry = answer;
                    answered.Set();
                };
                handler(this, new ViewMessageCallbackEventArgs<bool>(MessageConstants.DownloadErrorDetailsForMessageBox,
                    MessageConstants.DownloadErrorCaption, callBack));
                answered.WaitOne();
            }

            e.Result = retry ? Result.Retry : Result.Cancel;
        }

        private void OnRestartRequired(object sender, RestartRequiredEventArgs e)
        {
            Bootstrapper.RebootMandatory = true;
            RaisePropertyChanged("RestartRequired");
        }

        private void OnApplyComplete(object sender, ApplyCompleteEventArgs e)
        {
            if (e.Status < 0 || canceled)
            {
                Interrupted = true;
                if (string.IsNullOrEmpty(ErrorMessage))
                {
                    ErrorMessage = canceled ? "The installation was cancelled." : string.Format("The installation failed (0x{0:X8}).", e.Status);
                }
                if (!canceled)
                {
                    RaisePropertyChanged("InstallationFailed");
                }
                RaisePropertyChanged("InstallationInterrupted");
            }

            RaisePropertyChanged("InstallationCompleted");
        }
    }
}
