/*
 * Runs a firmware update on the active adapter and reports its progress through bindable
 * properties. StartUpdate traces the adapter's serial number, then runs RunUpdateThread on a
 * thread-pool task. That task starts the update and polls the adapter manager once a second,
 * passing the finished flag, percent and a localized status text through DisplayProgress. When
 * polling ends, StartUpdate shows a success or error dialog, chosen from the updateFailed field
 * the loop last wrote. The finally block then raises UpdateFinished whether the update succeeded,
 * failed or threw.
 */
namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
{
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    using SeldeVan.Baf.Ui.Common;
    using SeldeVan.Baf.Utility;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.Settings.AdapterSettings.Resources;
    using SeldeVan.Waf.Utility;
    using SeldeVan.Baf.Utility.ExceptionManagement;
    using SeldeVan.Baf.Utility.Interfaces.ErrorHandling;
    using SeldeVan.Waf.Settings.AdapterSettings.Domains.Adapter;
    using SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters;
    using SeldeVan.Waf.Ui.Common;
    using SeldeVan.Waf.Ui.Common.Entities.UserMessage;

    internal class FirmwareUpdateProgressViewModel : NotifyPropertyChanged, IFirmwareUpdateProgressViewModel
    {
        private uint progressPercent;

        private string progressDetail;

        private bool isFinished;

        /// <summary>
        /// Overwritten on every poll, so only the status of the last poll before IsFinished turns
        /// true decides the dialog's type and text.
        /// </summary>
        private bool updateFailed;

        /// <summary>
        /// Wires the adapter manager and error handler singletons and a new dialog, which lets
        /// callers such as the conditions view model create the model with no arguments.
        /// </summary>
        public FirmwareUpdateProgressViewModel(): this(Domains.Adapter.AdapterManager.Instance, new UserMessageDialog(), Baf.Utility.ExceptionManagement.ErrorHandler.Instance)
        {
        }

        #region Constructors       
        /// <summary>
        /// Initializes a new instance of the <see cref="FirmwareUpdateProgressViewModel"/> class.
        /// </summary>
        /// <param name="adapterManager">
        /// The adapter manager.
        /// </param>
        public FirmwareUpdateProgressViewModel(IAdapterManager adapterManager,  IUserMessageDialog userMessageDialog, IErrorHandler errorHandler)
        {
            // All three collaborators are used without null checks later, so they are rejected
            // here.
            if (adapterManager == null)
            {
                throw new ArgumentNullException("adapterManager");
            }

            if (userMessageDialog ==null)
            {
                throw new ArgumentNullException("userMessageDialog");
            }

            if (errorHandler == null)
            {
                throw new ArgumentNullException("errorHandler");
            }

            this.AdapterManager = adapterManager;
            this.UserMessageDialog = userMessageDialog;
            this.ErrorHandler = errorHandler;
        }
        #endregion

        /// <summary>
        /// Raised only from Close, which runs in StartUpdate's finally block.
        /// </summary>
        public event EventHandler UpdateFinished;

        #region Properties
        /// <summary>
        /// Gets or sets the adapter manager.
        /// </summary>
        private IAdapterManager AdapterManager { get; set; }

        /// <summary>
        /// Gets or sets the user message dialog.
        /// </summary>
        private IUserMessageDialog UserMessageDialog { get; set; }

        /// <summary>
        /// Gets or sets the error handler.
        /// </summary>
        private IErrorHandler ErrorHandler { get; set; }

        /// <summary>
        /// Gets or sets the progress percent.
        /// </summary>
        public uint ProgressPercent
        {
            get
            {
                return this.progressPercent;
            }

            set
            {
                if (this.progressPercent != value)
                {
                    this.progressPercent = value;
                    this.RaisePropertyChanged(() => this.ProgressPercent);
                }
            }
        }
        /// <summary>
        /// Starts with the resource description text; no method here changes it, so only the detail
        /// line varies during an update.
        /// </summary>
        private string progressMessage = Resources.UwaAdapter.msgUpdateProgressDescription;
        /// <summary>
        /// Gets or sets the progress description.
        /// </summary>
        public string ProgressMessage
        {
            get
            {
                return this.progressMessage;
            }

            set
            {
                if (this.progressMessage != value)
                {
                    this.progressMessage = value;
                    this.RaisePropertyChanged(() => this.ProgressMessage);
                }
            }
        }

        /// <summary>
        /// Gets or sets the progress detail.
        /// </summary>
        public string ProgressDetail
        {
            get
            {
                return this.progressDetail;
            }

            set
            {
                if (this.progressDetail != value)
                {
                    this.progressDetail = value;
                    this.RaisePropertyChanged(() => this.ProgressDetail);
                }
            }
        }


        /// <summary>
        /// Also the exit condition of the polling loop; the early return means setting the same
        /// value raises no change notification.
        /// </summary>
        public bool IsFinished
        {
            get
            {
                return this.isFinished;
            }

            set
            {
                if (this.isFinished == value)
                {
                    return;
                }

                this.isFinished = value;
                this.RaisePropertyChanged(() => this.IsFinished);
            }
        }

        #endregion

        #region Methods

        public async Task StartUpdate()
        {          
            // The serial number is traced only for UWA adapters, and 0 stands in when
            // UwaInformation is null; this runs before the try, so an exception here reaches the
            // caller without UpdateFinished being raised.
            if (AdapterManager.ActiveAdapter is IUwaAdapter)
            {
                var uwaAdapter = (IUwaAdapter)AdapterManager.ActiveAdapter;
                Tracer.TraceBusinessTask(
                                        "Updating adapter firmware - {0}",
                                        (uwaAdapter.UwaInformation?.SerialNumber) ?? 0);
            }
            try
            {
                // The blocking polling loop runs on a thread-pool thread; the await resumes here
                // only after IsFinished has become true.
                await Task.Run(() => this.RunUpdateThread());
                // When the update did not fail, the dialog uses the default value of
                // UserMessageType.
                UserMessageDialog.ShowDialog(
                updateFailed ? Baf.Utility.Interfaces.UserMessage.UserMessageType.Error : new Baf.Utility.Interfaces.UserMessage.UserMessageType(),
                UpdateFirmwareStatus.msgFirmwareUpdated_Hdr,
                updateFailed ? UpdateFirmwareStatus.msgError : UpdateFirmwareStatus.msgFirmwareUpdated,
                ButtonDefinition.Close);
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                // The exception is traced and then handed to the error handler, so it never
                // propagates out of StartUpdate.
                ErrorHandler.HandleException(exception);
            }
            finally
            {
                Close();
            }
        }


        /// <summary>
        /// Blocks until the adapter reports it has finished; StartUpdate calls it inside Task.Run.
        /// </summary>
        internal void RunUpdateThread()
        {
            AdapterManager.UpdateFirmware();
            // The loop ends only on a Finished report, not on an Error status. A model whose
            // IsFinished is already true skips polling entirely.
            while (!IsFinished)
            {
                // The wait comes before each poll, so the first progress appears about one second
                // after the update starts.
                Thread.Sleep(1000);
                var firmwareUpdateProgress = AdapterManager.GetFirmwareUpdateProgress();
                updateFailed = firmwareUpdateProgress.Status == Entities.Enumerations.UpdateFirmwareStatus.Error;
                // The key is "msg" plus the enum member name, for example Error gives "msgError";
                // ResourceManager.GetString returns null for a missing key, which leaves the
                // detail empty.
                var resourceKeyName = $"msg{firmwareUpdateProgress.Status}";
                DisplayProgress(
                    firmwareUpdateProgress.Finished,
                    firmwareUpdateProgress.Progress,
                    UpdateFirmwareStatus.ResourceManager.GetString(resourceKeyName, UpdateFirmwareStatus.Culture));
            }
        }

        /// <summary>
        /// IsFinished is set first, so the loop condition sees it on its next check after this
        /// poll's percent and text are shown.
        /// </summary>
        private void DisplayProgress(bool isFinishedProgress, uint progress, string message)
        {        
            IsFinished = isFinishedProgress;
            ProgressPercent = progress;
            ProgressDetail = message;
        }

        private void Close()
        {
            if (UpdateFinished != null)
            {
                UpdateFinished(this, new EventArgs());
            }
        }
        #endregion
    }
}
