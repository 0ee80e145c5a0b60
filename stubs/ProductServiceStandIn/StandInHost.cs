// Stand-in for the product service host: one basicHttp endpoint for IProductService on 127.0.0.1.
using System;
using System.ServiceModel;
using SeldeVan.Waf.ProductService.Services;

namespace ProductServiceStandIn
{
    public sealed class StandInHost : IDisposable
    {
        private readonly ServiceHost host;

        public StandInHost(ProductDescription description, int port)
        {
            Address = new Uri(string.Format("http://127.0.0.1:{0}/ProductService", port));
            host = new ServiceHost(new StandInProductService(description));
            host.AddServiceEndpoint(typeof(IProductService), new BasicHttpBinding { MaxReceivedMessageSize = 16 * 1024 * 1024 }, Address);
        }

        public Uri Address { get; private set; }

        public void Open()
        {
            host.Open();
        }

        public void Dispose()
        {
            if (host.State == CommunicationState.Opened)
            {
                host.Close();
            }
        }
    }
}
