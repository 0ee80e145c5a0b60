using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using SeldeVan.Baf.BrokerServices.DirectoryService.DataContracts;
using SeldeVan.Baf.BrokerServices.DirectoryService.ServiceContracts;

namespace TechTool.Tests
{
    /// <summary>The local broker on 127.0.0.1 (the DirectoryServiceEndpointAddress setting of the tests' ServiceWrapper.dll.config): one entry per
    /// interface method of the services a test hosts.</summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class DirectoryDouble : IDirectoryService
    {
        public const string Address = "http://127.0.0.1:18843/DirectoryService";

        private readonly List<ServiceUrl> urls = new List<ServiceUrl>();

        public void Add(Type contract, string url)
        {
            foreach (var method in contract.GetMethods())
            {
                urls.Add(new ServiceUrl
                {
                    Interface = contract.FullName,
                    InterfaceMethod = method.Name,
                    Url = url,
                    BindingName = "basicHttpBinding",
                    BindingConfigurationName = "BasicHttpBinding",
                    Timeout = TimeSpan.FromSeconds(30)
                });
            }
        }

        public ServicesUrlsResponse GetServicesUrls(ServicesUrlsRequest request)
        {
            return new ServicesUrlsResponse { ServicesUrls = urls.ToArray() };
        }

        public ServiceUrlsResponse GetServiceUrls(ServiceUrlsRequest request)
        {
            throw new NotSupportedException();
        }

        public ServiceUrlResponse GetServiceUrl(ServiceUrlRequest request)
        {
            throw new NotSupportedException();
        }

        public static ServiceHost Open(DirectoryDouble directory)
        {
            var host = new ServiceHost(directory);
            host.AddServiceEndpoint(typeof(IDirectoryService), new BasicHttpBinding(), Address);
            host.Open();
            return host;
        }
    }
}
