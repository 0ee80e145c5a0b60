/*
 * Decides at application shutdown whether closing may go ahead, by polling the readout manager's
 * status until it reaches a state that allows closing. Close loops over fresh status reads from
 * CurrentStatus, which asks the manager each time. A priority-one readout gets a one-time
 * information message, then Close keeps waiting. A lower-priority readout gets one yes/no
 * question: yes shows a progress window driven by the manager's progress and status events, and no
 * or an aborted window cancels the readout.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using SeldeVan.Baf.Utility.Interfaces.Finalizer;
using SeldeVan.Baf.Utility.Interfaces.UserMessage;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.LoggedProductData.Services;
using SeldeVan.Waf.LoggedProductData.Ui.Common.Resources;
using SeldeVan.Waf.LoggedProductData.Ui.Domains.LoggedProductDataDomain;
using SeldeVan.Waf.LoggedProductData.Ui.Proxies;
using SeldeVan.Waf.LoggedProductData.Ui.Views;
using SeldeVan.Waf.Ui.Common;
using SeldeVan.Waf.Ui.Common.Entities.UserMessage;

namespace SeldeVan.Waf.LoggedProductData.Ui
{
    public class Finalizer : IFinalizer
    {
        #region Constants

        private const string _typeName = "SeldeVan.Waf.LoggedProductData.Ui.Finalizer";

        #endregion

        #region Fields

        /// <summary>
        /// Either injected through the internal constructor or created on first use in
        /// ShowLowerPriorityProgressBox, then reused for later calls.
        /// </summary>
        private IProgressBoxView progressBox;

        /// <summary>
        /// Overwritten by every read of CurrentStatus, so it only ever holds the most recently
        /// fetched status.
        /// </summary>
        private volatile ReadoutStatus currentStatus;

        #endregion

        #region Properties

        protected ILoggedProductDataManager LoggedProductDataManager { get; set; }

        protected IUserMessageDialog MessageDialog { get; set; }

        /// <summary>
        /// Every access queries the manager again, so two checks in a row can see different states;
        /// Close's loop depends on this to notice when the readout ends.
        /// </summary>
        protected ReadoutStatus CurrentStatus
        {
            get
            {
                this.currentStatus = this.LoggedProductDataManager.GetReadoutStatus();
                return this.currentStatus;
            }
        }

        #endregion

        #region Constructors

        public Finalizer() : this(new ServiceFactory())
        {
            this.MessageDialog = new UserMessageDialog();
        }

        /// <summary>
        /// Throws ArgumentNullException for a null factory; progressBox stays null here and is
        /// built on demand.
        /// </summary>
        public Finalizer(IServiceFactory serviceFactory)
        {
            Tracer.TraceInformation("Finalizer is trigged");
            if (serviceFactory == null) throw new ArgumentNullException(nameof(serviceFactory));

            this.MessageDialog = new UserMessageDialog();

            LoggedProductDataManager = new LoggedProductDataManager(serviceFactory);
        }

        /// <summary>
        /// Takes ready-made collaborators without null checks, so a null manager fails at the first
        /// status read inside Close, where the exception is only traced.
        /// </summary>
        internal Finalizer(ILoggedProductDataManager loggedProductDataManager, IUserMessageDialog messageDialog, IProgressBoxView progressBoxView)
        {
            LoggedProductDataManager = loggedProductDataManager;
            MessageDialog = messageDialog;
            this.progressBox = progressBoxView;
        }

        #endregion

        #region Destructor

        ~Finalizer()
        {

        }

        #endregion

        #region Methods

        public void Close()
        {
            Tracer.TraceVerboseEntered();

            try
            {
                // These flags make each dialog appear at most once per Close call, although the
                // loop keeps polling until the status allows closing.
                bool priorityOneWarningAlreadyShown = false;
                bool lowerPriorityReadoutAlreadyChecked = false;

                // A status of Pending counts as not closable, so it enters the waiting branch just
                // like a running readout.
                if (CanClose(CurrentStatus))
                {
                    Tracer.TraceInformation("No readout is running, simply exit");
                }
                else
                {
                    Tracer.TraceInformation("Readout is running");
                    // Every CanClose call sleeps 121 ms, so each iteration waits at least that
                    // long; while HiPrioritizedRunning persists after its warning, the loop only keeps
                    // polling, because nothing here cancels a priority-one readout.
                    while (!CanClose(CurrentStatus))
                    {
                        if (IsPriorityOneReadoutRunning() && !priorityOneWarningAlreadyShown)
                        {
                            ShowPriorityOneWarningMessage();
                            priorityOneWarningAlreadyShown = true;
                        }
                        if (IsLowerPriorityReadoutRunning() && !lowerPriorityReadoutAlreadyChecked)
                        {
                            Tracer.TraceInformation("Show question low readout...");
                            DialogResult closeConfirmation = ShowLowerPriorityQuestionBox();
                            // Once the question is replied we need to check again if the readout is still running to continue the while loop.
                            if (IsLowerPriorityReadoutRunning())
                            {
                                // Yes means wait with the progress window; No, which also covers a
                                // dismissed dialog, cancels the readout at once.
                                if (closeConfirmation == DialogResult.Yes)
                                {
                                    Tracer.TraceInformation("Show low readout progress...");
                                    var progressBoxCanceled = ShowLowerPriorityProgressBox();
                                    // Abort only comes back when the cancel button was clicked;
                                    // None means the window closed because the status became
                                    // closable.
                                    if (progressBoxCanceled == DialogResult.Abort)
                                    {
                                        this.LoggedProductDataManager.CancelReadout();
                                        Tracer.TraceInformation("The user cancelled the readout");
                                    }
                                }
                                else
                                {
                                    this.LoggedProductDataManager.CancelReadout();
                                    Tracer.TraceInformation("The user cancelled the readout");
                                }
                            }
                            // Set even when the readout stopped before the user answered, so the
                            // question is never asked twice in one Close call.
                            lowerPriorityReadoutAlreadyChecked = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are traced and swallowed, so a failing manager or dialog does not
                // stop the application from closing.
                Tracer.TraceException(ex);
            }

            Tracer.TraceVerboseLeaving();
        }

        private DialogResult ShowLowerPriorityQuestionBox()
        {
            var message = Texts.msgLowPrioritizedRunningCloseQuestion;
            var header = Texts.hdrLowPrioritizedRunningCloseQuestion;
            var buttonLabels = new List<string>
            {
                Texts.fcnYes,
                Texts.fcnNo
            };

            var response = MessageDialog.ShowDialog(UserMessageType.Warning, header, message, new YesNoButtonDefinition(DefaultAction.Second));
            // The response is a nullable bool; only an explicit true maps to Yes, and false or
            // null both become No, which leads to cancellation.
            if (response != null && response.Value == true)
            {
                return DialogResult.Yes;
            }
            else
            {
                return DialogResult.No;
            }
        }

        private bool CanClose(ReadoutStatus readoutStatus)
        {
            // This delay throttles the polling in Close and also runs inside the
            // ReadoutStatusChanged handler below.
            Thread.Sleep(121);
            // Idle (Unknown), ended, completed, aborted, cancelled, stopped and paused states allow
            // closing; Pending, Cancelling, Closing and both running states block it, and any
            // other value also blocks.
            switch (readoutStatus)
            {
                case ReadoutStatus.Pending:
                case ReadoutStatus.Cancelling:
                case ReadoutStatus.Closing:
                case ReadoutStatus.HiPrioritizedRunning:
                case ReadoutStatus.LowPrioritizedRunning:
                    return false;
                case ReadoutStatus.Unknown:
                case ReadoutStatus.HiPrioritizedEnded:
                case ReadoutStatus.Completed:
                case ReadoutStatus.AllReadoutsCompleted:
                case ReadoutStatus.Aborted:
                case ReadoutStatus.AbortedKeyOff:
                case ReadoutStatus.AbortedEngineRunning:
                case ReadoutStatus.Cancelled:
                case ReadoutStatus.Stopped:
                case ReadoutStatus.Paused:
                    return true;
                default:
                    return false;
            }
        }

        private bool IsPriorityOneReadoutRunning()
        {
            // Makes its own status query, separate from the loop condition, so it can see a newer
            // state than the one CanClose just checked.
            return this.CurrentStatus == ReadoutStatus.HiPrioritizedRunning;
        }

        private bool IsLowerPriorityReadoutRunning()
        {
            return this.CurrentStatus == ReadoutStatus.LowPrioritizedRunning;
        }

        private void ShowPriorityOneWarningMessage()
        {
            var message = Texts.msgHiPrioritizedRunningCannotClose;
            var header = Texts.hdrHiPrioritizedRunningCannotClose;

            // Offers only a Close button, and the result is ignored; the loop keeps waiting
            // afterwards.
            MessageDialog.ShowDialog(UserMessageType.Information, header, message, ButtonDefinition.Close);
        }

        private DialogResult ShowLowerPriorityProgressBox()
        {
            var caption = Texts.strMessageBoxTitle;
            var cancelMessage = Texts.fcnCancel;
            var header = Texts.hdrAutomaticReadoutInProgress;
            var message = Texts.msgAutomaticReadoutInProgress;

            // An injected view is used as it is; otherwise one is built from the resource texts.
            if (this.progressBox == null)
            {
                this.progressBox = new ProgressBoxView(caption, cancelMessage, message, header);
            }

            ShowProgressBoxWithWarningMessage(this.progressBox);

            // Relies on ShowProgress having returned, so the cancel flag reflects the user's final
            // choice.
            return this.progressBox.IsCancelButtonClicked ? DialogResult.Abort : DialogResult.None;
        }

        private void ShowProgressBoxWithWarningMessage(IProgressBoxView progressBox)
        {
            progressBox.SetWorkerReportsProgress(true);
            // Both subscriptions are made before the handlers are attached, and the status handler
            // removes both once closing is allowed.
            this.LoggedProductDataManager.SubscribeToReadoutProgress();
            this.LoggedProductDataManager.SubscribeToReadoutStatus();
            this.LoggedProductDataManager.ProgressChanged += (progress) =>
            {
                if (this.progressBox != null)
                {
                    // Routes the update through the window's dispatcher at Normal priority instead
                    // of running it on the thread that raised the event.
                    this.progressBox.ExecuteAsync(() =>
                    {
                        this.progressBox.UpdateProgress(progress);
                    }, System.Windows.Threading.DispatcherPriority.Normal);
                }
            };
            this.LoggedProductDataManager.ReadoutStatusChanged += (status) =>
            {
                // A closable status ends the subscriptions and closes the window, which lets
                // ShowProgress return and Close re-check the status.
                if (CanClose(status))
                {
                    this.LoggedProductDataManager.UnsubscribeFromReadoutStatus();
                    this.LoggedProductDataManager.UnsubscribeFromReadoutProgress();
                    progressBox.Close();
                }
            };

            // Shown last, after the handlers are attached, so progress or status events raised
            // while the window is open reach it.
            progressBox.ShowProgress();
        }
        #endregion

    }
}
