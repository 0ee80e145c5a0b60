/*
 * Drives a dialog that downloads an ESW job through IEswmAdapter and/or an ISW job through
 * IProductUpdateAdapter, and can then copy the ISW result to a drive the user picks. CopyCommand
 * or CopyLaterCommand sets CopyIsw and starts the first included download. Each adapter reports
 * back through a callback. The ESW callback hands over to the ISW download once it reaches 100
 * percent. The ISW callback either moves on to the copy phase or raises DownloadFinished.
 * currentStep, retryLater, targetPath and the progress/stopwatch pair are shared by the commands,
 * the callbacks and the insufficient-space retry loop. A WMI watcher started in the constructor
 * rebuilds the drive list on volume arrival or removal, and StopDriveWatcher must be called to
 * release it.
 */
namespace SeldeVan.Waf.AdministrateSoftware.Ui.ViewModels
{
    using Adapters;
    using Common.Notify;
    using Common.Resources;
    using Domains;
    using Domains.ProductSoftwareDomain;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Management;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Input;
    using ViewModels.Commands;
    using SeldeVan.Waf.Common.ExtensionMethods;
    using Tracer = Baf.Utility.Tracing.Tracer;

    public class DownloadDialogViewModel : ObservableObject
    {
        /// <summary>
        /// isCancel is true when the user closes through CancelCommand and false when the dialog
        /// closes after a download error.
        /// </summary>
        public delegate void CloseAction(bool isCancel);

        /// <summary>
        /// Receives both job ids as given to the constructor, so one of them may be null.
        /// </summary>
        public delegate void ProgressErrorAction(string eswJobId, string iswJobId, Error error);

        /// <summary>
        /// Tracks the current phase: Cancel uses it to pick which adapter to abort, and the command
        /// CanExecute checks use it to enable buttons. currentStep starts as Select, the enum's
        /// default value.
        /// </summary>
        public enum Step
        {
            Select,
            DownloadEsw,
            DownloadIsw,
            Copy
        }

        /// <summary>
        /// Measures the time between two progress increases; UpdateRemainingTime restarts it after
        /// each increase and whenever progress returns to zero.
        /// </summary>
        private readonly Stopwatch stopwatch = new Stopwatch();
        /// <summary>
        /// Milliseconds-per-percent samples, newest first. The list is only ever inserted into, so
        /// samples from an earlier phase stay in the ten-sample average until newer ones push them
        /// out.
        /// </summary>
        private readonly List<long> elapsedTime = new List<long>();
        /// <summary>
        /// Index 0 holds a placeholder string; every other entry is a Drive, which is why callers
        /// test entries with "is Drive".
        /// </summary>
        private ObservableCollection<object> drives = new ObservableCollection<object>();

        private IEswmAdapter eswmAdapter;
        private IProductUpdateAdapter productUpdateAdapter;

        /// <summary>
        /// At least one of the two ids is non-null, as enforced by the constructor. An empty string
        /// passes that check but still counts as not included.
        /// </summary>
        private readonly string eswJobId;
        private readonly string iswJobId;

        /// <summary>
        /// Root path of the chosen drive, passed to TransferFiles. It is set only by CopyExecute
        /// and cleared when the user defers an insufficient-space retry.
        /// </summary>
        private string targetPath;
        /// <summary>
        /// Set when the user defers after an insufficient-space error. It re-enables both copy
        /// commands during DownloadIsw and makes them restart only the ISW transfer.
        /// </summary>
        private bool retryLater;

        private Step currentStep;

        private bool isProgressVisible;

        private string progressHeaderText;
        private int progress;
        private string remainingTime;
        private float bandwidth;
        private TimeSpan estimatedTimeLeftToCompleteDownload;
        private float downloadedFileSize;
        private float totalFileSize;

        private object selectedDrive;

        private ManagementEventWatcher driveWatcher;

        /// <summary>
        /// Throws when both ids are null. Because the drive watcher starts here, every instance
        /// holds a WMI subscription until StopDriveWatcher is called.
        /// </summary>
        public DownloadDialogViewModel(string eswJobId, string iswJobId)
        {
            Tracer.TraceVerboseEntered();

            if (eswJobId == null && iswJobId == null)
            {
                throw new ArgumentException("Both eswJobId and iswJobId cannot be null.");
            }

            this.eswJobId = eswJobId;
            this.iswJobId = iswJobId;

            this.LoadDriveComboBox();
            this.StartDriveWatcher();

            Tracer.TraceVerboseLeaving();
        }

        public event CloseAction Close;

        public event Action DownloadFinished;

        public event ProgressErrorAction ProgressError;

        /// <summary>
        /// Must have a subscriber once an insufficient-space error arrives. The subscriber returns
        /// true to retry the transfer now, or false to defer it.
        /// </summary>
        public event Func<bool> InsufficientSpaceErrorOccurred;

        /// <summary>
        /// True when started from CopyCommand, false from CopyLaterCommand. It is passed to
        /// TransferFiles as copyToUsb, decides between copying and finishing at DownloadCompleted,
        /// and changes the step counts shown in the headers.
        /// </summary>
        public bool CopyIsw { get; set; }

        public bool IsEswIncluded => !string.IsNullOrEmpty(this.eswJobId);

        public bool IsIswIncluded => !string.IsNullOrEmpty(this.iswJobId);

        public bool IsProgressVisible
        {
            get => this.isProgressVisible;
            set
            {
                this.isProgressVisible = value;
                this.RaisePropertyChanged(() => this.IsProgressVisible);
            }
        }

        /// <summary>
        /// The 0.000001 threshold treats near-zero floats as absent, so this is true as soon as any
        /// one metric carries a value. Each metric setter re-raises change notification for it.
        /// </summary>
        public bool IsDLMetaDataAvailable =>
            this.bandwidth >= 0.000001f ||
            this.estimatedTimeLeftToCompleteDownload != TimeSpan.Zero ||
            this.downloadedFileSize >= 0.000001f ||
            this.totalFileSize >= 0.000001f;

        public string ProgressHeaderText
        {
            get => this.progressHeaderText;
            set
            {
                this.progressHeaderText = value;
                this.RaisePropertyChanged(() => this.ProgressHeaderText);
            }
        }

        /// <summary>
        /// The old value is captured before overwriting so that UpdateRemainingTime can work from
        /// the size of the increase. Setting 0 restarts the timing.
        /// </summary>
        public int Progress
        {
            get => this.progress;
            set
            {
                var oldProgress = this.progress;

                this.progress = value;
                this.RaisePropertyChanged(() => this.Progress);

                Tracer.TraceInformation("Progress: {0}", this.progress);

                this.UpdateRemainingTime(oldProgress, this.progress);
            }
        }

        public string RemainingTime
        {
            get => this.remainingTime;
            set
            {
                this.remainingTime = value;
                this.RaisePropertyChanged(() => this.RemainingTime);
            }
        }

        public float Bandwidth
        {
            get => this.bandwidth;
            set
            {
                this.bandwidth = value;
                this.RaisePropertyChanged(() => this.Bandwidth);
                Tracer.TraceInformation("Bandwidth: {0}", this.bandwidth);

                this.RaisePropertyChanged(() => this.IsDLMetaDataAvailable);
            }
        }

        public TimeSpan EstimatedTimeLeftToCompleteDownload
        {
            get => this.estimatedTimeLeftToCompleteDownload;
            set
            {
                this.estimatedTimeLeftToCompleteDownload = value;
                this.RaisePropertyChanged(() => this.EstimatedTimeLeftToCompleteDownload);
                Tracer.TraceInformation("Estimated time left to complete download: {0}", this.estimatedTimeLeftToCompleteDownload);

                this.RaisePropertyChanged(() => this.IsDLMetaDataAvailable);
            }
        }

        public float DownloadedFileSize
        {
            get => this.downloadedFileSize;
            set
            {
                this.downloadedFileSize = value;
                this.RaisePropertyChanged(() => this.DownloadedFileSize);
                Tracer.TraceInformation("Downloaded amount of data: {0}", this.downloadedFileSize);

                this.RaisePropertyChanged(() => this.IsDLMetaDataAvailable);
            }
        }

        public float TotalFileSize
        {
            get => this.totalFileSize;
            set
            {
                this.totalFileSize = value;
                this.RaisePropertyChanged(() => this.TotalFileSize);
                Tracer.TraceInformation("Total file size: {0}", this.totalFileSize);

                this.RaisePropertyChanged(() => this.IsDLMetaDataAvailable);
            }
        }

        public ObservableCollection<object> Drives
        {
            get => this.drives;
            set
            {
                this.drives = value;
                this.RaisePropertyChanged(() => this.Drives);
            }
        }

        /// <summary>
        /// InvalidateRequerySuggested makes WPF re-run CanCopyExecute, which needs a Drive rather
        /// than the placeholder string.
        /// </summary>
        public object SelectedDrive
        {
            get => this.selectedDrive;
            set
            {
                this.selectedDrive = value;
                this.RaisePropertyChanged(() => this.SelectedDrive);

                CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// A new RelayCommand is built on each read of the property.
        /// </summary>
        public ICommand CopyCommand => new RelayCommand(this.CopyExecute, this.CanCopyExecute);

        private bool CanCopyExecute(object obj)
        {
            // Enabled in the initial Select step, or in DownloadIsw after a deferred retry, and
            // only while a real Drive is selected.
            return (this.currentStep == Step.Select || (this.retryLater && this.currentStep == Step.DownloadIsw)) && this.SelectedDrive is Drive;
        }

        private void CopyExecute(object obj)
        {
            Tracer.TraceVerboseEntered();

            this.CopyIsw = true;

            this.SetTargetPath();

            // After a deferral the ESW part has already completed, because ISW starts only after
            // ESW reaches 100 or when there is no ESW, so only ISW is restarted.
            if (this.IsEswIncluded && !this.retryLater)
            {
                this.DownloadEsw();
            }
            else
            {
                this.DownloadIsw();
            }

            Tracer.TraceVerboseLeaving();
        }

        public ICommand CopyLaterCommand => new RelayCommand(this.CopyLaterExecute, this.CanCopyLaterExecute);

        private bool CanCopyLaterExecute(object obj)
        {
            // Same step rule as CopyCommand, but with no drive requirement, since nothing is
            // copied.
            return this.currentStep == Step.Select || (this.retryLater && this.currentStep == Step.DownloadIsw);
        }

        private void CopyLaterExecute(object obj)
        {
            Tracer.TraceVerboseEntered();

            this.CopyIsw = false;

            if (this.IsEswIncluded && !this.retryLater)
            {
                this.DownloadEsw();
            }
            else
            {
                this.DownloadIsw();
            }

            Tracer.TraceVerboseLeaving();
        }

        public ICommand CancelCommand => new RelayCommand(this.CancelExecute, this.CanCancelExecute);

        private bool CanCancelExecute(object obj)
        {
            return true;
        }

        private void CancelExecute(object obj)
        {
            Tracer.TraceVerboseEntered();

            // Only raises Close(true). Stopping a running adapter is left to the public Cancel
            // method.
            this.RaiseCloseEvent(true);

            Tracer.TraceVerboseLeaving();
        }

        public void Cancel()
        {
            Tracer.TraceVerboseEntered();

            // In Select no download has started yet. Copy has no adapter call of its own here.
            switch (this.currentStep)
            {
                case Step.DownloadEsw:
                    this.CancelEswDownload();
                    break;
                case Step.DownloadIsw:
                    this.CancelIswDownload();
                    break;
                case Step.Select:
                case Step.Copy:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            Tracer.TraceVerboseLeaving();
        }

        private void SetTargetPath()
        {
            Tracer.TraceVerboseEntered();

            // Cleared first so that a placeholder selection leaves targetPath null.
            this.targetPath = null;

            if (this.SelectedDrive is Drive drive)
            {
                // DriveInfo.Name is the root, e.g. "E:\", which also serves as the key for
                // reselecting the drive later.
                this.targetPath = drive.DriveInfo.Name;
            }

            Tracer.TraceVerboseLeaving();
        }

        private void LoadDriveComboBox()
        {
            Tracer.TraceVerboseEntered();

            // Remembers the current selection by name, because the list below is rebuilt with new
            // Drive objects.
            var previousDrive = (this.SelectedDrive as Drive)?.DriveInfo.Name;
            this.SelectedDrive = null;

            this.Drives.Clear();
            this.Drives.Add(UiTexts.strSelectDrive);

            // Keeps removable drives and fixed drives whose letter comes after J. For example,
            // "K:\" fixed is listed, while "C:\" fixed is not.
            this.Drives.AddRange(DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Removable ||
                                                                  (d.DriveType == DriveType.Fixed && d.Name.ToUpper().First() > 'J')).Select<DriveInfo, object>(d => new Drive(d)).ToList());

            // Falls back to the placeholder, which keeps CopyCommand disabled until the user
            // chooses a drive.
            this.SelectedDrive = this.Drives[0];

            // Prefers the drive behind targetPath, then the previous selection below, which wins
            // because it is applied last.
            this.ResetToCurrentDriveIfAvailable();

            // Matching by name lets the selection survive a rebuild as long as that drive is still
            // present.
            var sameDrive = this.Drives.FirstOrDefault(d => (d is Drive) && ((Drive)d).DriveInfo.Name == previousDrive);
            if (previousDrive != null && sameDrive != null)
            {
                this.SelectedDrive = sameDrive;
            }

            Tracer.TraceVerboseLeaving();
        }

        private void ResetToCurrentDriveIfAvailable()
        {
            Tracer.TraceVerboseEntered();

            if (!string.IsNullOrEmpty(this.targetPath))
            {
                var drive = this.Drives.SingleOrDefault(d => (d is Drive) && ((Drive)d).DriveInfo.Name == this.targetPath);

                if (drive != null)
                {
                    this.SelectedDrive = drive;
                }
            }

            Tracer.TraceVerboseLeaving();
        }

        private void StartDriveWatcher()
        {
            Tracer.TraceVerboseEntered();

            // EventType 2 is volume arrival and EventType 3 is volume removal, so plugging or
            // unplugging a drive refreshes the list.
            var watcherQuery = new WqlEventQuery("SELECT * FROM Win32_VolumeChangeEvent WHERE EventType = 2 or EventType = 3");
            this.driveWatcher = new ManagementEventWatcher();

            // Events arrive on a WMI thread, and the bound ObservableCollection must be changed on
            // the UI thread, so the reload is marshalled through the dispatcher.
            driveWatcher.EventArrived += (s, e) => Application.Current.Dispatcher.Invoke(this.LoadDriveComboBox);
            driveWatcher.Query = watcherQuery;
            driveWatcher.Start();

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Stops and releases the watcher created in the constructor.
        /// </summary>
        public void StopDriveWatcher()
        {
            this.driveWatcher.Stop();
            this.driveWatcher.Dispose();
        }

        /// <summary>
        /// Resets progress timing, then turns any exception from creating or starting the adapter
        /// into an Error. That Error goes through the normal callback, giving ProgressError
        /// followed by Close(false). DownloadEsw does not await this task.
        /// </summary>
        private async Task StartEswDownload()
        {
            Tracer.TraceVerboseEntered();

            this.Progress = 0;
            this.stopwatch.Reset();
            this.stopwatch.Start();

            try
            {
                await this.StartEswDownloadAsync();
            }
            catch (Exception ex)
            {
                this.DownloadSoftwareCallbackAction(new Error { Description = ex.Message, Source = ex.Source });
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Runs on a pool thread. The adapter is kept in a field because the callback reads its
        /// metrics and CancelEswDownload uses it; before it is assigned, the null-conditional in
        /// CancelEswDownload makes cancelling a no-op.
        /// </summary>
        private async Task StartEswDownloadAsync()
        {
            await Task.Run(() =>
            {
                this.eswmAdapter = AdapterFactory.Create<IEswmAdapter>();
                this.eswmAdapter.DownloadSoftware(this.eswJobId, this.DownloadSoftwareCallbackAction);
            });
        }

        /// <summary>
        /// On error it reports and closes. Otherwise it copies the adapter metrics, returns while
        /// below 100, and at 100 either finishes (no ISW) or chains straight into the ISW download.
        /// </summary>
        private void DownloadSoftwareCallbackAction(Error error)
        {
            Tracer.TraceVerboseEntered();

            if (error != null)
            {
                this.RaiseProgressErrorEvent(error);
                this.RaiseCloseEvent(false);

                return;
            }

            this.Progress = this.eswmAdapter.DownloadPercentage;

            this.Bandwidth = this.eswmAdapter.Bandwidth;

            this.EstimatedTimeLeftToCompleteDownload = this.eswmAdapter.EstimatedTimeLeftToCompleteDownload;
            this.DownloadedFileSize = this.eswmAdapter.DownloadedFileSize;
            this.TotalFileSize = this.eswmAdapter.TotalFileSize;

            if (this.Progress < 100)
            {
                return;
            }

            if (!this.IsIswIncluded)
            {
                this.RaiseDownloadFinishedEvent();
                return;
            }

            this.DownloadIsw();

            Tracer.TraceVerboseLeaving();
        }

        private void CancelEswDownload()
        {
            Tracer.TraceVerboseEntered();

            this.eswmAdapter?.Cancel(this.eswJobId);

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Same pattern as StartEswDownload. An exception is reported through
        /// DownloadSoftwareCallbackAction, whose error branch only raises events and does not touch
        /// eswmAdapter.
        /// </summary>
        private async Task StartIswDownload(bool copyToUsb)
        {
            Tracer.TraceVerboseEntered();

            this.Progress = 0;
            this.stopwatch.Reset();
            this.stopwatch.Start();

            try
            {
                await this.StartIswDownloadAsync(copyToUsb);
            }
            catch (Exception ex)
            {
                this.DownloadSoftwareCallbackAction(new Error { Description = ex.Message, Source = ex.Source });
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// The adapter is created per run. A retry after insufficient space therefore builds a new
        /// one and starts TransferFiles again with the current targetPath.
        /// </summary>
        private async Task StartIswDownloadAsync(bool copyToUsb)
        {
            await Task.Run(() =>
            {
                this.productUpdateAdapter = AdapterFactory.Create<IProductUpdateAdapter>();
                this.productUpdateAdapter.TransferFiles(this.iswJobId, this.targetPath, copyToUsb, this.TransferFilesCallbackAction);
            });
        }

        /// <summary>
        /// Stops at the first error handled by CheckTransferFilesCallbackError, then mirrors the
        /// adapter's progress and acts on its status. Statuses not listed throw.
        /// </summary>
        private void TransferFilesCallbackAction(Error error)
        {
            Tracer.TraceVerboseEntered();

            if (this.CheckTransferFilesCallbackError(error))
            {
                Tracer.TraceVerboseLeaving();
                return;
            }

            this.Progress = this.productUpdateAdapter.Progress;

            switch (this.productUpdateAdapter.CurrentFileTransferStatus)
            {
                // With copying requested, the download ending starts the copy phase; the dialog
                // finishes later, when the TransferCompleted status arrives through this same
                // callback.
                case ProductUpdateAdapter.Status.DownloadCompleted:
                    if (this.CopyIsw)
                    {
                        this.Copy();
                    }
                    else
                    {
                        this.RaiseDownloadFinishedEvent();
                    }

                    break;
                case ProductUpdateAdapter.Status.TransferCompleted:
                    this.RaiseDownloadFinishedEvent();
                    break;
                case ProductUpdateAdapter.Status.DownloadInProgress:
                case ProductUpdateAdapter.Status.TransferInProgress:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Returns true when the callback must stop. That covers a handled insufficient-space case,
        /// or any other error after ProgressError and Close(false) have been raised.
        /// </summary>
        private bool CheckTransferFilesCallbackError(Error error)
        {
            Tracer.TraceVerboseEntered();

            try
            {
                if (error == null)
                {
                    return false;
                }

                if (this.HandleInsufficientSpace(error))
                {
                    return true;
                }

                this.RaiseProgressErrorEvent(error);
                this.RaiseCloseEvent(false);

                return true;
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Only error code 4019 is handled here; any other code returns false, so the generic error
        /// path runs. The loop shows the dialog again until ShowInsufficientSpaceMessage reports
        /// that it is done.
        /// </summary>
        private bool HandleInsufficientSpace(Error error)
        {
            Tracer.TraceVerboseEntered();

            try
            {
                if (error.Code != 4019)
                {
                    return false;
                }

                while (!this.ShowInsufficientSpaceMessage()) ;

                return true;
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Returns true after restarting ISW (retry in DownloadIsw with a Drive selected) or after
        /// deferring (retryLater set, targetPath cleared). A retry without a valid drive returns
        /// false, so the dialog is shown again. Throws when nobody subscribes.
        /// </summary>
        private bool ShowInsufficientSpaceMessage()
        {
            Tracer.TraceVerboseEntered();

            try
            {
                if (this.InsufficientSpaceErrorOccurred == null)
                {
                    throw new NotImplementedException("InsufficientSpaceErrorOccurred event has no subscriber. A subscriber that shows the error dialog must exist!");
                }

                var isRetry = this.InsufficientSpaceErrorOccurred();

                if (isRetry)
                {
                    if (this.currentStep == Step.DownloadIsw && this.SelectedDrive is Drive)
                    {
                        this.DownloadIsw();
                        return true;
                    }
                }
                else
                {
                    this.retryLater = true;
                    this.targetPath = null;

                    return true;
                }

                return false;
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        private void CancelIswDownload()
        {
            Tracer.TraceVerboseEntered();

            this.productUpdateAdapter?.CancelTransfer(this.iswJobId);

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Sets the step before starting so that Cancel and the commands see DownloadEsw at once.
        /// The download task is not awaited.
        /// </summary>
        public void DownloadEsw()
        {
            Tracer.TraceVerboseEntered();

            this.currentStep = Step.DownloadEsw;
            this.Progress = 0;
            this.IsProgressVisible = true;

            this.SetProgressHeaderDownloadEsw();

            this.StartEswDownload();
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Also used for retries. It resets progress and the header each time, then starts the
        /// transfer with the current CopyIsw.
        /// </summary>
        private void DownloadIsw()
        {
            Tracer.TraceVerboseEntered();

            this.currentStep = Step.DownloadIsw;
            this.Progress = 0;
            this.IsProgressVisible = true;

            this.SetProgressHeaderDownloadIsw();

            this.StartIswDownload(this.CopyIsw);
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Changes only the progress display. currentStep stays DownloadIsw, and copy progress
        /// keeps arriving through TransferFilesCallbackAction.
        /// </summary>
        private void Copy()
        {
            Tracer.TraceVerboseEntered();

            this.Progress = 0;

            this.SetProgressHeaderCopy();

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// ESW is always step 1. The total is 1 when there is no ISW, 3 when ISW is also copied,
        /// and 2 otherwise.
        /// </summary>
        private void SetProgressHeaderDownloadEsw()
        {
            Tracer.TraceVerboseEntered();

            var max = 2;
            if (!this.IsIswIncluded)
            {
                max = 1;
            }
            else if (this.CopyIsw)
            {
                max = 3;
            }

            this.ProgressHeaderText = string.Format(UiTexts.hdrDownloadingEsw, 1, max);

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Examples: ESW with copy gives 2 of 3, ESW without copy 2 of 2, no ESW with copy 1 of 2,
        /// and no ESW without copy 1 of 1.
        /// </summary>
        private void SetProgressHeaderDownloadIsw()
        {
            Tracer.TraceVerboseEntered();

            var current = 1;
            if (this.IsEswIncluded)
            {
                current = 2;
            }

            var max = 3;
            if (!this.CopyIsw && this.IsEswIncluded || this.CopyIsw && !this.IsEswIncluded)
            {
                max = 2;
            }
            else if (!this.CopyIsw && !this.IsEswIncluded)
            {
                max = 1;
            }

            this.ProgressHeaderText = string.Format(UiTexts.hdrDownloadingIsw, current, max);

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Copying is always the last step: 3 of 3 when ESW is included, otherwise 2 of 2.
        /// </summary>
        private void SetProgressHeaderCopy()
        {
            Tracer.TraceVerboseEntered();

            var current = 2;
            var max = 2;
            if (this.IsEswIncluded)
            {
                current = 3;
                max = 3;
            }

            this.ProgressHeaderText = string.Format(UiTexts.hdrCopyingSoftware, current, max);

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Zero clears the text and restarts timing. Only an increase produces a new estimate; an
        /// equal or lower value leaves the text alone and lets the stopwatch keep running.
        /// </summary>
        private void UpdateRemainingTime(int oldDownloadProgress, int newDownloadProgress)
        {
            Tracer.TraceVerboseEntered();

            if (newDownloadProgress == 0)
            {
                this.RemainingTime = String.Empty;
                this.stopwatch.Reset();
                this.stopwatch.Start();
            }
            else if (newDownloadProgress > oldDownloadProgress)
            {
                this.stopwatch.Stop();
                this.RemainingTime = this.CalculateRemainingTime(oldDownloadProgress, newDownloadProgress, this.stopwatch.ElapsedMilliseconds).ToString("0");
                this.stopwatch.Reset();
                this.stopwatch.Start();
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Example: progress goes from 20 to 25 in 5000 ms, so 1000 ms per percent is stored (long
        /// division truncates, e.g. 5500/2 gives 2750). With an average of 1000 over at most the
        /// ten newest samples and 75 percent left, the result is 75000/1000, shown as "75".
        /// </summary>
        private double CalculateRemainingTime(int oldDownloadProgress, int newDownloadProgress, long elapsedMilliseconds)
        {
            Tracer.TraceVerboseEntered();

            try
            {
                this.elapsedTime.Insert(0, elapsedMilliseconds / (newDownloadProgress - oldDownloadProgress));

                var averageTime = this.elapsedTime.Take(10).Average();
                var remainingPercentage = 100.0 - newDownloadProgress;

                return averageTime * remainingPercentage / 1000.0;
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Passes both job ids so the subscriber can tell which job failed. A missing subscriber is
        /// skipped.
        /// </summary>
        private void RaiseProgressErrorEvent(Error error)
        {
            Tracer.TraceVerboseEntered();

            if (this.ProgressError != null)
            {
                this.ProgressError(this.eswJobId, this.iswJobId, error);
            }

            Tracer.TraceVerboseLeaving();
        }

        private void RaiseCloseEvent(bool isCancel)
        {
            Tracer.TraceVerboseEntered();

            if (this.Close != null)
            {
                this.Close(isCancel);
            }

            Tracer.TraceVerboseLeaving();
        }

        private void RaiseDownloadFinishedEvent()
        {
            Tracer.TraceVerboseEntered();

            if (this.DownloadFinished != null)
            {
                this.DownloadFinished();
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Wraps DriveInfo for the combo box. ToString gives text such as "Label (E:\)", and
        /// DriveInfo.Name serves as the identity when reselecting a drive.
        /// </summary>
        public class Drive
        {
            public Drive(DriveInfo driveInfo)
            {
                this.DriveInfo = driveInfo;
            }

            public DriveInfo DriveInfo { get; set; }

            public override string ToString()
            {
                return $"{this.DriveInfo.VolumeLabel} ({this.DriveInfo.Name})";
            }
        }
    }
}
