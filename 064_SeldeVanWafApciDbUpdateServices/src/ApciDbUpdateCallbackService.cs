/*
 * Pushes the combined database update status to a duplex client that has subscribed.
 * RegisterUpdates stores the caller's callback channel and attaches OnUpdateStatus to the
 * UpdateStatus events of both the APCI and APCI Plus orchestrators. It also hooks the session
 * channel so that closing or faulting the channel unregisters. Each event re-reads both statuses,
 * merges them and sends the result to the stored client.
 */
using System;
using System.ServiceModel;
using SeldeVan.Waf.ApciDbUpdate.Core.Common.Infrastructure;
using SeldeVan.Waf.ApciDbUpdate.Core.Orchestration;
using SeldeVan.Waf.ApciDbUpdate.Services.Converters;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.ApciDbUpdate.Services {
    /// <summary>
    /// Per-session instancing gives each client its own callback field and its own event handlers.
    /// </summary>
    [ServiceBehavior(Namespace = "http://SeldeVan/Waf/ApciDbUpdate", InstanceContextMode = InstanceContextMode.PerSession, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class ApciDbUpdateCallbackService : IApciDbUpdateCallbackService {
        private readonly IOrchestratorFacade orchestratorFacade;

        /// <summary>
        /// Null until RegisterUpdates succeeds, and null again after UnRegisterUpdates.
        /// </summary>
        private IApciDbUpdateCallbackClient apciDbUpdateCallbackClient;

        public ApciDbUpdateCallbackService() {
            orchestratorFacade = DependencyInjection.Resolve<IOrchestratorFacade>();
        }

        public RegisterUpdatesResponse RegisterUpdates(RegisterUpdatesRequest request) {
            Tracer.TraceVerboseEntered();

            try {
                // OperationContext.Current belongs to the current call. If this fails, the method
                // returns Succeeded false and no subscription is changed.
                apciDbUpdateCallbackClient = OperationContext.Current.GetCallbackChannel<IApciDbUpdateCallbackClient>();
            }
            catch (Exception exception) {
                Tracer.TraceException(exception, "Failed to get Callback Channel for IApciDbUpdateCallbackClient");
                Tracer.TraceVerboseLeaving();
                return new RegisterUpdatesResponse { Succeeded = false };
            }

            try {
                // Removing before adding means a second RegisterUpdates call in the same session
                // does not double-subscribe and send every update twice.
                orchestratorFacade.GetApciOrchestrator().UpdateStatus -= OnUpdateStatus;
                orchestratorFacade.GetApciPlusOrchestrator().UpdateStatus -= OnUpdateStatus;
                orchestratorFacade.GetApciOrchestrator().UpdateStatus += OnUpdateStatus;
                orchestratorFacade.GetApciPlusOrchestrator().UpdateStatus += OnUpdateStatus;
                // The same remove-then-add applies to the channel events. Closed and Faulted both
                // lead to unregistering.
                OperationContext.Current.Channel.Closed -= OnChannelClosed;
                OperationContext.Current.Channel.Faulted -= OnChannelClosed;
                OperationContext.Current.Channel.Closed += OnChannelClosed;
                OperationContext.Current.Channel.Faulted += OnChannelClosed;
            }
            catch (Exception exception) {
                Tracer.TraceException(exception, "Failed to register events in Orchestrator");
                Tracer.TraceVerboseLeaving();
                return new RegisterUpdatesResponse { Succeeded = false };
            }

            Tracer.TraceVerboseLeaving();
            return new RegisterUpdatesResponse { Succeeded = true };
        }

        public UnRegisterUpdatesResponse UnRegisterUpdates(UnRegisterUpdatesRequest request) {
            Tracer.TraceVerboseEntered();
            try {
                // Detaching from both orchestrators stops further callbacks. The request is never
                // read, so OnChannelClosed can pass null.
                orchestratorFacade.GetApciOrchestrator().UpdateStatus -= OnUpdateStatus;
                orchestratorFacade.GetApciPlusOrchestrator().UpdateStatus -= OnUpdateStatus;
                apciDbUpdateCallbackClient = null;
            }
            catch (Exception exception) {
                Tracer.TraceException(exception, "Failed to unregister events in Orchestrator");
                Tracer.TraceVerboseLeaving();
                return new UnRegisterUpdatesResponse { Succeeded = false };
            }
            Tracer.TraceVerboseLeaving();
            return new UnRegisterUpdatesResponse { Succeeded = true };
        }
        
        private void OnChannelClosed(object sender, EventArgs e) {
            UnRegisterUpdates(null);
        }

        private void OnUpdateStatus(object sender, UpdateStatusEventArgs updateStatusEventArgs) {
            Tracer.TraceVerboseEntered();
            try {
                // The event arguments are ignored. Both statuses are read fresh, so every callback
                // carries both, whichever orchestrator raised the event.
                var apciUpdateStatus = orchestratorFacade.GetApciOrchestrator().GetUpdateStatus();
                var apciPlusUpdateStatus = orchestratorFacade.GetApciPlusOrchestrator().GetUpdateStatus();

                DbUpdateStatus dbUpdateStatus = DbUpdateStatusConverter.DbUpdateStatusFromUpdateStatus(apciUpdateStatus, apciPlusUpdateStatus);

                // A null client or a failed send is traced and swallowed here, so the exception
                // never reaches the orchestrator that raised the event.
                apciDbUpdateCallbackClient.DbUpdateStatusUpdated(dbUpdateStatus);
            }
            catch (Exception exception) {
                Tracer.TraceException(exception, "Failed to send callback on ApciDbUpdate UpdateStatus");
            }
            finally {
                Tracer.TraceVerboseLeaving();
            }
        }
    }
}
