using System;
using System.ServiceModel;
using SeldeVan.Baf.BrokerServices.DirectoryService.DataContracts;

namespace SeldeVan.Baf.BrokerServices.DirectoryService.ServiceContracts
{
    /// <summary>
    /// A service for requesting services urls
    /// </summary>
    [ServiceContract(Namespace = "http://SeldeVan/Baf/BrokerServices/DirectoryService")]
    public interface IDirectoryService
    {
        /// <summary>
        /// Retrieves the url for a interface provided
        /// </summary>
        [OperationContract(
            Action = "http://SeldeVan/Baf/BrokerServices/DirectoryService/GetServicesUrls", Name = "GetServicesUrls")]
        ServicesUrlsResponse GetServicesUrls(ServicesUrlsRequest request);

        /// <summary>
        /// Retrieves the url for a interface provided
        /// </summary>
        [OperationContract(
            Action = "http://SeldeVan/Baf/BrokerServices/DirectoryService/GetServiceUrls", Name = "GetServiceUrls")]
        ServiceUrlsResponse GetServiceUrls(ServiceUrlsRequest request);


        /// <summary>
        /// Retrieves the url for a interface and endpotin provided
        /// </summary>
        [OperationContract(
            Action = "http://SeldeVan/Baf/BrokerServices/DirectoryService/GetServiceUrl", Name = "GetServiceUrl")]
        ServiceUrlResponse GetServiceUrl(ServiceUrlRequest request);
    }
}
