/*
 * Shared two-phase flow for forced and pushed updates. It starts the patch request and download on
 * the context's DatabaseUpdate, then blocks until a DownloadFinished progress event or a close
 * request. If that succeeds, it does the same for install and InstallFinished. Progress handlers
 * store the latest event args in fields and set per-run ManualResetEvents. DoProcess therefore
 * hooks the handlers and creates the events before starting either phase. Each normal return goes
 * to the subclass's GetSwapState, whether the update installed, found nothing or failed. Cleanup
 * runs once the try block is entered.
 */
using System;
using System.Threading;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration.State
{
    internal abstract class DatabaseUpdateBase : OrchestratorState
    {
        /// <summary>
        /// Positions in the handle array built in WaitForCompletion; they must match its order.
        /// </summary>
        private const int CancellationIndex = 0;
        private const int UpdateEventIndex = 1;
        /// <summary>
        /// Created fresh in each DoProcess run, then disposed and nulled in Cleanup.
        /// </summary>
        private ManualResetEvent downloadDone;
        private ManualResetEvent installDone;
        /// <summary>
        /// Latest progress args from the handlers, reset to null at the start of each run. They are
        /// read as the phase outcome after the wait.
        /// </summary>
        private PatchesDownloadProgressEventArgs lastDownloadResult;
        private PatchesInstallProgressEventArgs lastInstallResult;
        /// <summary>
        /// True for forced runs. It is the flag passed to StartRequestAndDownloadPatches, and it
        /// stops failures from being reported as failed pushed updates.
        /// </summary>
        protected readonly bool IsForced;

        protected DatabaseUpdateBase(bool isForced)
        {
            IsForced = isForced;
        }

        public override bool IsEndState()
        {
            return false;
        }

        protected override OrchestratorState DoProcess(IOrchestratorContext context)
        {
            Tracer.TraceVerboseEntered();

            // Handlers are hooked before the download starts so no progress event of this run is
            // missed.
            RegisterEvents(context);

            downloadDone = new ManualResetEvent(false);
            installDone = new ManualResetEvent(false);
            lastDownloadResult = null;
            lastInstallResult = null;

            // If close was already requested, throw before any download is started.
            context.CloseRequested.ThrowIfCancellationRequested();

            try
            {
                // Completion is signalled through the progress handler setting downloadDone, not
                // by this call returning.
                context.DatabaseUpdate.StartRequestAndDownloadPatches(IsForced);
                try
                {
                    Tracer.TraceVerbose("{0} - Waiting for IDatabaseUpdate.StartRequestAndDownloadPatches(IsForced={1}) to complete.", context.DatabaseGeneration, IsForced);
                    WaitForCompletion(context, downloadDone);
                }
                catch (OperationCanceledException)
                {
                    // On close, the running download is cancelled before the cancellation
                    // propagates to the state machine.
                    context.DatabaseUpdate.CancelRequestAndDownloadPatches();
                    throw;
                }

                Tracer.TraceInformation("{0} - IDatabaseUpdate.StartRequestAndDownloadPatches(IsForced={1}) returned {2}.", context.DatabaseGeneration, IsForced, HasLastDownloadResult() ? lastDownloadResult.Result.ToString() : "null");

                // No result, AlreadyUpToDate and Failure all skip the install phase; only the
                // failure cases are reported.
                if (NoUpdatesOrNoDownloadResult())
                {
                    SetFailedUpdateStatusIfApplicable(context, lastDownloadResult?.Result);
                    Tracer.TraceVerboseLeaving();
                    return GetSwapState();
                }

                context.DatabaseUpdate.StartPatchesInstall();
                try
                {
                    Tracer.TraceVerbose("{0} - Waiting for IDatabaseUpdate.StartPatchesInstall() to complete.", context.DatabaseGeneration);
                    WaitForCompletion(context, installDone);
                }
                catch (OperationCanceledException)
                {
                    // On close, the running install is cancelled before rethrowing.
                    context.DatabaseUpdate.CancelPatchesInstall();
                    throw;
                }

                Tracer.TraceInformation("IDatabaseUpdate.StartPatchesInstall() returned {0}.", HasLastInstallResult() ? lastInstallResult.Result.ToString() : "null");

                // Same rule as the download phase: any of these outcomes leaves the files not
                // marked for swap.
                if (InstallFailedOrNoInstallResult())
                {
                    SetFailedUpdateStatusIfApplicable(context, lastInstallResult?.Result);
                    Tracer.TraceVerboseLeaving();
                    return GetSwapState();
                }

                // Reached only when install finished with a result other than AlreadyUpToDate or
                // Failure. PushedUpdate later checks this mark through IsReadyForSwap.
                context.DatabaseFilesManager.SetReadyForSwap();

                Tracer.TraceVerboseLeaving();
                return GetSwapState();
            }
            finally
            {
                // Runs on success, on the early returns and on cancellation. It deletes the
                // intermediate database, unhooks the handlers and disposes the events.
                Cleanup(context);
            }
        }

        private void Cleanup(IOrchestratorContext context)
        {
            context.DatabaseFilesManager.DeleteIntermediateDatabase();

            UnregisterEvents(context);

            if (downloadDone != null)
            {
                downloadDone.Dispose();
                downloadDone = null;
            }

            if (installDone != null)
            {
                installDone.Dispose();
                installDone = null;
            }
        }

        /// <summary>
        /// Only pushed runs report failure. A null result, meaning no event or an event without a
        /// result, counts as failure, while AlreadyUpToDate does not.
        /// </summary>
        private void SetFailedUpdateStatusIfApplicable(IOrchestratorContext context, Result? result)
        {
            Tracer.TraceVerboseEntered();

            if (!IsForced)
            {
                if ((result == null) || (result == Result.Failure))
                {
                    context.PushedUpdateFailed();
                }
            }

            Tracer.TraceVerboseLeaving();
        }

        private bool HasLastDownloadResult()
        {
            return (lastDownloadResult != null) && (lastDownloadResult.Result != null);
        }

        /// <summary>
        /// For example, a DownloadFinished event whose Result is null makes this true, so the
        /// install phase is skipped.
        /// </summary>
        private bool NoUpdatesOrNoDownloadResult()
        {
            return !HasLastDownloadResult() ||
                lastDownloadResult.Result == Result.AlreadyUpToDate ||
                lastDownloadResult.Result == Result.Failure;
        }

        private bool HasLastInstallResult()
        {
            return (lastInstallResult != null) && (lastInstallResult.Result != null);
        }

        private bool InstallFailedOrNoInstallResult()
        {
            return !HasLastInstallResult() ||
                lastInstallResult.Result == Result.AlreadyUpToDate ||
                lastInstallResult.Result == Result.Failure;
        }

        /// <summary>
        /// Blocks until either the close token or the phase event is signalled. Close returns as an
        /// OperationCanceledException; otherwise the method returns normally.
        /// </summary>
        private void WaitForCompletion(IOrchestratorContext context, ManualResetEvent updateEvent)
        {
            Tracer.TraceVerboseEntered();

            var waitHandles = new[] { context.CloseRequested.WaitHandle, updateEvent };
            var dbUpdateResult = WaitHandle.WaitAny(waitHandles);
            if (dbUpdateResult == WaitHandle.WaitTimeout)
            {
                throw new InvalidOperationException(string.Format("{0} - Database update flow (IsForced = {1}) never finished.", context.DatabaseGeneration, IsForced));
            }

            // WaitAny reports the lowest signalled index, so close wins when both handles are set
            // at once.
            if (dbUpdateResult == CancellationIndex)
            {
                Tracer.TraceInformation("{0} - DatabaseUpdateBase state stopped.", context.DatabaseGeneration);
                context.CloseRequested.ThrowIfCancellationRequested();
            }

            Tracer.TraceVerboseLeaving();
        }

        private void RegisterEvents(IOrchestratorContext context)
        {
            context.DatabaseUpdate.PatchesRequestAndDownloadProgress += OnDatabaseUpdatePatchesRequestAndDownloadProgress;
            context.DatabaseUpdate.PatchesInstallProgress += OnDatabaseUpdatePatchesInstallProgress;
        }

        private void UnregisterEvents(IOrchestratorContext context)
        {
            context.DatabaseUpdate.PatchesRequestAndDownloadProgress -= OnDatabaseUpdatePatchesRequestAndDownloadProgress;
            context.DatabaseUpdate.PatchesInstallProgress -= OnDatabaseUpdatePatchesInstallProgress;
        }

        private void OnDatabaseUpdatePatchesRequestAndDownloadProgress(object sender, PatchesDownloadProgressEventArgs patchesDownloadProgressEventArgs)
        {
            // Once the phase is marked done, later events are ignored so they cannot overwrite the
            // finishing args.
            if (!downloadDone.WaitOne(0))
            {
                lastDownloadResult = patchesDownloadProgressEventArgs;

                // Only the DownloadFinished step releases the wait; earlier steps just update
                // lastDownloadResult.
                if ((lastDownloadResult != null) && (lastDownloadResult.Step == DownloadStep.DownloadFinished))
                {
                    downloadDone.Set();
                }
            }
        }

        private void OnDatabaseUpdatePatchesInstallProgress(object sender, PatchesInstallProgressEventArgs patchesInstallProgressEventArgs)
        {
            if (!installDone.WaitOne(0))
            {
                lastInstallResult = patchesInstallProgressEventArgs;

                // Only InstallFinished releases the wait; earlier install steps just replace
                // lastInstallResult.
                if ((lastInstallResult != null) && (lastInstallResult.Step == InstallStep.InstallFinished))
                {
                    installDone.Set();
                }
            }
        }

        /// <summary>
        /// Next state after the flow ends, for every outcome that does not throw.
        /// </summary>
        protected abstract OrchestratorState GetSwapState();
    }
}
