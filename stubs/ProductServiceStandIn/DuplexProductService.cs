// Stand-in for the product service's duplex side (IProductServiceExtended, IProductServiceStatus), which the real
// service serves on named pipes: a non-blocking data request is run by the stand-in product service after the call
// returns, and its progress and completion are pushed to the caller's callback; status subscribers are kept by id.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using SeldeVan.Waf.ProductService.Services;

namespace ProductServiceStandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, IncludeExceptionDetailInFaults = true)]
    public sealed class DuplexProductService : IProductServiceExtended, IProductServiceStatus
    {
        private readonly IProductService inner;
        private readonly Dictionary<string, IProductServiceStatusClient> subscribers = new Dictionary<string, IProductServiceStatusClient>();

        public DuplexProductService(IProductService inner)
        {
            this.inner = inner;
        }

        public SystemResponse ExecuteSystemRequest(SystemRequest request)
        {
            lock (inner)
            {
                return inner.ExecuteSystemRequest(request);
            }
        }

        public DataResponse ExecuteDataRequest(DataRequest request)
        {
            if (!request.NonBlockingExecution)
            {
                lock (inner)
                {
                    return inner.ExecuteDataRequest(request);
                }
            }

            var client = OperationContext.Current.GetCallbackChannel<IProductServiceClient>();
            ThreadPool.QueueUserWorkItem(state =>
            {
                DataResponse response;
                lock (inner)
                {
                    response = inner.ExecuteDataRequest(request);
                }
                try
                {
                    client.DataRequestProgress(100);
                    client.DataRequestComplete(response);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("Data request {0}: the caller could not be told ({1})", request.Id, ex.Message);
                }
            });
            return new DataResponse { Id = request.Id };
        }

        public RegisterStatusCallbackResponse RegisterStatusCallback(RegisterStatusCallbackRequest request)
        {
            string id = Guid.NewGuid().ToString();
            lock (subscribers)
            {
                subscribers[id] = OperationContext.Current.GetCallbackChannel<IProductServiceStatusClient>();
            }
            return new RegisterStatusCallbackResponse { StatusCallbackRequestId = id };
        }

        public CancelStatusCallbackResponse CancelStatusCallback(CancelStatusCallbackRequest request)
        {
            lock (subscribers)
            {
                subscribers.Remove(request.StatusCallbackRequestId ?? string.Empty);
            }
            return new CancelStatusCallbackResponse();
        }
    }
}
