// Stand-in for the product profile service host: serves IProductProfileService over basicHttp on 127.0.0.1, and over netTcp
// (the binding clients use where named pipes are missing, as under Mono).
//   ProductProfileStandIn.exe [data file (default ProductProfile.xml beside the exe)] [base address (default http://127.0.0.1:8896/)]
//     [netTcp address (default net.tcp://127.0.0.1:8904/ProductProfileService)]
using System;
using System.IO;
using System.ServiceModel;
using SeldeVan.Waf.ProductProfileService.Services;

namespace ProductProfileStandIn
{
    public static class Program
    {
        public const string DefaultBaseAddress = "http://127.0.0.1:8896/";
        public const string DefaultNetTcpAddress = "net.tcp://127.0.0.1:8904/ProductProfileService";

        public static int Main(string[] args)
        {
            string dataFile = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ProductProfile.xml");
            string baseAddress = args.Length > 1 ? args[1] : DefaultBaseAddress;
            string netTcpAddress = args.Length > 2 ? args[2] : DefaultNetTcpAddress;

            using (ServiceHost host = CreateHost(ProductProfileData.Load(dataFile), new Uri(baseAddress)))
            {
                host.AddServiceEndpoint(typeof(IProductProfileService), new NetTcpBinding(SecurityMode.None), netTcpAddress);
                host.Open();
                foreach (var endpoint in host.Description.Endpoints)
                {
                    Console.WriteLine("Listening: {0} ({1})", endpoint.Address, endpoint.Contract.Name);
                }
                Console.WriteLine("Press Enter to stop.");
                Console.ReadLine();
                host.Close();
            }
            return 0;
        }

        public static ServiceHost CreateHost(ProductProfileData data, Uri baseAddress)
        {
            var host = new ServiceHost(new StandInProductProfileService(data), baseAddress);
            host.AddServiceEndpoint(typeof(IProductProfileService), new BasicHttpBinding(), "ProductProfileService");
            return host;
        }
    }
}
