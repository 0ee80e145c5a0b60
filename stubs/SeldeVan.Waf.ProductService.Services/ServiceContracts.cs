// Stand-in for the service contracts of the product service (SeldeVan.Waf.ProductService.Services), a server outside
// this repository that talks to the vehicle through an adapter. Only the operations the callers use.
using System.ServiceModel;

namespace SeldeVan.Waf.ProductService.Services
{
    /// <summary>Request/response contract: system tasks (product cache, adapter, captions, ...) and data tasks (vehicle reads).</summary>
    [ServiceContract]
    public interface IProductService
    {
        [OperationContract]
        SystemResponse ExecuteSystemRequest(SystemRequest request);

        [OperationContract]
        DataResponse ExecuteDataRequest(DataRequest request);
    }

    /// <summary>The same operations, with progress and completion of non-blocking data requests pushed to the caller.</summary>
    [ServiceContract(CallbackContract = typeof(IProductServiceClient))]
    public interface IProductServiceExtended : IProductService
    {
    }

    /// <summary>Callback of <see cref="IProductServiceExtended"/>.</summary>
    public interface IProductServiceClient
    {
        [OperationContract(IsOneWay = true)]
        void DataRequestProgress(int progress);

        [OperationContract(IsOneWay = true)]
        void DataRequestComplete(DataResponse dataResponse);
    }

    /// <summary>Subscription to product status changes (key on/off, product modified, ...).</summary>
    [ServiceContract(CallbackContract = typeof(IProductServiceStatusClient))]
    public interface IProductServiceStatus
    {
        [OperationContract]
        RegisterStatusCallbackResponse RegisterStatusCallback(RegisterStatusCallbackRequest request);

        [OperationContract]
        CancelStatusCallbackResponse CancelStatusCallback(CancelStatusCallbackRequest request);
    }

    /// <summary>Callback of <see cref="IProductServiceStatus"/>.</summary>
    public interface IProductServiceStatusClient
    {
        [OperationContract(IsOneWay = true)]
        void ReportStatus(ReportStatusResponse reportStatusResponse);
    }
}
