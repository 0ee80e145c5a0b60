/*
 * Reads session and task-detail data for the product history UI from the product history reader
 * service and returns it as the service's own data types. Every public method follows the same
 * pattern: get a fresh service wrapper from the injected factory, build one request keyed by a
 * Guid, and call the matching operation on the wrapper's proxy. It then checks the reply with
 * CheckResponse and returns one member of it. The wrapper is closed in a finally block, so it is
 * released both on success and when the call or the check throws. The repository keeps no state
 * between calls apart from the factory, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ProductHistory.Ui.Proxies;
using SeldeVan.Waf.ProductHistory.Services;

namespace SeldeVan.Waf.ProductHistory.Ui.Repositories
{
    using System;

    using SeldeVan.Waf.ProductHistory.Ui.Proxies;

    internal class SessionInfoRepository : ISessionInfoRepository
    {
        /// <summary>
        /// Supplies a new reader service wrapper for each call; the repository holds no connection
        /// of its own between calls.
        /// </summary>
        private readonly IServiceFactory serviceFactory;

        public SessionInfoRepository(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory;
        }

        /// <summary>
        /// Loads only the user part of a session: the request asks GetSessionInfo for
        /// SessionProperties.UserInformation, and only response.UserInformation is read back.
        /// </summary>
        public UserInfo GetUserInfo(Guid sessionId)
        {
            Tracer.TraceVerboseEntered(sessionId);
            var service = serviceFactory.GetProductHistoryReaderService();
            try
            {
                IProductHistoryReaderService client = service.Proxy;
                var request = new GetSessionInfoRequest { ChildPropertiesToLoad = SessionProperties.UserInformation, SessionId = sessionId };
                var response = client.GetSessionInfo(request);

                // Must run before any data is read from the reply, so a failed reply surfaces as
                // an ApplicationException instead of returning whatever the member holds.
                CheckResponse(response, "Unspecified error getting session information.");

                UserInfo userInfo = response.UserInformation;
                Tracer.TraceVerboseLeaving(userInfo);
                return userInfo;
            }
            finally
            {
                // Runs whether the service call succeeds, the call throws, or CheckResponse
                // throws, so the wrapper obtained above is closed in every case.
                service.Close();
            }
        }

        /// <summary>
        /// Same service call as GetUserInfo, but the ChildPropertiesToLoad flag asks for
        /// ClientInformation, and that is the member returned.
        /// </summary>
        public ClientInfo GetClientInfo(Guid sessionId)
        {
            Tracer.TraceVerboseEntered(sessionId);
            var service = serviceFactory.GetProductHistoryReaderService();
            try
            {
                IProductHistoryReaderService client = service.Proxy;
                var request = new GetSessionInfoRequest { ChildPropertiesToLoad = SessionProperties.ClientInformation, SessionId = sessionId };
                var response = client.GetSessionInfo(request);

                CheckResponse(response, "Unspecified error getting session information.");

                ClientInfo clientInfo = response.ClientInformation;
                Tracer.TraceVerboseLeaving(clientInfo);
                return clientInfo;
            }
            finally
            {
                service.Close();
            }
        }

        /// <summary>
        /// Third variant of the session-info call: selecting SessionProperties.Operations makes the
        /// reply's Operations list the result, and that list is traced on leaving just like the
        /// single objects above.
        /// </summary>
        public IList<Operation> GetOperations(Guid sessionId)
        {
            Tracer.TraceVerboseEntered(sessionId);
            var service = serviceFactory.GetProductHistoryReaderService();
            try
            {
                IProductHistoryReaderService client = service.Proxy;
                var request = new GetSessionInfoRequest { ChildPropertiesToLoad = SessionProperties.Operations, SessionId = sessionId };
                var response = client.GetSessionInfo(request);

                CheckResponse(response, "Unspecified error getting session information.");

                IList<Operation> operations = response.Operations;
                Tracer.TraceVerboseLeaving(operations);
                return operations;
            }
            finally
            {
                service.Close();
            }
        }

        /// <summary>
        /// Each task-detail method fetches one item by its own id, except GetTaskDetailsNodes and
        /// GetTaskDetailsVdaMismatch, which take a session id and return lists. Unlike the
        /// session-info methods, these trace leaving without the returned value.
        /// </summary>
        public DtcReadOut GetTaskDetailsDtcReadOut(Guid readoutId)
        {
            Tracer.TraceVerboseEntered(readoutId);

            var service = serviceFactory.GetProductHistoryReaderService();
            try
            {
                IProductHistoryReaderService client = service.Proxy;
                // The readout id alone identifies the record; no session id is sent.
                var request = new GetTaskDetailsDtcReadoutRequest { DtcReadOutId = readoutId };

                GetTaskDetailsDtcReadoutResponse response = client.GetTaskDetailsDtcReadout(request);

                CheckResponse(response, "Unspecified error getting dtc readout details.");

                Tracer.TraceVerboseLeaving();

                return response.TaskDetailsDtcReadOut;
            }
            finally
            {
                service.Close();
            }
        }

        public Operation GetTaskDetailsOperation(Guid operationId)
        {
            Tracer.TraceVerboseEntered(operationId);

            var service = serviceFactory.GetProductHistoryReaderService();
            try
            {
                IProductHistoryReaderService client = service.Proxy;
                var request = new GetTaskDetailsOperationRequest { OperationId = operationId };

                GetTaskDetailsOperationResponse response = client.GetTaskDetailsOperation(request);

                CheckResponse(response, "Unspecified error getting operation details.");

                Tracer.TraceVerboseLeaving();

                return response.TaskDetailsOperation;
            }
            finally
            {
                service.Close();
            }
        }

        public DtcCleanUp GetTaskDetailsDtcCleanUp(Guid dtcCleanUpId)
        {
            Tracer.TraceVerboseEntered(dtcCleanUpId);

            var service = serviceFactory.GetProductHistoryReaderService();
            try
            {
                IProductHistoryReaderService client = service.Proxy;
                var request = new GetTaskDetailsDtcCleanUpRequest { DtcCleanUpId = dtcCleanUpId };

                GetTaskDetailsDtcCleanUpResponse response = client.GetTaskDetailsDtcCleanUp(request);

                CheckResponse(response, "Unspecified error getting dtc clean up details.");

                Tracer.TraceVerboseLeaving();

                return response.TaskDetailsDtcCleanUp;
            }
            finally
            {
                service.Close();
            }
        }

        /// <summary>
        /// Keyed by session rather than by item id, so the result is the list of node records the
        /// service reports for that session.
        /// </summary>
        public IList<Node> GetTaskDetailsNodes(Guid sessionId)
        {
            Tracer.TraceVerboseEntered(sessionId);

            var service = serviceFactory.GetProductHistoryReaderService();
            try
            {
                IProductHistoryReaderService client = service.Proxy;
                var request = new GetTaskDetailsNodesRequest { SessionId = sessionId };

                GetTaskDetailsNodesResponse response = client.GetTaskDetailsNodes(request);

                CheckResponse(response, "Unspecified error getting nodes details.");

                Tracer.TraceVerboseLeaving();

                return response.TaskDetailsNodes;
            }
            finally
            {
                service.Close();
            }
        }

        public Note GetTaskDetailsWorkOrderNote(Guid workOrderNoteId)
        {
            Tracer.TraceVerboseEntered(workOrderNoteId);

            var service = serviceFactory.GetProductHistoryReaderService();
            try
            {
                IProductHistoryReaderService client = service.Proxy;
                var request = new GetTaskDetailsWorkOrderNoteRequest { NoteId = workOrderNoteId };

                GetTaskDetailsWorkOrderNoteResponse response = client.GetTaskDetailsWorkOrderNote(request);

                CheckResponse(response, "Unspecified error getting work order note details.");

                Tracer.TraceVerboseLeaving();

                return response.TaskDetailsWorkOrderNote;
            }
            finally
            {
                service.Close();
            }
        }

        /// <summary>
        /// Also keyed by session; the VDA mismatch details come back as a list of Note objects, the
        /// same type GetTaskDetailsWorkOrderNote returns as a single item.
        /// </summary>
        public IList<Note> GetTaskDetailsVdaMismatch(Guid sessionId)
        {
            Tracer.TraceVerboseEntered(sessionId);

            var service = serviceFactory.GetProductHistoryReaderService();
            try
            {
                IProductHistoryReaderService client = service.Proxy;
                var request = new GetTaskDetailsVdaMismatchRequest { SessionId = sessionId };

                GetTaskDetailsVdaMismatchResponse response = client.GetTaskDetailsVdaMismatch(request);

                CheckResponse(response, "Unspecified error getting VDA mismatch details.");

                Tracer.TraceVerboseLeaving();

                return response.TaskDetailsVdaMismatch;
            }
            finally
            {
                service.Close();
            }
        }

        public Symptom GetTaskDetailsSymptom(Guid symptomId)
        {
            Tracer.TraceVerboseEntered(symptomId);

            var service = serviceFactory.GetProductHistoryReaderService();
            try
            {
                IProductHistoryReaderService client = service.Proxy;
                var request = new GetTaskDetailsSymptomRequest { SymptomId = symptomId };

                GetTaskDetailsSymptomResponse response = client.GetTaskDetailsSymptom(request);

                CheckResponse(response, "Unspecified error getting symptom details.");

                Tracer.TraceVerboseLeaving();

                return response.TaskDetailsSymptom;
            }
            finally
            {
                service.Close();
            }
        }

        /// <summary>
        /// Keyed by a stored parameter id, returning that parameter's item records as a list.
        /// </summary>
        public IList<StoredParameterItemRecord> GetTaskDetailsStoredParameterItems(Guid storedParameterId)
        {
            Tracer.TraceVerboseEntered(storedParameterId);

            var service = serviceFactory.GetProductHistoryReaderService();
            try
            {
                IProductHistoryReaderService client = service.Proxy;
                var request = new GetTaskDetailsStoredParameterItemsRequest { StoredParameterId = storedParameterId };

                GetTaskDetailsStoredParameterItemsResponse response = client.GetTaskDetailsStoredParameterItems(request);

                CheckResponse(response, "Unspecified error getting stored parameter items.");

                Tracer.TraceVerboseLeaving();

                return response.TaskDetailsStoredParameterItems;
            }
            finally
            {
                service.Close();
            }
        }

        /// <summary>
        /// Turns a failed reply into an ApplicationException. A reply counts as failed when
        /// IsSuccess is false or an Error object is present, so a reply with IsSuccess true and an
        /// Error still throws. The message comes from Error.Description when an Error exists;
        /// otherwise the caller's fallback text is used. For example, IsSuccess false with Error
        /// null throws the given text, such as "Unspecified error getting symptom details."
        /// </summary>
        private void CheckResponse(Response response, string error)
        {
            if (!response.IsSuccess || response.Error != null)
            {
                string throwError = (response.Error == null) ? error : response.Error.Description;
                throw new ApplicationException(throwError);
            }
        }
    }
}
