/*
 * Gives client-side access to the database update service. Each request opens a fresh channel from
 * the injected factory, makes one call and closes it. Status pushes arrive through a separate
 * callback channel that SubscribeApciDbUpdateStatus opens with this object as receiver and
 * UnSubscribeApciDbUpdateStatus closes. Pushed statuses are mapped to the client model and raised
 * again as DbUpdateStatusProgress. Failures in outgoing calls are traced and rethrown.
 */
using System;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.Client.Domain.Extensions;
using SeldeVan.Waf.ApciDbUpdate.Client.Factories;
using SeldeVan.Waf.ApciDbUpdate.Services;
using DbUpdateStatus = SeldeVan.Waf.ApciDbUpdate.Client.Domain.DbUpdateStatus;

namespace SeldeVan.Waf.ApciDbUpdate.Client.Domain
{
    public class ApciDbUpdateManager : IApciDbUpdateManager, IApciDbUpdateCallbackClient
    {
        private readonly IApciDbUpdateServiceFactory _factory;
        /// <summary>
        /// Shared by both one-shot calls; it holds the latest channel, which is closed by the time
        /// the call returns.
        /// </summary>
        private IService<IApciDbUpdateService> _service;

        /// <summary>
        /// Stays open between subscribe and unsubscribe so the service can push statuses to
        /// DbUpdateStatusUpdated.
        /// </summary>
        private IService<IApciDbUpdateCallbackService> _callbackService;

        public event EventHandler<ApciDbUpdateStatusEventArgs> DbUpdateStatusProgress;

        public ApciDbUpdateManager(IApciDbUpdateServiceFactory serviceFactory)
        {
            _factory = serviceFactory;
        }

        public void StartUpdate(bool forcedUpdate)
        {
            Tracer.TraceVerboseEntered();
            try
            {
                _service = _factory.CreateService();
                var startDbUpdateRequest = new StartDbUpdateRequest
                {
                    IsForcedUpdate = forcedUpdate
                };
                _service.Proxy.StartDbUpdate(startDbUpdateRequest);
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                throw;
            }
            finally
            {
                // Closed whether the call succeeded or threw, so no request channel outlives the
                // call.
                _service?.Close();
                Tracer.TraceVerboseLeaving();
            }
        }

        public DbUpdateStatus GetCurrentApciDbUpdateStatus()
        {
            Tracer.TraceVerboseEntered();
            try
            {
                _service = _factory.CreateService();

                var dbUpdateStatusRequest = new GetDbUpdateStatusRequest();
                var response = _service.Proxy.GetDbUpdateStatus(dbUpdateStatusRequest);
                // A null status in the response maps to null, so callers must handle a null
                // result.
                return response.DbUpdateStatus.MapToModel();
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                throw;
            }
            finally
            {
                _service?.Close();
                Tracer.TraceVerboseLeaving();
            }
        }

        public bool SubscribeApciDbUpdateStatus()
        {
            Tracer.TraceVerboseEntered();
            try
            {
                // Passing this makes the manager the callback receiver; unlike the one-shot calls,
                // this channel is not closed here.
                _callbackService = _factory.CreateService(this);
                var response = _callbackService.Proxy.RegisterUpdates(new RegisterUpdatesRequest()).Succeeded;
                
                return response;
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                throw;
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        public bool UnSubscribeApciDbUpdateStatus()
        {
            Tracer.TraceVerboseEntered();
            try
            {
                var returnValue = false;
                // Returns false without calling the service when no callback channel was ever
                // created.
                if (_callbackService != null)
                {
                    returnValue = _callbackService.Proxy.UnRegisterUpdates(new UnRegisterUpdatesRequest()).Succeeded;
                }
                return returnValue;
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                throw;
            }
            finally
            {
                // The callback channel is closed even when UnRegisterUpdates throws.
                _callbackService?.Close();

                Tracer.TraceVerboseLeaving();
            }
        }

        public void DbUpdateStatusUpdated(ApciDbUpdate.Services.DbUpdateStatus dbUpdateStatus)
        {
            try
            {
                // Runs when the service pushes a status over the callback channel. Handler
                // exceptions are traced and swallowed, so they never reach the caller.
                DbUpdateStatusProgress?.Invoke(this,
                    new ApciDbUpdateStatusEventArgs(dbUpdateStatus.MapToModel()));
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception, "Error in DbUpdateStatusUpdated callback processing");
            }
        }
    }
}
