/*
 * Polls a state retriever on a background task every 200 ms for finished central data readings.
 * For each newer reading it maps the chassis identifier with AutoMapper and raises
 * CentralDataUpdated with that identifier and the reading's creation date.
 * SubscribeToCentralDataReading creates the retriever, cancellation source and task, and
 * UnsubscribeToCentralDataReading cancels, waits and clears them; when the loop fails it calls
 * both in turn to rebuild itself. Dispose unsubscribes once and marks the instance disposed, after
 * which both methods throw. The last delivered reading survives resubscription, so it is not
 * reported twice.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

using JetBrains.Annotations;

using SeldeVan.Baf.StateProvider;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Entities;
using SeldeVan.Waf.Common.States.ProductIdentificationStates;

namespace SeldeVan.TechTool.BusinessOrchestrator.Proxies.StateProvider
{
    using AutoMapper;

    using ChassisId = SeldeVan.Waf.Common.ChassisId;

    /// <summary>
    /// Defines the <see cref="SeldeVan.TechTool.BusinessOrchestrator.Proxies.StateProvider.StateProviderWatcherProxy" />
    /// </summary>
    public class StateProviderWatcherProxy : IStateProviderWatcherProxy
    {
        #region Fields

        /// <summary>
        /// Defines whether this instance is disposed.
        /// </summary>
        private bool isDisposed;

        /// <summary>
        /// Defines the state provider factory.
        /// </summary>
        private readonly IStateProviderFactory stateProviderFactory;

        /// <summary>
        /// Defines the retriever to be used.
        /// </summary>
        private IStateRetriever stateRetriever;

        /// <summary>
        /// Defines the instance to manage the cancellation request.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource;

        /// <summary>
        /// Defines the instance to control the cancellation token.
        /// </summary>
        private CancellationToken? cancellationToken;

        /// <summary>
        /// Defines the task basis for Subscription mechanism.
        /// </summary>
        private Task task;

        /// <summary>
        /// Defines the state instance.
        /// </summary>
        private CentralDataReadingState lastCentralDataReadingStateRetrieved;

        /// <summary>
        /// Converts the retrieved chassis identifier into the application's model type inside the
        /// polling loop.
        /// </summary>
        protected IMapper Mapper;

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="StateProviderWatcherProxy"/> class.
        /// </summary>
        /// <param name="stateProviderFactory">The state provider factory.</param>
        /// <param name="mapper">The mapper service.</param>
        public StateProviderWatcherProxy([NotNull] IStateProviderFactory stateProviderFactory, IMapper mapper)
        {
            if (stateProviderFactory == null)
            {
                throw new ArgumentNullException(nameof(stateProviderFactory));
            }

            this.stateProviderFactory = stateProviderFactory;
            this.Mapper = mapper;
        }

        #region IStateProviderWatcherProxy Members

        /// <summary>
        /// Defines the CentralDataUpdated event.
        /// </summary>
        public event CentralDataReadingEventHandler CentralDataUpdated;

        /// <summary>
        /// The Subscribe event.
        /// </summary>
        public void SubscribeToCentralDataReading()
        {
            if (this.isDisposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            // A new retriever is taken on every subscription because unsubscribing sets the field
            // to null.
            this.stateRetriever = this.stateProviderFactory.GetRetriever();

            this.cancellationTokenSource = new CancellationTokenSource();
            // The token is kept in a nullable field so the loop and unsubscribing can tell whether
            // a subscription is active; clearing it also ends the loop through the HasValue check.
            this.cancellationToken = this.cancellationTokenSource.Token;

            this.task = Task.Factory.StartNew(
                () =>
                    {
                        try
                        {
                            // Runs until cancellation is requested or the token field is cleared.
                            while (this.cancellationToken.HasValue && !this.cancellationToken.Value.IsCancellationRequested)
                            {
                                var centralDataReadingStateRetrieved = this.stateRetriever.Retrieve<CentralDataReadingState>();
                                // A null result (nothing stored yet) and readings that are not
                                // Finished are skipped, and the loop sleeps and retries.
                                if (centralDataReadingStateRetrieved != null && centralDataReadingStateRetrieved.Status == ReadingStatus.Finished)
                                {
                                    // The same stored state is retrieved every 200 ms, so only a
                                    // strictly later creation date is reported. For example, with
                                    // a last reading at time T, a reading at T plus five seconds
                                    // is raised, while another read of the T reading is ignored.
                                    if (this.lastCentralDataReadingStateRetrieved == null ||
                                        this.lastCentralDataReadingStateRetrieved.CreateDate < centralDataReadingStateRetrieved.CreateDate)
                                    {
                                        var chassis = this.Mapper.Map<ChassisId, Model.Entities.ChassisId>(centralDataReadingStateRetrieved.ChassisId);
                                        // Mapping runs first, so a mapping failure leaves the last
                                        // reading unchanged and it is tried again after the
                                        // restart. Storing before raising means a throwing handler
                                        // does not cause the same reading to be raised again.
                                        this.lastCentralDataReadingStateRetrieved = centralDataReadingStateRetrieved;
                                        this.RaiseCentralDataUpdated(chassis, centralDataReadingStateRetrieved.CreateDate);
                                    }
                                }

                                // Sets the polling rate at about five retrievals per second.
                                Thread.Sleep(200);
                            }
                        }
                        catch (Exception exception)
                        {
                            // Exceptions from retrieving, mapping or event handlers all end the
                            // loop here.
                            Tracer.TraceWarning("Asynchronous Task failed. '{0}'.", exception.Message);

                            Tracer.TraceInformation("Trying to Recreate Task....");

                            // Unsubscribing clears the old fields, so the call below starts a
                            // fresh retriever, cancellation source and task; this task then ends
                            // once the call returns.
                            this.UnsubscribeToCentralDataReading();

                            this.SubscribeToCentralDataReading();
                        }
                    },
                this.cancellationToken.Value);

            Tracer.TraceInformation("Subscribed to CentralDataReadingState");
        }

        /// <summary>
        /// The UnSubscribe event.
        /// </summary>
        public void UnsubscribeToCentralDataReading()
        {
            if (this.isDisposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            try
            {
                // Nothing has to be cancelled if no subscription was made, so repeated calls still
                // reach the reset below.
                if (this.cancellationTokenSource != null && this.task != null && this.cancellationToken.HasValue)
                {
                    this.cancellationTokenSource.Cancel();
                    if (Task.CurrentId != this.task.Id)
                    {
                        this.task.Wait();
                    }
                }
            }
            catch (Exception exception)
            {
                // A failure to cancel or wait is only traced, and the fields are still cleared
                // below.
                Tracer.TraceWarning("Failed to Cancel Asynchronous Task. Message: '{0}'.", exception.Message);
            }

            // Clearing every field lets a later subscription start from scratch.
            this.task = null;
            this.cancellationTokenSource = null;
            this.cancellationToken = null;
            this.stateRetriever = null;

            Tracer.TraceInformation("Unsubscribed to CentralDataReadingState");
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposes this instance.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // The finalizer is suppressed because cleanup has already run.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Finalizes an instance of the <see cref="StateProviderWatcherProxy"/> class.
        /// </summary>
        ~StateProviderWatcherProxy()
        {
            // Passing false makes Dispose(bool) return at once, so the finalizer never touches the
            // task or retriever.
            this.Dispose(false);
        }

        #endregion

        /// <summary>
        /// The raise central data updated event.
        /// </summary>
        /// <param name="chassisId">The chassis Id.</param>
        /// <param name="creationDate">The creation date of the information.</param>
        private void RaiseCentralDataUpdated(Model.Entities.ChassisId chassisId, DateTime creationDate)
        {
            // Copying the delegate means the null check and the call see the same subscriber list
            // even if it changes in between.
            var handler = this.CentralDataUpdated;

            if (handler != null)
            {
                // Handlers run on the polling task's thread, and an exception from them restarts
                // the subscription.
                handler(this, new CentralDataReadingEventArgs(chassisId, creationDate));
            }
        }

        /// <summary>
        /// The dispose method. Used by both <see cref="IDisposable"/> and Destructor implementations.
        /// </summary>
        /// <param name="isDisposing">Indicates that this method was called by the Dispose method (if <value>true</value>)</param>
        private void Dispose(bool isDisposing)
        {
            // A second Dispose call returns here, as does the finalizer path.
            if (this.isDisposed || !isDisposing)
            {
                return;
            }

            this.UnsubscribeToCentralDataReading();

            // This is set only after unsubscribing, because UnsubscribeToCentralDataReading throws
            // once the instance is marked disposed.
            this.isDisposed = true;
        }
    }
}
