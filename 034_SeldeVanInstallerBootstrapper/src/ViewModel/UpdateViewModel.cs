/*
 * Drives the update screen from an IUpdateManager's Clup-prefixed PropertyChanged names. Messages
 * and progress are read through from the manager on each get. The four stage flags are local and
 * change only in reaction to those events. A one-shot timer marks downloading finished five
 * seconds after installation starts. Every notification, recognized or not, recomputes the
 * installing header.
 */
namespace SeldeVan.Installer.Bootstrapper.ViewModel
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Input;
    using GalaSoft.MvvmLight;
    using HelperClasses.Interface;
    using Timer = System.Timers.Timer;

    public class UpdateViewModel : ViewModelBase
    {
        private readonly IUpdateManager updateManager;

        private Timer downloadingFinishedTimer;

        public UpdateViewModel(IUpdateManager updateManager)
        {
            this.updateManager = updateManager;
            this.updateManager.PropertyChanged += this.OnUpdateManagerPropertyChanged;

            // Interval is in milliseconds and AutoReset is false, so Elapsed fires once, 5000 ms
            // after each Start. Stop on new download progress cancels a pending run.
            this.downloadingFinishedTimer = new Timer { Interval = 5000.0, AutoReset = false };
            this.downloadingFinishedTimer.Elapsed += this.OnDownloadingFinishedTimerElapsed;
        }

        [ExcludeFromCodeCoverage]
        public System.Collections.Generic.List<IUpdateProgress> UpdatesInstalled
        {
            get
            {
                return this.updateManager.UpdatesInstalled;
            }
        }

        [ExcludeFromCodeCoverage]
        public IUpdateProgress UpdateInDownload
        {
            get
            {
                return this.updateManager.UpdateInDownload;
            }
        }

        [ExcludeFromCodeCoverage]
        public IUpdateProgress UpdateInInstallation
        {
            get
            {
                return this.updateManager.UpdateInInstallation;
            }
        }

        [ExcludeFromCodeCoverage]
        public string DownloadMessage
        {
            get
            {
                // Requires UpdateInDownload to be non-null. A null or empty file name yields an
                // empty string; otherwise the result is, for example, "Downloading a.msp".
                if (string.IsNullOrEmpty(this.UpdateInDownload.Filename))
                {
                    return string.Empty;
                }

                return "Downloading " + this.UpdateInDownload.Filename;
            }
        }

        public string InstallingHeader { get; set; }

        [ExcludeFromCodeCoverage]
        public string InstallMessage
        {
            get
            {
                if (string.IsNullOrEmpty(this.UpdateInInstallation.Filename))
                {
                    return string.Empty;
                }

                return "Applying update " + this.UpdateInInstallation.Filename;
            }
        }

        [ExcludeFromCodeCoverage]
        public int DownloadProgress
        {
            get
            {
                return this.UpdateInDownload.DownloadProgress;
            }
        }

        public bool DownloadingFinished { get; set; }

        public bool InstallationFinished { get; set; }
        
        public bool InstallationStarted { get; set; }

        public bool SearchingFinished { get; set; }

        private void OnUpdateManagerPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // Download progress also marks searching finished and clears DownloadingFinished,
                // so the download display returns if another download starts after the timer has
                // fired.
                case "ClupDownloadProgress":
                    this.downloadingFinishedTimer.Stop();
                    this.SearchingFinished = true;
                    this.RaisePropertyChanged("SearchingFinished");
                    this.DownloadingFinished = false;
                    this.RaisePropertyChanged("DownloadMessage");
                    this.RaisePropertyChanged("DownloadProgress");
                    this.RaisePropertyChanged("DownloadingFinished");
                    break;
                case "ClupInstallationStarted":
                    // Starting installation arms the timer instead of setting DownloadingFinished
                    // at once, so the download display stays for five more seconds.
                    this.downloadingFinishedTimer.Start();
                    this.InstallationStarted = true;
                    this.RaisePropertyChanged("InstallationStarted");
                    this.RaisePropertyChanged("InstallMessage");
                    break;
                case "ClupInstallationFinished":
                    this.RaisePropertyChanged("InstallMessage");
                    this.RaisePropertyChanged("UpdatesInstalled");
                    break;
                case "ClupFinished":
                    this.InstallationFinished = true;
                    this.RaisePropertyChanged("InstallationFinished");
                    // InvalidateRequerySuggested runs on Bootstrapper.Dispatcher so WPF commands
                    // re-query CanExecute once updates finish.
                    Bootstrapper.Dispatcher.Invoke(new System.Action(CommandManager.InvalidateRequerySuggested));
                    break;
            }

            // Runs after every notification, including names the switch ignores, so
            // InstallingHeader follows InstallMessage.
            this.UpdateInstallingHeader();
        }
        
        /// <summary>
        /// Fires on a thread-pool thread, since no SynchronizingObject is set. It sets
        /// DownloadingFinished and re-announces the download fields.
        /// </summary>
        private void OnDownloadingFinishedTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            this.DownloadingFinished = true;
            this.RaisePropertyChanged("DownloadMessage");
            this.RaisePropertyChanged("DownloadProgress");
            this.RaisePropertyChanged("DownloadingFinished");
        }

        private void UpdateInstallingHeader()
        {
            // An empty InstallMessage means no file is being applied, so the header shows the
            // waiting text; any file name switches it to the applying text.
            if (string.IsNullOrEmpty(this.InstallMessage))
            {
                this.InstallingHeader = "Waiting to acquire updates...";
            }
            else
            {
                this.InstallingHeader = "Applying updates...";
            }

            this.RaisePropertyChanged("InstallingHeader");
        }
    }
}
