// Stand-in for the maker's local broker directory service (IDirectoryService), which every ClientEndpointHelper asks
// for the other services' addresses, and the service wrapper (052) for each operation's: it answers the endpoints
// declared in this program's config and in the configs its DirectoryConfigFiles setting names, read at each request,
// one entry per operation of the endpoint's contract (one entry without an operation where the contract is not found).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.ServiceModel;
using SeldeVan.Baf.BrokerServices.DirectoryService.DataContracts;
using SeldeVan.Baf.BrokerServices.DirectoryService.ServiceContracts;

namespace BafServicesStandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class DirectoryService : IDirectoryService
    {
        public ServicesUrlsResponse GetServicesUrls(ServicesUrlsRequest request)
        {
            try
            {
                return new ServicesUrlsResponse { ServicesUrls = ReadServiceUrls().ToArray() };
            }
            catch (Exception ex)
            {
                return new ServicesUrlsResponse { ServicesUrls = new ServiceUrl[0], Error = UnknownError(ex) };
            }
        }

        public ServiceUrlsResponse GetServiceUrls(ServiceUrlsRequest request)
        {
            try
            {
                ServiceUrl[] urls = ReadServiceUrls().Where(u => IsService(u, request.Identity)).ToArray();
                return urls.Length == 0
                    ? new ServiceUrlsResponse { ServiceUrl = urls, Error = new Error(new ServiceNotFound()) }
                    : new ServiceUrlsResponse { ServiceUrl = urls };
            }
            catch (Exception ex)
            {
                return new ServiceUrlsResponse { ServiceUrl = new ServiceUrl[0], Error = UnknownError(ex) };
            }
        }

        public ServiceUrlResponse GetServiceUrl(ServiceUrlRequest request)
        {
            try
            {
                ServiceUrl url = ReadServiceUrls().FirstOrDefault(u => IsService(u, request.Identity)
                    && string.Equals(u.Endpoint, request.Endpoint, StringComparison.OrdinalIgnoreCase));
                return url == null
                    ? new ServiceUrlResponse { Error = new Error(new ServiceNotFound()) }
                    : new ServiceUrlResponse { ServiceUrl = url };
            }
            catch (Exception ex)
            {
                return new ServiceUrlResponse { Error = UnknownError(ex) };
            }
        }

        private static IEnumerable<ServiceUrl> ReadServiceUrls()
        {
            return from file in ServiceConfig.DirectoryConfigFiles(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile,
                                                                 ConfigurationManager.AppSettings["DirectoryConfigFiles"])
                   from entry in ServiceConfig.Read(file)
                   from operation in entry.Operations.DefaultIfEmpty()
                   select new ServiceUrl
                   {
                       Identity = entry.ServiceName,
                       Interface = entry.Contract,
                       InterfaceMethod = operation,
                       Url = entry.Address,
                       Endpoint = entry.EndpointKind,
                       BindingName = entry.BindingName,
                       BindingConfigurationName = entry.BindingConfigurationName,
                       Timeout = entry.Timeout
                   };
        }

        /// <summary>A service is asked for by its configured name, with or without its namespace.</summary>
        private static bool IsService(ServiceUrl url, string identity)
        {
            return string.Equals(url.Identity, identity, StringComparison.OrdinalIgnoreCase)
                || string.Equals(url.Identity.Substring(url.Identity.LastIndexOf('.') + 1), identity, StringComparison.OrdinalIgnoreCase);
        }

        private static Error UnknownError(Exception ex)
        {
            return new Error(new Unknown()) { InnerError = new Error(ex.Message, "DirectoryService") };
        }
    }
}
