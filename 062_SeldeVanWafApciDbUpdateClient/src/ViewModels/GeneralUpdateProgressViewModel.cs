/*
 * Shows the progress of two database updates, APCI and APCI_PLUS, by turning events from an
 * IDbUpdateEventPropagater into bindable properties for a WPF view. The constructor subscribes
 * handlers for APCI_PLUS download, APCI_PLUS install and APCI install events. Start then runs the
 * propagater on a thread-pool thread, so each handler re-applies the UI culture captured at
 * construction before it reads localized Messages strings. Progress events update percentages,
 * patch counters and status text. Finished events store the first result for each database, which
 * drives the derived status, Finished flags and CanClose. After each result, CanCloseAutomatically
 * decides whether to raise Closed, which is never done in Forced mode.
 */
using SeldeVan.Baf.Ui.Common;
using System;
using System.Linq;
using System.Threading;
using SeldeVan.Waf.ApciDbUpdate.Client.Domain;
using System.Windows;
using System.Windows.Input;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.Client.Resources;

namespace SeldeVan.Waf.ApciDbUpdate.Client.ViewModels
{
    /// <summary>
    /// The NotifyPropertyChanged base supplies RaisePropertyChanged, which takes a lambda naming
    /// the property. Every setter here compares first, so assigning an equal value raises nothing.
    /// </summary>
    public class GeneralUpdateProgressViewModel : NotifyPropertyChanged, IUpdateProgressViewModel

    {
        /// <summary>
        /// This is the source of every progress and finished event handled here. Its ForcedUpdate
        /// flag fixes UpdateMode in the constructor, and its Start runs the update.
        /// </summary>
        private readonly IDbUpdateEventPropagater dbUpdateEventPropagater;

        private string apciStatusMessage;
        private string apciPlusStatusMessage;

        /// <summary>
        /// These hold the percent values for the progress bars. Install progress events set them to
        /// 100 when the reported step is not InstallInProgress.
        /// </summary>
        private uint apciPlusUpdateProgress;
        private uint apciUpdateProgress;
        private bool isApciUpdateAvailable;
        private bool isApciPlusUpdateAvailable;
        /// <summary>
        /// This is true while APCI_PLUS has no measurable progress, which covers the time from
        /// construction and the request step. Every install progress event clears it, and so does
        /// any download event in the DownloadInProgress step.
        /// </summary>
        private bool apciPlusProgressIsIndeterminate;

        private UpdateMode updateMode;

        #region PatchIndex and TotalPatches

        /// <summary>
        /// Patch counters are copied from the install or download progress structures. The APCI
        /// counters come only from install events.
        /// </summary>
        private uint apciCurrentPatchIndex;

        private uint apciTotalPatches;

        private uint apciPlusCurrentPatchIndex;

        private uint apciPlusTotalPatches;

        #endregion

        /// <summary>
        /// These stay null until the matching finished event arrives. A value here marks a database
        /// as finished and freezes its result, because the finished handlers ignore later events.
        /// </summary>
        private UpdateResultType? apciDbUpdateInstallResultType;
        private UpdateResultType? apciPlusDbUpdateInstallResultType;

        #region These are events from the progress view.
        /// <summary>
        /// Raised through RaiseClosed once a finished event leaves nothing for the user to review.
        /// </summary>
        public event EventHandler Closed;
        #endregion

        public GeneralUpdateProgressViewModel(IDbUpdateEventPropagater dbUpdateEventPropagater)
        {
            this.dbUpdateEventPropagater = dbUpdateEventPropagater;

            // Forced mode keeps the window open until the user closes it, because
            // CanCloseAutomatically returns false in that mode.
            UpdateMode = dbUpdateEventPropagater.ForcedUpdate ? UpdateMode.Forced : UpdateMode.Pushed;
            // Both databases start out expected to update, so both statuses read Running until
            // their results arrive.
            IsApciUpdateAvailable = true;
            IsApciPlusUpdateAvailable = true;
            ApciPlusProgressIsIndeterminate = true;
            ApciPlusStatusMessage = Resources.Messages.msgProgressDownloadingUpdates;

            // The handlers are subscribed before Start can be called, so no event raised during
            // the propagater's run is missed.
            SubscribeToApciPlusDownloadEvents();
            SubscribeToApciPlusUpdateEvents();
            SubscribeToApciUpdateEvents();
        }

        /// <summary>
        /// Field initializers run before the constructor body, so this holds the UI culture of the
        /// thread that constructs the view model. Handlers copy it onto their own thread, so
        /// Messages lookups, which pass a null culture unless Messages.Culture is set, resolve in
        /// that same language.
        /// </summary>
        private System.Globalization.CultureInfo expectedCultureInfo = System.Threading.Thread.CurrentThread.CurrentUICulture;


        public void Start()
        {
            Tracer.TraceVerboseEntered();

            ApciPlusStatusMessage = Resources.Messages.msgProgressRequestingUpdates;


            // The propagater's run is queued to the pool so that Start returns at once. Events
            // raised synchronously from it arrive on that pool thread, which is why each handler
            // resets CurrentUICulture and why closing and command requery go through the
            // dispatcher.
            ThreadPool.QueueUserWorkItem(_ =>
            {
                // Sets the captured culture on the pool thread before the propagater runs, so
                // strings looked up during the run match the constructing thread.
                Thread.CurrentThread.CurrentUICulture = expectedCultureInfo;
                Tracer.TraceInformation("Start DbUpdate Propagate thread");
                dbUpdateEventPropagater.Start();
            });
            
        
            Tracer.TraceVerboseLeaving();
        }



        private void SubscribeToApciUpdateEvents()
        {
            Tracer.TraceVerboseEntered();

            // Every APCI progress event switches the text to installing, but only the
            // InstallInProgress step carries usable numbers. For example, Progress 40 on patch 2
            // of 5 shows 40 with counters 2 and 5.
            dbUpdateEventPropagater.apciDbUpdateProgress += (sender, args) =>
            {
                Thread.CurrentThread.CurrentUICulture = expectedCultureInfo;
                ApciStatusMessage = Resources.Messages.msgProgressInstallingUpdates;

                if (args.DbUpdateStatus.ApciProcessStep == ProcessStep.InstallInProgress)
                {
                    ApciUpdateProgress = (uint)args.DbUpdateStatus.ApciInstallProgress.Progress;
                    ApciCurrentPatchIndex = (uint)args.DbUpdateStatus.ApciInstallProgress.CurrentPatchIndex;
                    ApciTotalPatches = (uint)args.DbUpdateStatus.ApciInstallProgress.TotalPatches;
                }
                else
                {
                    // Progress that arrives in any other step pins the bar at 100 and leaves the
                    // patch counters as they were.
                    ApciUpdateProgress = 100;
                }
            };

            dbUpdateEventPropagater.apciDbUpdateFinished += (sender, args) =>
            {
                Thread.CurrentThread.CurrentUICulture = expectedCultureInfo;
                // Only the first finished event is acted on. A repeat would otherwise overwrite
                // the result and message and could raise Closed twice.
                if ((ApciInstallResult.HasValue) == false)
                {
                    // The result is stored before the message and the close check, because
                    // ApciUpdateStatus, which CanCloseAutomatically reads, is derived from it.
                    ApciInstallResult = args.DbUpdateStatus.LastApciUpdateResult.UpdateResultType;
                    ApciStatusMessage = GetReportApciUpdateStatus(args.DbUpdateStatus.LastApciUpdateResult.UpdateResultType);

                    // For example, in Pushed mode APCI finishes with UpdateSuccess while APCI_PLUS
                    // has no result yet. APCI_PLUS still reads Running, so NeedManualClose is true
                    // and the window stays open until APCI_PLUS also finishes successfully.
                    if (CanCloseAutomatically())
                    {
                        RaiseClosed();
                    }
                }
            };

            Tracer.TraceVerboseLeaving();
        }

        

        private void SubscribeToApciPlusUpdateEvents()
        {
            Tracer.TraceVerboseEntered();

            // This follows the same pattern as the APCI install events. It also clears the
            // indeterminate flag, so the APCI_PLUS bar leaves its request or download display.
            dbUpdateEventPropagater.apciPlusDbUpdateProgress += (sender, args) =>
            {
                Thread.CurrentThread.CurrentUICulture = expectedCultureInfo;
                ApciPlusStatusMessage = Resources.Messages.msgProgressInstallingUpdates;

                if (args.DbUpdateStatus.ApciPlusProcessStep == ProcessStep.InstallInProgress)
                {
                    ApciPlusProgressIsIndeterminate = false;
                    ApciPlusUpdateProgress = (uint)args.DbUpdateStatus.ApciPlusInstallProgress.Progress;
                    ApciPlusCurrentPatchIndex = (uint)args.DbUpdateStatus.ApciPlusInstallProgress.CurrentPatchIndex;
                    ApciPlusTotalPatches = (uint)args.DbUpdateStatus.ApciPlusInstallProgress.TotalPatches;
                }
                else
                {
                    ApciPlusProgressIsIndeterminate = false;
                    ApciPlusUpdateProgress = 100;
                }
            };

            dbUpdateEventPropagater.apciPlusDbUpdateFinished += (sender, args) =>
            {
                Thread.CurrentThread.CurrentUICulture = expectedCultureInfo;
                if ((ApciPlusInstallResult.HasValue) == false)
                {
                    // For AlreadyUpToDate and Failure, GetReportApciPlusUpdateStatus assigns this
                    // same value again. The setter's equality check means that second assignment
                    // raises nothing.
                    ApciPlusInstallResult = args.DbUpdateStatus.LastApciPlusUpdateResult.UpdateResultType;
                    ApciPlusStatusMessage = GetReportApciPlusUpdateStatus(args.DbUpdateStatus.LastApciPlusUpdateResult);

                    if (CanCloseAutomatically())
                    {
                        RaiseClosed();
                    }
                }

            };

            Tracer.TraceVerboseLeaving();
        }

        
       
        private void SubscribeToApciPlusDownloadEvents()
        {
            Tracer.TraceVerboseEntered();

            // Download events drive the APCI_PLUS bar only in the download and request steps. Any
            // other step leaves every value as it was.
            dbUpdateEventPropagater.apciPlusDbDownloadProgress += (sender, args) =>
            {
                Thread.CurrentThread.CurrentUICulture = expectedCultureInfo;

                if (args.DbUpdateStatus.ApciPlusProcessStep == ProcessStep.DownloadInProgress)
                {
                    ApciPlusProgressIsIndeterminate = false;
                    ApciPlusCurrentPatchIndex = (uint)args.DbUpdateStatus.ApciPlusDownloadProgress.CurrentPatchIndex;
                    ApciPlusTotalPatches = (uint)args.DbUpdateStatus.ApciPlusDownloadProgress.TotalPatches;
                    ApciPlusUpdateProgress = (uint)args.DbUpdateStatus.ApciPlusDownloadProgress.Progress;
                    ApciPlusStatusMessage = Resources.Messages.msgProgressDownloadingUpdates;

                }
                else if (args.DbUpdateStatus.ApciPlusProcessStep == ProcessStep.RequestInProgress)
                {
                    // No patch count is known during the request step, so the bar turns
                    // indeterminate and the earlier counters are kept.
                    ApciPlusProgressIsIndeterminate = true;
                    ApciPlusStatusMessage = Resources.Messages.msgProgressRequestingUpdates;
                }
              
             };

            Tracer.TraceVerboseLeaving();
        }


        /// <summary>
        /// Returns false when any expected database still needs attention, and a database flagged
        /// unavailable is left out of the check. For example, if both are expected and APCI_PLUS is
        /// PartiallySuccessful, the result is false even though APCI succeeded. With both flags
        /// false, control falls through to true.
        /// </summary>
        private bool CanCloseAutomatically()
        {
            if (this.UpdateMode == UpdateMode.Forced)
            {
                return false;
            }

            if (IsApciPlusUpdateAvailable && IsApciUpdateAvailable)
            {
                if (NeedManualClose(ApciPlusUpdateStatus) || NeedManualClose(ApciUpdateStatus))
                {
                    return false;
                }
            }
            if (IsApciPlusUpdateAvailable && IsApciUpdateAvailable == false)
            {
                if (NeedManualClose(ApciPlusUpdateStatus))
                {
                    return false;
                }
            }

            if (IsApciPlusUpdateAvailable == false && IsApciUpdateAvailable)
            {
                if (NeedManualClose(ApciUpdateStatus))
                {
                    return false;
                }
            }
            return true;

        }

        /// <summary>
        /// Running counts as needing a manual close, so the window is not closed automatically
        /// while an expected update has no result. Successful and Unavailable do not count.
        /// </summary>
        private static bool NeedManualClose(UpdateProgressStatus status)
        {
            return status == UpdateProgressStatus.PartiallySuccessful || status == UpdateProgressStatus.Failed || status == UpdateProgressStatus.Running;
        }

        /// <summary>
        /// Changing the mode also triggers a requery, so WPF re-evaluates the CanExecute state of
        /// bound commands.
        /// </summary>
        public UpdateMode UpdateMode
        {
            get
            {
                return updateMode;
            }

            protected set
            {
                if (value != updateMode)
                {
                    updateMode = value;
                    RaisePropertyChanged(() => UpdateMode);
                    RaiseInvalidateRequerySuggested();
                }
            }
        }

        /// <summary>
        /// The status is derived from availability and the stored result. Unavailable comes first,
        /// then a missing result means Running. Otherwise UpdateSuccess and AlreadyUpToDate map to
        /// Successful, PartlyUpdated to PartiallySuccessful, Failure to Failed, and any other
        /// result to Unavailable.
        /// </summary>
        public UpdateProgressStatus ApciUpdateStatus
        {
            get
            {
                if(IsApciUpdateAvailable)
                {
                    if(ApciInstallResult!= null)
                    {
                        switch(ApciInstallResult.Value)
                        {
                            default:
                                return UpdateProgressStatus.Unavailable;
                            case UpdateResultType.UpdateSuccess:
                            case UpdateResultType.AlreadyUpToDate:
                                return UpdateProgressStatus.Successful;
                            case UpdateResultType.PartlyUpdated:
                                return UpdateProgressStatus.PartiallySuccessful;
                            case UpdateResultType.Failure:
                                return UpdateProgressStatus.Failed;
                        }
                    }
                    else
                    {
                        return UpdateProgressStatus.Running;
                    }
                }
                else
                {
                    return UpdateProgressStatus.Unavailable;
                }
            }
        }

        /// <summary>
        /// Applies the same mapping as ApciUpdateStatus to the APCI_PLUS flag and result. Its
        /// change notification comes from the ApciPlusInstallResult setter.
        /// </summary>
        public UpdateProgressStatus ApciPlusUpdateStatus
        {
            get
            {
                if (IsApciPlusUpdateAvailable)
                {
                    if (ApciPlusInstallResult != null)
                    {
                        switch (ApciPlusInstallResult.Value)
                        {
                            default:
                                return UpdateProgressStatus.Unavailable;
                            case UpdateResultType.UpdateSuccess:
                            case UpdateResultType.AlreadyUpToDate:
                                return UpdateProgressStatus.Successful;
                            case UpdateResultType.PartlyUpdated:
                                return UpdateProgressStatus.PartiallySuccessful;
                            case UpdateResultType.Failure:
                                return UpdateProgressStatus.Failed;
                        }
                    }
                    else
                    {
                        return UpdateProgressStatus.Running;
                    }
                }
                else
                {
                    return UpdateProgressStatus.Unavailable;
                }
            }
        }

        /// <summary>
        /// The availability setters also trigger a command requery, because CanClose and both
        /// statuses depend on these flags.
        /// </summary>
        public bool IsApciUpdateAvailable
        {
            get
            {
                return this.isApciUpdateAvailable;
            }

            protected set
            {
                if (value != isApciUpdateAvailable)
                {
                    isApciUpdateAvailable = value;
                    RaisePropertyChanged(() => IsApciUpdateAvailable);
                    RaiseInvalidateRequerySuggested();
                }
            }

        }

        public bool IsApciPlusUpdateAvailable
        {
            get
            {
                return this.isApciPlusUpdateAvailable;
            }

            protected set
            {
                if (value != isApciPlusUpdateAvailable)
                {
                    isApciPlusUpdateAvailable = value;
                    RaisePropertyChanged(() => IsApciPlusUpdateAvailable);
                    RaiseInvalidateRequerySuggested();
                }
            }

        }



        /// <summary>
        /// This text is bound to the APCI row. It becomes null when a finished result has no
        /// matching message.
        /// </summary>
        public string ApciStatusMessage
        {
            get
            {
                return this.apciStatusMessage;
            }

            protected set
            {
                if (this.apciStatusMessage != value)
                {
                    this.apciStatusMessage = value;
                    RaisePropertyChanged(() => ApciStatusMessage);
                }
            }

        }

        public string ApciPlusStatusMessage
        {
            get
            {
                return this.apciPlusStatusMessage;
            }

            protected set
            {
                if (value != this.apciPlusStatusMessage)
                {
                    this.apciPlusStatusMessage = value;
                    RaisePropertyChanged(() => ApciPlusStatusMessage);
                }
            }
        }

        public uint ApciUpdateProgress
        {
            get
            {
                return this.apciUpdateProgress;
            }

            protected set
            {
                if (value != this.apciUpdateProgress)
                {
                    this.apciUpdateProgress = value;
                    RaisePropertyChanged(() => ApciUpdateProgress);
                }
            }
        }

        /// <summary>
        /// Both download and install events feed this value, so the same bar shows download
        /// percentages first and install percentages afterwards.
        /// </summary>
        public uint ApciPlusUpdateProgress
        {
            get
            {
                return this.apciPlusUpdateProgress;
            }

            set
            {
                if (value != this.apciPlusUpdateProgress)
                {
                    this.apciPlusUpdateProgress = value;
                    RaisePropertyChanged(() => ApciPlusUpdateProgress);
                }
            }
        }

        /// <summary>
        /// Like the percent, this counter is shared by download and install events.
        /// </summary>
        public uint ApciPlusCurrentPatchIndex
        {
            get
            {
                return this.apciPlusCurrentPatchIndex;
            }

            protected set
            {
                if (value != this.apciPlusCurrentPatchIndex)
                {
                    this.apciPlusCurrentPatchIndex = value;
                    RaisePropertyChanged(() => ApciPlusCurrentPatchIndex);
                }
            }
        }

        public uint ApciCurrentPatchIndex
        {
            get
            {
                return this.apciCurrentPatchIndex;
            }

            protected set
            {
                if (value != this.apciCurrentPatchIndex)
                {
                    this.apciCurrentPatchIndex = value;
                    RaisePropertyChanged(() => ApciCurrentPatchIndex);
                }
            }
        }

        public uint ApciPlusTotalPatches
        {
            get
            {
                return this.apciPlusTotalPatches;
            }

            protected set
            {
                if (value != this.apciPlusTotalPatches)
                {
                    this.apciPlusTotalPatches = value;
                    RaisePropertyChanged(() => ApciPlusTotalPatches);
                }
            }
        }

        public uint ApciTotalPatches
        {
            get
            {
                return this.apciTotalPatches;
            }

            protected set
            {
                if (value != this.apciTotalPatches)
                {
                    this.apciTotalPatches = value;
                    RaisePropertyChanged(() => ApciTotalPatches);
                }
            }
        }

        public bool ApciPlusProgressIsIndeterminate
        {
            get
            {
                return this.apciPlusProgressIsIndeterminate;
            }

            protected set
            {
                if (value != this.apciPlusProgressIsIndeterminate)
                {
                    this.apciPlusProgressIsIndeterminate = value;
                    RaisePropertyChanged(() => ApciPlusProgressIsIndeterminate);
                }
            }
        }

  
        /// <summary>
        /// Setting a result also notifies IsApciPlusUpdateFinished and ApciPlusUpdateStatus, which
        /// have no setters of their own. It then triggers a requery so that a bound close command
        /// can re-evaluate.
        /// </summary>
        public UpdateResultType? ApciPlusInstallResult
        {
            get
            {
                return this.apciPlusDbUpdateInstallResultType;
            }

            protected set
            {
                if (value != this.apciPlusDbUpdateInstallResultType)
                {
                    this.apciPlusDbUpdateInstallResultType = value;
                    RaisePropertyChanged(() => ApciPlusInstallResult);
                    RaisePropertyChanged(() => IsApciPlusUpdateFinished);
                    RaisePropertyChanged(() => ApciPlusUpdateStatus);
                    RaiseInvalidateRequerySuggested();
                }
            }
        }

        /// <summary>
        /// Computed from the stored result. CanClose checks this flag.
        /// </summary>
        public bool IsApciPlusUpdateFinished
        {
            get { return ApciPlusInstallResult.HasValue; }
        }
    


        /// <summary>
        /// Same notification pattern as ApciPlusInstallResult, here for IsApciUpdateFinished and
        /// ApciUpdateStatus.
        /// </summary>
        public UpdateResultType? ApciInstallResult
        {
            get
            {
                return this.apciDbUpdateInstallResultType;
            }

            protected set
            {
                if (value != this.apciDbUpdateInstallResultType)
                {
                    this.apciDbUpdateInstallResultType = value;
                    RaisePropertyChanged(() => ApciInstallResult);
                    RaisePropertyChanged(() => IsApciUpdateFinished);
                    RaisePropertyChanged(() => ApciUpdateStatus);
                    RaiseInvalidateRequerySuggested();
                }
            }
        }

        public bool IsApciUpdateFinished
        {
            get { return ApciInstallResult.HasValue; }
        }

        

        /// <summary>
        /// Maps an APCI result to status text. Any other result value gives null, which clears the
        /// message.
        /// </summary>
        private string GetReportApciUpdateStatus(UpdateResultType resultType)
        {
            switch (resultType)
            {
                case UpdateResultType.AlreadyUpToDate:
                    return Messages.msgDatabaseAlreadyUpToDateText;

                case UpdateResultType.Failure:
                    return Messages.msgUpdateFailedText;

            
                case UpdateResultType.PartlyUpdated:
                    return Messages.msgDatabasePartiallyUpdated;

                case UpdateResultType.UpdateSuccess:
                    return Messages.msgUpdateSuccessText;


                default:
                    return null;
            }
        }

        /// <summary>
        /// The APCI_PLUS text differs from the APCI text in two ways. Success reports that the PDU
        /// will restart, and a failure picks its message by the central system fault when
        /// UpdateError carries one.
        /// </summary>
        private string GetReportApciPlusUpdateStatus(UpdateResult result)
        {
            switch (result.UpdateResultType)
            {
                case UpdateResultType.AlreadyUpToDate:
                    this.ApciPlusInstallResult = UpdateResultType.AlreadyUpToDate;
                    return Messages.msgDatabaseAlreadyUpToDateText;

                case UpdateResultType.PartlyUpdated:
                    return Messages.msgDatabasePartiallyUpdated;

                case UpdateResultType.UpdateSuccess:
                    return Messages.msgProgressUpdatesApplied;

                case UpdateResultType.Failure:
                    this.ApciPlusInstallResult = UpdateResultType.Failure;
                    // Falls back to the generic failure text when there is no error object or no
                    // fault value.
                    if (result.UpdateError == null || result.UpdateError.CentralSystemFault.HasValue == false)
                    {
                        return Messages.msgUpdateFailedText;
                    }

                    // Every inner case returns, so control never reaches the outer default. A
                    // fault not listed here gives null text.
                    switch (result.UpdateError.CentralSystemFault.Value)
                    {

                        case CentralSystemFaults.CommunicationError:
                            return Messages.msgCommunicationErrorText;

                        case CentralSystemFaults.DataError:
                            return Messages.msgDataErrorText;


                        case CentralSystemFaults.DefaultError:
                            return Messages.msgDefaultErrorText;

                        case CentralSystemFaults.ApciUnsupportedDb:
                            return Messages.msgApciUnsupportedDbText;

                        case CentralSystemFaults.UnsupportedCallerVersion:
                            return Messages.msgUnsupportedCallerVersionText;

                        default:
                            return null;

                    }
       

                default:
                    return null;
            }
        }
        /// <summary>
        /// Not all update requests have to finish or to be a success for a Close to be allowed
        /// </summary>
        public bool CanClose()
        {
       

            // Unlike CanCloseAutomatically, this only asks whether every expected database has a
            // result, so a failed or partial result still allows closing. For example, APCI
            // finished with Failure and APCI_PLUS finished with any result gives true.
            if (IsApciUpdateAvailable && isApciPlusUpdateAvailable)
            {
                return (this.IsApciUpdateFinished && this.IsApciPlusUpdateFinished);
            }

            if (IsApciPlusUpdateAvailable && isApciUpdateAvailable == false)
            {
                return (this.IsApciPlusUpdateFinished);
            }

            if (IsApciPlusUpdateAvailable == false && isApciUpdateAvailable)
            {
                return (this.IsApciUpdateFinished);
            }
            // With neither database expected, closing is refused, whereas CanCloseAutomatically
            // returns true in that case.
            return false;

        }

        /// <summary>
        /// The requery is queued asynchronously on the UI dispatcher, because handlers run on a
        /// pool thread. When there is no Application, it is called directly on the current thread.
        /// </summary>
        private void RaiseInvalidateRequerySuggested()
        {
            if (Application.Current != null)
            {
                Application.Current.Dispatcher.BeginInvoke(new Action(CommandManager.InvalidateRequerySuggested));
            }
            else
            {
                CommandManager.InvalidateRequerySuggested();
            }
        }
        #region Events
        /// <summary>
        /// Closed is invoked synchronously through the dispatcher, so the event thread waits until
        /// subscribers on the UI thread have run. When there is no Application, it runs on the
        /// calling thread.
        /// </summary>
        protected void RaiseClosed()
        {
            if (Closed != null)
            {
                if (Application.Current != null)
                {
                    Application.Current.Dispatcher.Invoke(() => Closed(this, new EventArgs()));
                }
                else
                {
                    Closed(this, new EventArgs());
                }
            }
        }
        #endregion
    }
}
