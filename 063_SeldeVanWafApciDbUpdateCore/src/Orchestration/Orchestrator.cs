/*
 * Runs one background database-update state machine at a time for a fixed database generation, and
 * turns what it reports into a single status snapshot for clients. Start, StartSwapOnly and Stop
 * take the client lock. Start and StartSwapOnly first make sure a task is running, creating a
 * fresh context and a new task when none is, and all three then raise a request event through the
 * IOrchestratorEvents interface that the context was given. Progress and status events from the
 * context are folded into a new UpdateStatusEventArgs under the event lock, then traced and raised
 * as UpdateStatus. GetUpdateStatus returns the latest snapshot. When the task ends, the handlers
 * are detached and the context is disposed.
 */
using System;
using System.Threading.Tasks;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.Core.Common;
using SeldeVan.Waf.ApciDbUpdate.Core.Common.Infrastructure;
using SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate;
using SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.Converters;
using SeldeVan.Waf.ApciDbUpdate.Core.User;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration
{
    internal class Orchestrator : IOrchestrator, IOrchestratorEvents
    {
        private readonly ICurrentUserManager currentUserManager;
        private readonly DatabaseGeneration databaseGeneration;
        private readonly IOrchestratorContextFactory orchestratorContextFactory;
        /// <summary>
        /// Null until the first Start. Once it is completed, the next Start builds a new context
        /// and task instead of reusing this one.
        /// </summary>
        private Task currentStateMachine;
        /// <summary>
        /// Replaced for each run and set back to null by the task's finally block.
        /// </summary>
        private IOrchestratorContext currentContext;
        /// <summary>
        /// Null until the context reports a pushed or forced update. Every reader treats null as
        /// not forced.
        /// </summary>
        private bool? currentUpdateIsForced;
        /// <summary>
        /// Snapshot returned by GetUpdateStatus and passed with UpdateStatus. Every change assigns
        /// a new instance rather than editing the old one.
        /// </summary>
        private UpdateStatusEventArgs currentEventArgs;
        /// <summary>
        /// Result of the run in progress. It becomes the snapshot's LastUpdateResult only when the
        /// context reports Idle; until then the snapshot keeps the previous last result.
        /// </summary>
        private UpdateResult currentUpdateResult;

        public Orchestrator(DatabaseGeneration databaseGeneration, ICurrentUserManager currentUserManager, IOrchestratorContextFactory orchestratorContextFactory)
        {
            if (currentUserManager == null) { throw new ArgumentNullException("currentUserManager"); }
            if (orchestratorContextFactory == null) { throw new ArgumentNullException("orchestratorContextFactory"); }

            this.currentUserManager = currentUserManager;
            this.databaseGeneration = databaseGeneration;
            this.orchestratorContextFactory = orchestratorContextFactory;

            // Before any run, GetUpdateStatus reports Idle with no last result and no progress.
            SetInitialUpdateStatus();
        }

        private void SetInitialUpdateStatus()
        {
            currentEventArgs = new UpdateStatusEventArgs(ProcessStep.Idle, null, null);
        }

        public IUpdateStatus GetUpdateStatus()
        {
            return currentEventArgs;
        }

        public void Start()
        {
            Tracer.TraceVerboseEntered();
            // The parameterless overload requests a pushed, not forced, update.
            Start(false);
            Tracer.TraceVerboseLeaving();
        }

        public void Start(bool forced)
        {
            Tracer.TraceVerboseEntered();
            // Exceptions are traced and not rethrown, so a failed start never reaches the caller.
            try
            {
                // The client lock keeps two concurrent calls from both seeing no running task and
                // each creating a context.
                lock (clientCallLockObject)
                {
                    StartStateMachineIfNeeded();
                    // The request is raised only after a running task exists for it.
                    Events.RaiseEvent(this, forced ? RequestForcedUpdate : RequestPushedUpdate);
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
            Tracer.TraceVerboseLeaving();
        }

        public void StartSwapOnly()
        {
            Tracer.TraceVerboseEntered();
            try
            {
                lock (clientCallLockObject)
                {
                    StartStateMachineIfNeeded();
                    Events.RaiseEvent(this, RequestSwapOnlyUpdate);
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
            Tracer.TraceVerboseLeaving();
        }

        public void Stop()
        {
            Tracer.TraceVerboseEntered();
            try
            {
                lock (clientCallLockObject)
                {
                    // Stop does not create a task and does not wait for the running one to finish;
                    // it only raises RequestClose.
                    Events.RaiseEvent(this, RequestClose);
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
            Tracer.TraceVerboseLeaving();
        }

        public event EventHandler<UpdateStatusEventArgs> UpdateStatus;
        public event EventHandler RequestPushedUpdate;
        public event EventHandler RequestForcedUpdate;
        public event EventHandler RequestSwapOnlyUpdate;
        public event EventHandler RequestClose;

        private void StartStateMachineIfNeeded()
        {
            Tracer.TraceVerboseEntered();

            // While a task is still running, the existing context keeps serving requests. Only a
            // missing or completed task falls through.
            if (currentStateMachine != null && !currentStateMachine.IsCompleted)
            {
                Tracer.TraceVerboseLeaving();
                return;
            }

            // The user's database type is read again on each run, so it only changes when a new
            // context is created. Passing this lets the context reach the request events.
            currentContext = orchestratorContextFactory.CreateContext(databaseGeneration, currentUserManager.GetCurrentUserDatabaseType(), this);
            // Handlers are attached before the task starts, so reports made as soon as Process
            // begins reach them.
            RegisterEvents();

            // The lambda reads the currentContext field rather than a captured local. The task is
            // tied to the context's CloseRequested token: if that token is cancelled before the
            // task is scheduled, the body does not run.
            currentStateMachine = new Task(() => {
                try
                {
                    IOrchestratorStateMachine orchestratorStateMachine = DependencyInjection.Resolve<IOrchestratorStateMachine>();
                    Tracer.TraceInformation("{0} - database update state machine is started.", databaseGeneration);
                    // Process runs the whole update on this task's thread. Thread aborts and
                    // cancellations end it quietly with no status event; any other exception is
                    // reported as a failure below.
                    orchestratorStateMachine.Process(currentContext);
                }
                catch (System.Threading.ThreadAbortException)
                {
                }
                catch (OperationCanceledException)
                {
                }
                catch (Exception e)
                {
                    Tracer.TraceException(e, "{0} - state machine stopped unexpectedly.", databaseGeneration);
                    try
                    {
                        // The failure becomes an Idle snapshot with a Failure result: code 0, the
                        // exception message, and the forced flag from the last reported mode. This
                        // write does not take the event lock.
                        currentEventArgs = new UpdateStatusEventArgs(ProcessStep.Idle, new UpdateResult(UpdateResultType.Failure, DateTime.Now, new UpdateError(0, e.Message, null), currentUpdateIsForced ?? false), null);
                        LogAndRaiseUpdateStatusEvent();
                    }
                    catch (Exception exception)
                    {
                        // A failure while reporting is only traced, so nothing escapes the task.
                        Tracer.TraceException(exception, "Could not report failing state.");
                    }
                }
                finally
                {
                    Tracer.TraceInformation("{0} - database update state machine is done.", databaseGeneration);
                    // The finally block runs after a normal end, a cancellation or a failure. It
                    // executes while the task is not yet completed, so StartStateMachineIfNeeded
                    // cannot have replaced currentContext yet, and the handlers come off the same
                    // context they were attached to.
                    UnregisterEvents();
                    (currentContext as IDisposable)?.Dispose();
                    currentContext = null;
                }
            }, currentContext.CloseRequested);

            // Start schedules the body and returns at once, so the client call does not wait for
            // the update.
            currentStateMachine.Start();

            Tracer.TraceVerboseLeaving();
        }

        private void RegisterEvents()
        {
            currentContext.DatabaseUpdate.PatchesRequestAndDownloadProgress += OnDatabaseUpdatePatchesRequestAndDownloadProgress;
            currentContext.DatabaseUpdate.PatchesInstallProgress += OnDatabaseUpdatePatchesInstallProgress;
            currentContext.ContextStatus += OnCurrentContextContextStatus;
        }

        private void UnregisterEvents()
        {
            currentContext.DatabaseUpdate.PatchesRequestAndDownloadProgress -= OnDatabaseUpdatePatchesRequestAndDownloadProgress;
            currentContext.DatabaseUpdate.PatchesInstallProgress -= OnDatabaseUpdatePatchesInstallProgress;
            currentContext.ContextStatus -= OnCurrentContextContextStatus;
        }

        private void OnDatabaseUpdatePatchesRequestAndDownloadProgress(object sender, PatchesDownloadProgressEventArgs patchesDownloadProgressEventArgs)
        {
            Tracer.TraceVerboseEntered();

            LogDatabaseUpdatePatchesRequestAndDownload(patchesDownloadProgressEventArgs);

            lock (eventLockObject)
            {
                // A report without a Result is recorded as Failure.
                UpdateResultType updateResultType = patchesDownloadProgressEventArgs.Result.HasValue ? UpdateResultTypeConverter.ConvertFromResult(patchesDownloadProgressEventArgs.Result.Value) : UpdateResultType.Failure;
                // The error comes from each download report and overwrites the one recorded
                // before. The install handler later reuses it.
                UpdateError updateError = UpdateErrorConverter.ConvertFromDownloadError(patchesDownloadProgressEventArgs.Error);
                var isForcedUpdate = currentUpdateIsForced.HasValue && currentUpdateIsForced.Value;
                currentUpdateResult = new UpdateResult(updateResultType, DateTime.Now, updateError, isForcedUpdate);
                // LastUpdateResult is carried over unchanged; the step and progress follow the
                // report.
                currentEventArgs = new UpdateStatusEventArgs(
                    GetProcessStep(patchesDownloadProgressEventArgs.Step),
                    currentEventArgs != null ? currentEventArgs.LastUpdateResult : null,
                    GetProcessProgress(patchesDownloadProgressEventArgs.Progress)
                );
            }

            // A finished download with AlreadyUpToDate updates the result and snapshot but raises
            // no event. For example, when nothing needs downloading, clients only see the later
            // status events.
            if (patchesDownloadProgressEventArgs.Step == DownloadStep.DownloadFinished &&
                patchesDownloadProgressEventArgs.Result != null &&
                patchesDownloadProgressEventArgs.Result.Value == DatabaseUpdate.Result.AlreadyUpToDate)
            {
                Tracer.TraceVerboseLeaving();
                return;
            }

            LogAndRaiseUpdateStatusEvent();

            Tracer.TraceVerboseLeaving();
        }

        private void OnDatabaseUpdatePatchesInstallProgress(object sender, PatchesInstallProgressEventArgs patchesInstallProgressEventArgs)
        {
            Tracer.TraceVerboseEntered();

            LogDatabaseUpdatePatchesInstall(patchesInstallProgressEventArgs);

            lock (eventLockObject)
            {
                UpdateResultType updateResultType = patchesInstallProgressEventArgs.Result.HasValue ? UpdateResultTypeConverter.ConvertFromResult(patchesInstallProgressEventArgs.Result.Value) : UpdateResultType.Failure;
                // Install reports carry no error of their own, so the error from the last download
                // report, or null, is kept.
                UpdateError updateError = currentUpdateResult != null ? currentUpdateResult.UpdateError : null;
                var isForcedUpdate = currentUpdateIsForced.HasValue && currentUpdateIsForced.Value;
                currentUpdateResult = new UpdateResult(updateResultType, DateTime.Now, updateError, isForcedUpdate);
                currentEventArgs = new UpdateStatusEventArgs(
                    GetProcessStep(patchesInstallProgressEventArgs.Step),
                    currentEventArgs != null ? currentEventArgs.LastUpdateResult : null,
                    GetProcessProgress(patchesInstallProgressEventArgs.Progress)
                );
            }

            // Unlike download reports, every install report raises UpdateStatus.
            LogAndRaiseUpdateStatusEvent();

            Tracer.TraceVerboseLeaving();
        }

        private void LogDatabaseUpdatePatchesRequestAndDownload(PatchesDownloadProgressEventArgs patchesDownloadProgressEventArgs)
        {
            if (patchesDownloadProgressEventArgs != null)
            {
                LogDatabaseUpdateEvent("request and download", patchesDownloadProgressEventArgs.Step.ToString(), patchesDownloadProgressEventArgs.Result);
                return;
            }
            LogDatabaseUpdateEvent("request and download", null, null);
        }

        private void LogDatabaseUpdatePatchesInstall(PatchesInstallProgressEventArgs patchesInstallProgressEventArgs)
        {
            if (patchesInstallProgressEventArgs != null)
            {
                LogDatabaseUpdateEvent("install", patchesInstallProgressEventArgs.Step.ToString(), patchesInstallProgressEventArgs.Result);
                return;
            }
            LogDatabaseUpdateEvent("install", null, null);
        }

        /// <summary>
        /// With step "DownloadFinished" and a Result of AlreadyUpToDate, the message ends "reported
        /// [Step: DownloadFinished, Result: AlreadyUpToDate]."; with no result, it ends after the
        /// step. A null step gives "reported: null."
        /// </summary>
        private void LogDatabaseUpdateEvent(string method, string step, DatabaseUpdate.Result? result)
        {
            var message = $"{databaseGeneration} - database update {method} reported: null.";
            if (step != null)
            {
                message = $"{databaseGeneration} - database update {method} reported [Step: {step}{(result != null ? $", Result: {result.Value}" : string.Empty)}].";
            }
            Tracer.TraceVerbose(message);
        }

        /// <summary>
        /// A null progress returns null, which clears the snapshot's progress. The forced flag is
        /// copied from the current mode, not from the report.
        /// </summary>
        private ProcessProgress GetProcessProgress(Progress progress)
        {
            if (progress == null)
            {
                return null;
            }
            return new ProcessProgress(
                progress.ProgressPercentage,
                progress.CurrentPatchIndex,
                progress.TotalPatches,
                currentUpdateIsForced.HasValue && currentUpdateIsForced.Value
            );
        }

        /// <summary>
        /// DownloadFinished is reported as still DownloadInProgress. An unmapped step throws inside
        /// the event handler, back into whatever raised the report.
        /// </summary>
        private ProcessStep GetProcessStep(DownloadStep downloadStep)
        {
            switch (downloadStep)
            {
                case DownloadStep.RequestInProgress:
                    return ProcessStep.RequestInProgress;
                case DownloadStep.DownloadInProgress:
                case DownloadStep.DownloadFinished:
                    return ProcessStep.DownloadInProgress;
                default:
                    throw new ArgumentOutOfRangeException("downloadStep");
            }
        }

        /// <summary>
        /// Both install steps map to InstallInProgress, and any other value throws.
        /// </summary>
        private ProcessStep GetProcessStep(InstallStep installStep)
        {
            if (installStep == DatabaseUpdate.InstallStep.InstallInProgress || installStep == DatabaseUpdate.InstallStep.InstallFinished)
            {
                return ProcessStep.InstallInProgress;
            }
            throw new ArgumentOutOfRangeException("installStep");
        }

        /// <summary>
        /// Idle publishes the run's result and raises an event. Pushed and forced starts record the
        /// mode and clear the last result without raising. Swap steps raise with no progress. An
        /// unknown step throws.
        /// </summary>
        private void OnCurrentContextContextStatus(object sender, ContextStatusEventArgs contextStatusEventArgs)
        {
            Tracer.TraceVerboseEntered();

            Tracer.TraceVerbose("{0} - current orchestrator context reported status: {1}.", databaseGeneration, contextStatusEventArgs == null ? "null" : contextStatusEventArgs.ContextProcessStep.ToString());

            if (contextStatusEventArgs != null)
            {
                switch (contextStatusEventArgs.ContextProcessStep)
                {
                    case ContextProcessStep.Idle:
                        // The result is moved into the snapshot before the step change, so the
                        // Idle event raised next already carries it.
                        SetCurrentUpdateResultAsLastUpdated();
                        SetProcessStepAndRaiseEvent(ProcessStep.Idle);
                        break;

                    case ContextProcessStep.PushedUpdateInProgress:
                        currentUpdateIsForced = false;
                        // No event is raised here; clients see the cleared result with the next
                        // progress or status event.
                        ClearLastUpdateResult();
                        break;

                    case ContextProcessStep.ForcedUpdateInProgress:
                        currentUpdateIsForced = true;
                        ClearLastUpdateResult();
                        break;

                    case ContextProcessStep.ReadyForSwap:
                        SetProcessStepAndRaiseEvent(ProcessStep.ReadyForSwap);
                        break;

                    case ContextProcessStep.SwapInProgress:
                        SetProcessStepAndRaiseEvent(ProcessStep.SwapInProgress);
                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }
            }

            Tracer.TraceVerboseLeaving();
        }

        private void SetCurrentUpdateResultAsLastUpdated()
        {
            lock (eventLockObject)
            {
                if (currentEventArgs != null)
                {
                    // The result and progress are cloned into the new snapshot. Resetting
                    // currentUpdateResult means a later Idle with no new reports publishes a null
                    // last result.
                    currentEventArgs = new UpdateStatusEventArgs(currentEventArgs.ProcessStep, CloneOrNull(currentUpdateResult), CloneOrNull(currentEventArgs.CurrentProgress));
                }
                currentUpdateResult = null;
            }
        }

        private void ClearLastUpdateResult()
        {
            lock (eventLockObject)
            {
                if (currentEventArgs != null)
                {
                    currentEventArgs = new UpdateStatusEventArgs(currentEventArgs.ProcessStep, null, CloneOrNull(currentEventArgs.CurrentProgress));
                }
            }
        }

        private void SetProcessStepAndRaiseEvent(ProcessStep processStep, ProcessProgress progress = null)
        {
            lock (eventLockObject)
            {
                // The progress parameter defaults to null, so each step change from context status
                // drops the current progress.
                currentEventArgs = new UpdateStatusEventArgs(processStep, currentEventArgs != null ? CloneOrNull(currentEventArgs.LastUpdateResult) : null, progress);
            }
            LogAndRaiseUpdateStatusEvent();
        }

        private void LogAndRaiseUpdateStatusEvent()
        {
            // currentEventArgs is read outside the event lock here, after the caller has released
            // it.
            string currentProgress = FormatCurrentProgress(currentEventArgs.CurrentProgress);
            string lastUpdateResult = FormatLastUpdateResult(currentEventArgs.LastUpdateResult);
            Tracer.TraceInformation("{0} - Update status event triggered [CurrentProgress={1}, ProcessStep={2}, LastUpdateResult={3}].",
                databaseGeneration, currentProgress, currentEventArgs.ProcessStep, lastUpdateResult);
            Events.RaiseEvent(this, UpdateStatus, currentEventArgs);
        }

        private string FormatLastUpdateResult(UpdateResult lastUpdateResult)
        {
            if (lastUpdateResult == null)
            {
                return "null";
            }

            string updateError = FormatUpdateError(lastUpdateResult.UpdateError);

            return string.Format("[UpdateResultType={0}, ResultDateTime={1}, IsForcedUpdate={2}, UpdateError={3}]",
                lastUpdateResult.UpdateResultType, lastUpdateResult.ResultDateTime, lastUpdateResult.IsForcedUpdate, updateError);
        }

        private string FormatCurrentProgress(ProcessProgress currentProgress)
        {
            if (currentProgress == null)
            {
                return "null";
            }

            return string.Format("[IsForcedUpdate={0}, Progress={1}, CurrentPatchIndex={2}, TotalPatches={3}]",
                currentProgress.IsForcedUpdate, currentProgress.Progress, currentProgress.CurrentPatchIndex, currentProgress.TotalPatches);
        }

        private string FormatUpdateError(UpdateError updateError)
        {
            if (updateError == null)
            {
                return "null";
            }

            return string.Format("[Code={0}, CentralSystemFault={1}, Message={2}]", updateError.Code, updateError.CentralSystemFault, updateError.Message);
        }

        /// <summary>
        /// Null stays null. Otherwise the result is whatever Clone returns, cast back to T.
        /// </summary>
        private static T CloneOrNull<T>(T original) where T : class, ICloneable
        {
            if (original == null)
            {
                return null;
            }
            return (T)original.Clone();
        }

        /// <summary>
        /// The client lock guards the public entry points; the event lock guards the snapshot and
        /// result fields.
        /// </summary>
        private readonly object clientCallLockObject = new object();
        private readonly object eventLockObject = new object();
    }
}
