/*
 * Turns outside requests into signals that update code can wait on, and reports that code's
 * progress as status events. Handlers subscribed to IOrchestratorEvents set manual-reset events
 * for pushed, forced and swap-only updates, and cancel a token when close is requested. The update
 * code waits on these handles and reports its steps through ReadyForSwap, SwapInProcess, the start
 * methods and Idle, each of which raises ContextStatus. Update requests stay signaled until Idle
 * clears them, while the close token is never reset. The failed-pushed-update flag is set only by
 * PushedUpdateFailed and is cleared only when a pushed or forced update starts.
 */
using System;
using System.Threading;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.Core.Common;
using SeldeVan.Waf.ApciDbUpdate.Core.Common.Infrastructure;
using SeldeVan.Waf.ApciDbUpdate.Core.DatabaseFiles;
using SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate;
using SeldeVan.Waf.ApciDbUpdate.Core.SwapLogic;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Orchestration
{
    /// <summary>
    /// Owns three wait handles and a token source, which are released only through Dispose.
    /// </summary>
    internal class OrchestratorContext : IOrchestratorContext, IDisposable
    {
        /// <summary>
        /// Not readonly because Dispose clears it after unsubscribing.
        /// </summary>
        private IOrchestratorEvents orchestratorEvents;
        private bool disposed;
        /// <summary>
        /// Starts false, is cleared by both start methods and is set by PushedUpdateFailed; Idle
        /// and the swap steps leave it unchanged.
        /// </summary>
        private bool wasLastUpdateAFailedPushedUpdate;
        /// <summary>
        /// Manual-reset, so once set the handle stays signaled for every waiter until Idle calls
        /// ResetRequests.
        /// </summary>
        private readonly ManualResetEvent pushedUpdateRequested = new ManualResetEvent(false);
        private readonly ManualResetEvent forcedUpdateRequested = new ManualResetEvent(false);
        private readonly ManualResetEvent swapOnlyUpdateRequested = new ManualResetEvent(false);
        /// <summary>
        /// Cancelled by a close request; a token that is cancelled cannot be reset, so shutdown is
        /// one-way.
        /// </summary>
        private readonly CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();

        /// <summary>
        /// Initializes a new instance of the <see cref="OrchestratorContext"/> class.
        /// </summary>
        /// <param name="databaseGeneration">The database generation.</param>
        /// <param name="databaseFilesManager">The database files manager.</param>
        /// <param name="databaseUpdate">The database update.</param>
        /// <param name="swapLogic">The swap logic.</param>
        /// <param name="settings">The orchestrator context settings.</param>
        /// <param name="orchestratorEvents">The orchestrator events.</param>
        public OrchestratorContext(DatabaseGeneration databaseGeneration, IDatabaseFilesManager databaseFilesManager, IDatabaseUpdate databaseUpdate, ISwapLogic swapLogic, IOrchestratorContextSettings settings, IOrchestratorEvents orchestratorEvents)
        {
            // Every dependency except databaseGeneration is checked before any handler is
            // subscribed, so a failed check throws without leaving this instance attached to the
            // event source.
            if (databaseFilesManager == null)
            {
                throw new ArgumentNullException(nameof(databaseFilesManager));
            }

            if (databaseUpdate == null)
            {
                throw new ArgumentNullException(nameof(databaseUpdate));
            }

            if (swapLogic == null)
            {
                throw new ArgumentNullException(nameof(swapLogic));
            }

            if (settings == null)
            {
                throw new ArgumentNullException(nameof(settings));
            }

            if (orchestratorEvents == null)
            {
                throw new ArgumentNullException(nameof(orchestratorEvents));
            }

            // Must be assigned before RegisterEvents, which reads this field and subscribes
            // nothing if it is null.
            this.orchestratorEvents = orchestratorEvents;

            // The handlers touch only the wait handles and the token source, and the field
            // initializers have already created these, so a request raised before the properties
            // below are set is still recorded.
            this.RegisterEvents();

            this.DatabaseGeneration = databaseGeneration;
            this.DatabaseFilesManager = databaseFilesManager;
            this.DatabaseUpdate = databaseUpdate;
            this.SwapLogic = swapLogic;
            this.Settings = settings;
        }

        /// <summary>
        /// Resets the requests.
        /// </summary>
        private void ResetRequests()
        {
            // Clears only the update requests; a close request stays cancelled.
            this.pushedUpdateRequested.Reset();
            this.forcedUpdateRequested.Reset();
            this.swapOnlyUpdateRequested.Reset();
        }

        /// <summary>
        /// Gets the database generation.
        /// </summary>
        /// <value>
        /// The database generation.
        /// </value>
        public DatabaseGeneration DatabaseGeneration { get; private set; }

        /// <summary>
        /// Gets the database files manager.
        /// </summary>
        public IDatabaseFilesManager DatabaseFilesManager { get; private set; }

        /// <summary>
        /// Gets the database update.
        /// </summary>
        public IDatabaseUpdate DatabaseUpdate { get; private set; }

        /// <summary>
        /// Gets the swap logic.
        /// </summary>
        public ISwapLogic SwapLogic { get; private set; }

        /// <summary>
        /// Gets the settings.
        /// </summary>
        public IOrchestratorContextSettings Settings { get; private set; }

        /// <summary>
        /// Gets the event that is signaled when a pushed update has been requested.
        /// </summary>
        public System.Threading.WaitHandle PushedUpdateRequested { get { return this.pushedUpdateRequested; } }

        /// <summary>
        /// Gets the event that is signaled when a forced update has been requested.
        /// </summary>
        public System.Threading.WaitHandle ForcedUpdateRequested { get { return this.forcedUpdateRequested; } }

        /// <summary>
        /// Gets the event that is signaled when a swap only update has been requested.
        /// </summary>
        public System.Threading.WaitHandle SwapOnlyUpdateRequested { get { return this.swapOnlyUpdateRequested; } }

        /// <summary>
        /// Gets the event that is signaled when application shutdown has been requested.
        /// </summary>
        public CancellationToken CloseRequested { get { return this.cancellationTokenSource.Token; } }

        /// <summary>
        /// The context status changed.
        /// </summary>
        public event EventHandler<ContextStatusEventArgs> ContextStatus;

        /// <summary>
        /// Called when context is ready for swap.
        /// </summary>
        public void ReadyForSwap()
        {
            // Raises ContextStatus with ReadyForSwap; no request state or failure flag changes
            // here.
            Tracer.TraceVerboseEntered();
            // Inform about database ready for swap
            Events.RaiseEvent(this, this.ContextStatus, this.GetEventArgs(ContextProcessStep.ReadyForSwap));
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Called when swap in process.
        /// </summary>
        public void SwapInProcess()
        {
            // Raises ContextStatus with SwapInProgress and changes no request or flag state.
            Tracer.TraceVerboseEntered();
            // Inform about swap in progress
            Events.RaiseEvent(this, this.ContextStatus, this.GetEventArgs(ContextProcessStep.SwapInProgress));
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Called when starting pushed update process.
        /// </summary>
        public void StartPushedUpdateProcess()
        {
            Tracer.TraceVerboseEntered();

            // Cleared before the event is raised, so a listener that calls
            // WasLastUpdateAFailedPushedUpdate during the event already reads false.
            this.wasLastUpdateAFailedPushedUpdate = false;
            Events.RaiseEvent(this, this.ContextStatus, this.GetEventArgs(ContextProcessStep.PushedUpdateInProgress));
            
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Called when pushed update process failed.
        /// </summary>
        public void PushedUpdateFailed()
        {
            Tracer.TraceVerboseEntered();

            // Raises no status event, so listeners see no change until the next step is reported;
            // the flag stays true through Idle until a pushed or forced update starts.
            this.wasLastUpdateAFailedPushedUpdate = true;

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Called when starting forced update process.
        /// </summary>
        public void StartForcedUpdateProcess()
        {
            Tracer.TraceVerboseEntered();

            // A forced update also clears an earlier pushed failure, so afterwards
            // WasLastUpdateAFailedPushedUpdate returns false until PushedUpdateFailed is called
            // again.
            this.wasLastUpdateAFailedPushedUpdate = false;
            Events.RaiseEvent(this, this.ContextStatus, this.GetEventArgs(ContextProcessStep.ForcedUpdateInProgress));
            
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Called when returning to Idle status.
        /// </summary>
        public void Idle()
        {
            Tracer.TraceVerboseEntered();
            // Inform about idle status
            this.ResetRequests();
            // Requests are reset before Idle is raised, so a request that arrives during an update
            // is dropped, while one set by an Idle listener or later stays pending.
            Events.RaiseEvent(this, this.ContextStatus, this.GetEventArgs(ContextProcessStep.Idle));
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Gets a value indicating whether last update was a failed pushed update.
        /// </summary>
        /// <returns>
        ///   True if last update was a failed pushed update; otherwise false.
        /// </returns>
        public bool WasLastUpdateAFailedPushedUpdate()
        {
            // Reports only the most recent pushed or forced start: a pushed failure followed by a
            // forced start returns false.
            return this.wasLastUpdateAFailedPushedUpdate;
        }

        /// <summary>
        /// Gets the event arguments.
        /// </summary>
        /// <param name="contextProcessStep">The context process step.</param>
        /// <returns>The event arguments</returns>
        private ContextStatusEventArgs GetEventArgs(ContextProcessStep contextProcessStep)
        {
            // A new argument object is built for every raise, so listeners never share one
            // instance.
            return new ContextStatusEventArgs
            {
                ContextProcessStep = contextProcessStep
            };
        }

        private void RegisterEvents()
        {
            // The field is non-null from the constructor until Dispose sets it to null.
            if (this.orchestratorEvents != null)
            {
                this.orchestratorEvents.RequestPushedUpdate += this.OnRequestPushedUpdate;
                this.orchestratorEvents.RequestForcedUpdate += this.OnRequestForcedUpdate;
                this.orchestratorEvents.RequestSwapOnlyUpdate += this.OnRequestSwapOnlyUpdate;
                this.orchestratorEvents.RequestClose += this.OnRequestClose;
            }
        }

        private void UnregisterEvents()
        {
            if (this.orchestratorEvents != null)
            {
                // Removes the same handlers that RegisterEvents added, so the event source no
                // longer holds a reference to this instance.
                this.orchestratorEvents.RequestPushedUpdate -= this.OnRequestPushedUpdate;
                this.orchestratorEvents.RequestForcedUpdate -= this.OnRequestForcedUpdate;
                this.orchestratorEvents.RequestSwapOnlyUpdate -= this.OnRequestSwapOnlyUpdate;
                this.orchestratorEvents.RequestClose -= this.OnRequestClose;
            }
        }

        /// <summary>
        /// Setting a handle that is already signaled has no further effect, so two pushed requests
        /// before Idle lead to one update.
        /// </summary>
        private void OnRequestPushedUpdate(object sender, EventArgs args)
        {
            this.pushedUpdateRequested.Set();
        }

        private void OnRequestForcedUpdate(object sender, EventArgs args)
        {
            // A forced request is recorded apart from the others, so the waiting code can see
            // several kinds of request signaled at once.
            this.forcedUpdateRequested.Set();
        }

        private void OnRequestSwapOnlyUpdate(object sender, EventArgs args)
        {
            this.swapOnlyUpdateRequested.Set();
        }

        private void OnRequestClose(object sender, EventArgs args)
        {
            // Any code waiting on CloseRequested is woken; a second close request has no further
            // effect.
            this.cancellationTokenSource.Cancel();
        }

        public void Dispose()
        {
            this.Dispose(true);
            // Because cleanup has already run, the finalizer is suppressed.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag makes a second Dispose do nothing, so the handles and token source are
            // never disposed twice.
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Handlers are removed before the handles are disposed, so later requests from
                    // the event source no longer call Set on disposed handles.
                    this.UnregisterEvents();
                    this.orchestratorEvents = null;
                    this.DatabaseFilesManager = null;
                    this.DatabaseUpdate = null;
                    this.SwapLogic = null;
                    this.Settings = null;
                    this.pushedUpdateRequested.Dispose();
                    this.forcedUpdateRequested.Dispose();
                    this.swapOnlyUpdateRequested.Dispose();
                    this.cancellationTokenSource.Dispose();
                }

                // Set whether or not managed cleanup ran, so a later call skips the whole body.
                this.disposed = true;
            }
        }
    }
}
