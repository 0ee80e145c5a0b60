/*
 * Drives a logged-product-data readout from the UI and reports its outcome. StartSelectedReadout
 * resets the shared progress, state and cancel values, starts the readout through the manager and
 * hands do_work to a progress box. The worker subscribes to the manager's progress and status
 * events, whose handlers write those values while the worker polls them. When the box returns, the
 * final state or the user's cancel is turned into an information dialog or a handled error.
 * RefreshViewModel must run first to load the selected product, business area, lock information
 * and the authorization-checked user.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using SeldeVan.Baf.Utility.Interfaces.ErrorHandling;
using SeldeVan.Baf.Utility.Interfaces.UserMessage;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.LoggedProductData.Services;
using SeldeVan.Waf.LoggedProductData.Ui.Common.Exceptions;
using SeldeVan.Waf.LoggedProductData.Ui.Common.Resources;
using SeldeVan.Waf.LoggedProductData.Ui.Domains.LoggedProductDataDomain;
using SeldeVan.Waf.LoggedProductData.Ui.Domains.ProductDomain;
using SeldeVan.Waf.LoggedProductData.Ui.Domains.ProductDomain.Exceptions;
using SeldeVan.Waf.LoggedProductData.Ui.Domains.ProductProfileDomain;
using SeldeVan.Waf.LoggedProductData.Ui.Domains.UserDomain;
using SeldeVan.Waf.LoggedProductData.Ui.Properties;
using SeldeVan.Waf.LoggedProductData.Ui.Views;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Services.Common;
using SeldeVan.Waf.Ui.Common;
using SeldeVan.Waf.Ui.Common.Entities.UserMessage;
using SeldeVan.Waf.Utility;

namespace SeldeVan.Waf.LoggedProductData.Ui.Presenters
{
    public class MainViewPresenter : MarshalByRefObject, IMainViewPresenter
    {
        private const string typeName = "MainViewPresenter";
        /// <summary>
        /// The lock objects are static, so every presenter instance shares the same three locks
        /// even though the guarded fields are per instance.
        /// </summary>
        private static readonly object isCanceledLock = new object();
        private static readonly object statusLock = new object();
        private static readonly object progressLock = new object();

        private volatile int currentProgress;
        private volatile ReadoutStatus currentState;
        private volatile bool isCanceledByUser;

        private IProgressBoxView progressBox;
        private IUserMessageDialog userMessageDialog;
        private IErrorHandler errorHandler;

        private SynchronizationContext syncContext;

        /// <summary>
        /// Views injected through the internal setters; when set, they are used instead of creating
        /// new dialogs on each readout.
        /// </summary>
        private IProgressBoxView providedProgressBoxView;
        private IUserMessageDialog providedUserMessageDialog;

        protected int CurrentProgress
        {
            get
            {
                lock (progressLock)
                {
                    return currentProgress;
                }
            }
            private set
            {
                lock (progressLock)
                {
                    currentProgress = value;
                }
            }
        }

        protected bool IsCanceledByUser
        {
            get
            {
                lock (isCanceledLock)
                {
                    return isCanceledByUser;
                }
            }
            private set
            {
                lock (isCanceledLock)
                {
                    isCanceledByUser = value;
                }
            }
        }

        protected ReadoutStatus CurrentState
        {
            get
            {
                lock (statusLock)
                {
                    return currentState;
                }
            }
            private set
            {
                lock (statusLock)
                {
                    currentState = value;
                }
            }
        }

        protected IUserManager UserManager { get; set; }

        protected IProductManager ProductManager { get; set; }

        protected IProductProfileManager ProductProfileManager { get; set; }

        protected ILoggedProductDataManager LoggedProductDataManager { get; set; }

        protected ProductIdentifierValues SelectedProductIdentifier { get; set; }

        protected string BusinessArea { get; set; }

        public User User
        {
            get;
            protected set;
        }

        public bool IsProductConnected { get; protected set; }

        public bool IsProductServiceLocked { get; protected set; }

        public string LockingAppId { get; protected set; }

        public IErrorHandler ErrorHandler
        {
            // Falls back lazily to the shared ErrorHandler instance when none has been assigned.
            private get { return errorHandler ?? (errorHandler = Baf.Utility.ExceptionManagement.ErrorHandler.Instance); }
            set { errorHandler = value; }
        }

        public MainViewPresenter(IUserManager userManager, IProductManager productManager, IProductProfileManager productProfileManager, ILoggedProductDataManager loggedProductDataManager)
        {
            if (null == userManager) { throw new ArgumentNullException("userManager"); }
            if (null == productManager) { throw new ArgumentNullException("productManager"); }
            if (null == productProfileManager) { throw new ArgumentNullException("productProfileManager"); }
            if (null == loggedProductDataManager) { throw new ArgumentNullException("loggedProductDataManager"); }

            UserManager = userManager;
            ProductManager = productManager;
            ProductProfileManager = productProfileManager;
            LoggedProductDataManager = loggedProductDataManager;
            syncContext = SynchronizationContext.Current;
        }

        public void StartFullReadout()
        {
            // A null node list is how StartSelectedReadout tells a full readout from a selected
            // one.
            StartSelectedReadout(null);
        }
        internal void SetProgressBoxView(IProgressBoxView progressBoxView)
        {
            providedProgressBoxView = progressBoxView;
        }

        internal void SetUserMessageDialog(IUserMessageDialog userMessageDialog)
        {
            providedUserMessageDialog = userMessageDialog;
        }

        public void StartSelectedReadout(IList<NodeId> selectedNodes)
        {
            Tracer.TraceVerboseEntered();

            string lbl_CancelOperation = Texts.strMessageBoxTitle;
            string btn_CancelReadout = Texts.fcnCancel;

            string hdr_Readout = Texts.hdrManualReadoutInProgress;
            // The choice of message below depends only on whether a node list was passed, not on
            // its contents; an empty list still counts as a selected readout.
            string msg_fullReadout = string.Empty;

            if (selectedNodes == null)
            {
                msg_fullReadout = Texts.msgFullReadoutIsOngoing;
            }
            else
            {
                msg_fullReadout = Texts.msgManualReadoutInProgress;
            }

            if (providedProgressBoxView != null)
            {
                progressBox = providedProgressBoxView;
            }
            else
            {
                progressBox = new ProgressBoxView(lbl_CancelOperation, btn_CancelReadout, msg_fullReadout, hdr_Readout);
            }

            if (providedUserMessageDialog != null)
            {
                userMessageDialog = providedUserMessageDialog;
            }
            else
            {
                userMessageDialog = new UserMessageDialog();
            }

            // Progress reporting must be enabled before ShowProgress, because do_work calls
            // ReportProgress on the box's background worker.
            progressBox.SetWorkerReportsProgress(true);

            // These values are reset on every start, so a previous readout's Completed state or
            // cancel flag cannot end the new one early.
            IsCanceledByUser = false;
            CurrentState = ReadoutStatus.Unknown;
            CurrentProgress = 0;

            // Taken from the product manager only if RefreshViewModel has not already set it; a
            // stale value from an earlier refresh is kept.
            if (null == SelectedProductIdentifier)
            {
                SelectedProductIdentifier = ProductManager.SelectedProductIdentifier;
            }
            // The traced product ID is the chassis ID when one exists, otherwise the VIN.
            string productId = null == SelectedProductIdentifier.ChassisId ? SelectedProductIdentifier.VIN : SelectedProductIdentifier.ChassisId.ToString();
            Tracer.TraceBusinessTask(String.Format("Starting to read logged product data - {0}", productId));

            if (selectedNodes == null)
            {
                Tracer.TraceInformation("Starting full readout.");
                LoggedProductDataManager.StartFullReadout();
            }
            else
            {
                Tracer.TraceInformation("Starting selected readout.");
                LoggedProductDataManager.StartSelectedReadout(selectedNodes);
            }

            bool isCanceledByUser = false;
            // ShowProgress runs do_work and returns only when the dialog closes, reporting through
            // the out parameter whether the user canceled.
            progressBox.ShowProgress(do_work, out isCanceledByUser);
            IsCanceledByUser = isCanceledByUser;

            if (IsCanceledByUser)
            {
                Tracer.TraceInformation("readout canceled by user");
                if (LoggedProductDataManager.CancelReadout())
                {
                    // Waits only if the manager accepted the cancel, polling in 57 ms steps for as
                    // long as the recorded state is Cancelling.
                    CurrentState = LoggedProductDataManager.GetReadoutStatus();

                    while (CurrentState == ReadoutStatus.Cancelling)
                    {
                        Thread.Sleep(57); // WAF doesn't handle this quickly enough
                    }
                }
            }

            if (!IsCanceledByUser)
            {
                // Only Completed counts as success. Every state other than the two aborted ones,
                // including Cancelled, CompletedButEmpty and Unknown, is reported as a
                // communication failure.
                if (CurrentState == ReadoutStatus.Completed)
                {
                    Tracer.TraceBusinessTask("Finished reading logged product data - OK");

                    string textString = Texts.msgManualReadoutCompleted;
                    string hdrString = Texts.hdrManualReadoutCompleted;

                    userMessageDialog.ShowDialog(UserMessageType.Information, hdrString, textString, ButtonDefinition.Close);
                }
                else if (CurrentState == ReadoutStatus.AbortedKeyOff)
                {
                    Tracer.TraceBusinessTask("Finished reading logged product data - NOK");

                    ProductNotConnectedKeyOffException exception = new ProductNotConnectedKeyOffException();

                    ErrorHandler.HandleException(exception, Texts.hdrCommunicationFailed, Texts.msgNoConnectionToProductKeyOff, ButtonDefinition.Close, UserMessageType.Error);
                }
                else if (CurrentState == ReadoutStatus.AbortedEngineRunning)
                {
                    Tracer.TraceBusinessTask("Finished reading logged product data - NOK");

                    EngineIsRunningException exception = new EngineIsRunningException();

                    ErrorHandler.HandleException(exception, Texts.msgReadoutAbortedEngineRunning_Hdr, Texts.msgReadoutAbortedEngineRunning, ButtonDefinition.Close, UserMessageType.Error);
                }
                else
                {
                    Tracer.TraceBusinessTask("Finished reading logged product data - NOK");

                    ProductNotConnectedException exception = new ProductNotConnectedException();

                    ErrorHandler.HandleException(exception, Texts.hdrCommunicationFailed, Texts.msgInterruptedCommunicationFailed, ButtonDefinition.Close, UserMessageType.Error);
                }
            }
            else
            {
                // The readout was canceled

                Tracer.TraceBusinessTask("Finished reading logged product data - NOK");

                userMessageDialog.ShowDialog(UserMessageType.Information, Texts.hdrUserCancelledReadout, Texts.msgReadoutInterrupted, ButtonDefinition.Close);
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Raised by the manager's status subscription; the value is written under the status lock
        /// and read by the polling loop in do_work.
        /// </summary>
        private void LoggedProductDataManager_ReadoutStatusChanged(ReadoutStatus state)
        {
            Tracer.TraceInformation("Set State: {0}", state.ToString());
            CurrentState = state;
        }

        private void LoggedProductDataManager_ReadoutStatusChannelFaulted()
        {
            // Re-subscribes when the status channel faults. A failed attempt is only traced,
            // leaving do_work to discover the state through its periodic GetReadoutStatus poll.
            Tracer.TraceInformation("Channel Faulted, trying to subscribe again...");

            try
            {
                LoggedProductDataManager.SubscribeToReadoutStatus();
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
        }

        private void LoggedProductDataManager_ProgressChanged(int progress)
        {
            Tracer.TraceInformation("Set Progress: {0}", progress.ToString());
            CurrentProgress = progress;
        }

        /// <summary>
        /// Polling loop that runs while the progress box is shown. Each pass of about 41 ms pushes
        /// the latest progress to the box and leaves once a closing state has arrived.
        /// </summary>
        private void do_work(object source, EventArgs args)
        {
            Tracer.TraceVerboseEntered();

            int i = 0;

            try
            {
                // Subscriptions come before the handlers are attached; a failure here skips the
                // loop entirely, and the finally block detaches whatever was attached.
                LoggedProductDataManager.SubscribeToReadoutProgress();
                LoggedProductDataManager.ProgressChanged += LoggedProductDataManager_ProgressChanged;

                LoggedProductDataManager.SubscribeToReadoutStatus();
                LoggedProductDataManager.ReadoutStatusChanged += LoggedProductDataManager_ReadoutStatusChanged;
                LoggedProductDataManager.ReadoutStatusChannelFaulted += LoggedProductDataManager_ReadoutStatusChannelFaulted;

                while (true)
                {
                    if (!IsCanceledByUser)
                    {
                        try
                        {
                            // A failure reporting progress, for example once the worker is no
                            // longer usable, ends the loop without a final state.
                            progressBox.BackgroundWorker.ReportProgress(CurrentProgress);
                        }
                        catch (Exception ex)
                        {
                            Tracer.TraceException(ex);
                            break;
                        }
                    }

                    // Unknown is in CanClose's list but is excluded here, so the loop keeps
                    // waiting until a real status arrives or the periodic poll below replaces it.
                    if (CurrentState != ReadoutStatus.Unknown && CanClose(CurrentState))
                    {
                        Tracer.TraceInformation("Leaving worker, Status: {0}", CurrentState.ToString());

                        try
                        {
                            // Handlers are detached before unsubscribing, and the loop is left
                            // whether or not unsubscribing succeeds.
                            LoggedProductDataManager.ProgressChanged -= LoggedProductDataManager_ProgressChanged;
                            LoggedProductDataManager.ReadoutStatusChanged -= LoggedProductDataManager_ReadoutStatusChanged;
                            LoggedProductDataManager.ReadoutStatusChannelFaulted -= LoggedProductDataManager_ReadoutStatusChannelFaulted;
                            LoggedProductDataManager.UnsubscribeFromReadoutStatus();
                            LoggedProductDataManager.UnsubscribeFromReadoutProgress();
                            break;
                        }
                        catch (Exception ex)
                        {
                            Tracer.TraceException(ex);
                            break;
                        }
                    }

                    Thread.Sleep(41); // WAF doesn't handle this quickly enough

                    i++;
                    // Every 100 passes, about 4.1 s plus the time spent reporting, the status is
                    // queried directly. If it is still Unknown it is taken as Completed, so the
                    // next pass exits the loop.
                    if (i == 100)
                    {
                        i = 0;

                        // Make sure we have the latest status, if the progress couldn't be subscribed
                        // we will never receive anything, until we are finished
                        CurrentState = LoggedProductDataManager.GetReadoutStatus();
                        if (CurrentState == ReadoutStatus.Unknown)
                        {
                            CurrentState = ReadoutStatus.Completed;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
            finally
            {
                // Detaching again is harmless when the handlers were already removed above, and
                // ensures they are gone after any exception.
                LoggedProductDataManager.ProgressChanged -= LoggedProductDataManager_ProgressChanged;
                LoggedProductDataManager.ReadoutStatusChanged -= LoggedProductDataManager_ReadoutStatusChanged;
                LoggedProductDataManager.ReadoutStatusChannelFaulted -= LoggedProductDataManager_ReadoutStatusChannelFaulted;
            }

            Tracer.TraceVerboseLeaving();
        }

        public void RefreshViewModel()
        {
            Tracer.TraceVerboseEntered();

            try
            {
                // Any exception from these three calls clears the selected product, which then
                // means not connected and no business area.
                ProductManager.Refresh();

                SelectedProductIdentifier = ProductManager.SelectedProductIdentifier;

                LoggedProductDataManager.Refresh(ProductManager);
            }
            catch
            {
                SelectedProductIdentifier = null;
            }

            if (SelectedProductIdentifier != null)
            {
                IsProductConnected = ProductManager.IsSelectedProductConnected();

                // Without a chassis ID there is no chassis series or business area;
                // GetAuthorizedCheckedUser then reports the user as unable to read out data.
                string chassisSeries = null == SelectedProductIdentifier.ChassisId ? null : SelectedProductIdentifier.ChassisId.ChassisSeries;
                BusinessArea = null == SelectedProductIdentifier.ChassisId ? null : ProductProfileManager.GetBusinessAreaByChassisSeries(chassisSeries);
            }
            else
            {
                IsProductConnected = false;
                BusinessArea = null;
            }

            // Lock information is fetched in two separate calls, one for each value.
            IsProductServiceLocked = ProductManager.GetLockInformation().IsLocked;
            LockingAppId = ProductManager.GetLockInformation().ServiceId;

            // Also reloads the user from the services, with CanReadoutLpd reflecting the business
            // area worked out above.
            User = UserManager.GetAuthorizedCheckedUser(BusinessArea);

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// True for finished, aborted, lost-connection, not-started and Unknown states, and false
        /// while a readout is running or being cancelled; values not listed also return false.
        /// </summary>
        private bool CanClose(ReadoutStatus readoutStatus)
        {
            switch (readoutStatus)
            {
                case ReadoutStatus.Completed:
                case ReadoutStatus.Cancelled:
                case ReadoutStatus.LostConnectionToProductIgnitionOff:
                case ReadoutStatus.AbortedKeyOff:
                case ReadoutStatus.AbortedEngineRunning:
                case ReadoutStatus.Unknown:
                case ReadoutStatus.NotStarted:
                case ReadoutStatus.CompletedButEmpty:
                case ReadoutStatus.LostConnectionToDisplayUnit:
                    return true;
                case ReadoutStatus.HiPrioritizedRunning:
                case ReadoutStatus.LowPrioritizedRunning:
                case ReadoutStatus.Cancelling:
                    return false;
                default:
                    return false;
            }
        }
    }
}
