using System;
using System.Collections.Generic;
using System.ServiceModel;
using SeldeVan.Baf.BrokerServices.DirectoryService.DataContracts;
using SeldeVan.Baf.BrokerServices.DirectoryService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using Xunit;

namespace Baf.Tests
{
    [ServiceContract]
    public interface IEcho
    {
        [OperationContract]
        string Echo(string text);
    }

    public class EchoService : IEcho
    {
        public string Echo(string text)
        {
            return "echo:" + text;
        }
    }

    /// <summary>The local broker, as far as ClientEndpointHelper asks it: the list of service addresses.</summary>
    public class BrokerDirectoryService : IDirectoryService
    {
        public ServicesUrlsResponse GetServicesUrls(ServicesUrlsRequest request)
        {
            return new ServicesUrlsResponse
            {
                ServicesUrls = new[]
                {
                    new ServiceUrl { Endpoint = "basicHttpEndpoint", Interface = typeof(IEcho).FullName, Url = "http://127.0.0.1:18893/Echo" }
                }
            };
        }

        public ServiceUrlsResponse GetServiceUrls(ServiceUrlsRequest request)
        {
            throw new NotSupportedException();
        }

        public ServiceUrlResponse GetServiceUrl(ServiceUrlRequest request)
        {
            throw new NotSupportedException();
        }
    }

    public class ServiceTests
    {
        [Fact]
        public void Service_CallsTheServiceAtTheAddressTheBrokerGives_AndSetAddressesRepointsIt()
        {
            var broker = new ServiceHost(typeof(BrokerDirectoryService));
            broker.AddServiceEndpoint(typeof(IDirectoryService), new BasicHttpBinding(), "http://127.0.0.1:18891/DirectoryService");
            var echo = new ServiceHost(typeof(EchoService));
            echo.AddServiceEndpoint(typeof(IEcho), new BasicHttpBinding(), "http://127.0.0.1:18893/Echo");
            broker.Open();
            echo.Open();
            try
            {
                var service = new Service<IEcho>(new BasicHttpBinding());
                Assert.Equal("echo:hi", service.Proxy.Echo("hi"));
                service.Close();

                // A contract the broker did not list for that binding.
                Assert.Throws<ApplicationException>(() => new Service<IEcho>(new NetTcpBinding()));

                ClientEndpointHelper.SetAddresses(ClientEndpointHelper.EndpointType.NetTcp,
                    new Dictionary<string, string> { { typeof(IEcho).FullName, "net.tcp://127.0.0.1:18894/Echo" } });
                Assert.Equal(new Uri("net.tcp://127.0.0.1:18894/Echo"),
                    ClientEndpointHelper.GetEndpointAddress(typeof(IEcho).FullName, new NetTcpBinding()).Uri);
            }
            finally
            {
                echo.Close();
                broker.Close();
            }
        }
    }
}
