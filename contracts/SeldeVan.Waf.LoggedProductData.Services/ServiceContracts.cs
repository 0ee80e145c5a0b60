// The suite's own WCF contracts of the logged product data readout service (SeldeVan.Waf.LoggedProductData.Services),
// which no part of the repository declares: written from the service (076 LoggedProductDataFacade, MessageService)
// and its clients (077, 083).
using System.ServiceModel;

namespace SeldeVan.Waf.LoggedProductData.Services
{
    internal static class Constants
    {
        public const string Namespace = "http://SeldeVan/Waf/LoggedProductData";
    }

    /// <summary>Start, cancel and ask for the status of a readout of logged product data.</summary>
    [ServiceContract(Namespace = Constants.Namespace)]
    public interface ILoggedProductData
    {
        [OperationContract]
        StartDataReadoutResponse StartDataReadOut(DataReadoutRequest request);

        [OperationContract]
        CancelReadoutResponse CancelDataReadOut(CancelReadoutRequest request);

        [OperationContract]
        GetReadoutStatusResponse GetReadoutStatus(GetReadoutStatusRequest request);
    }

    /// <summary>Subscription to readout status changes (pushed through the callback).</summary>
    [ServiceContract(Namespace = Constants.Namespace, CallbackContract = typeof(ILoggedProductDataStatusCallback))]
    public interface ILoggedProductDataSubscribeStatus
    {
        [OperationContract]
        void SubscribeStatus();

        [OperationContract]
        void UnsubscribeStatus();
    }

    /// <summary>Subscription to readout progress (pushed through the callback).</summary>
    [ServiceContract(Namespace = Constants.Namespace, CallbackContract = typeof(ILoggedProductDataProgressCallback))]
    public interface ILoggedProductDataSubscribeProgress
    {
        [OperationContract]
        void Subscribe();

        [OperationContract]
        void Unsubscribe();
    }

    public interface ILoggedProductDataStatusCallback
    {
        [OperationContract(IsOneWay = true)]
        void StatusChanged(DataReadoutResponse response);
    }

    public interface ILoggedProductDataProgressCallback
    {
        [OperationContract(IsOneWay = true)]
        void ReadOutProgress(ReadoutProgressResponse response);
    }
}
