// Stand-in for the ESW management service host: serves IESWManagement, IESWManagementExtended and
// IESWManagementProductUpdate over basicHttp on 127.0.0.1. (The duplex administration and product-update-with-
// transfer contracts need named pipes, which Mono lacks.)
//   EswManagementStandIn.exe [data file (default EswManagement.xml beside the exe)] [base address (default http://127.0.0.1:8898/)]
using System;
using System.IO;
using System.ServiceModel;
using SeldeVan.Waf.EswManagement.Services;

namespace EswManagementStandIn
{
    public static class Program
    {
        public const string DefaultBaseAddress = "http://127.0.0.1:8898/";

        public static int Main(string[] args)
        {
            string dataFile = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EswManagement.xml");
            string baseAddress = args.Length > 1 ? args[1] : DefaultBaseAddress;

            using (ServiceHost host = CreateHost(new StandInEswManagementService(EswData.Load(dataFile)), new Uri(baseAddress)))
            {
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

        public static ServiceHost CreateHost(StandInEswManagementService service, Uri baseAddress)
        {
            var host = new ServiceHost(service, baseAddress);
            host.AddServiceEndpoint(typeof(IESWManagement), new BasicHttpBinding(), "ESWManagementService");
            host.AddServiceEndpoint(typeof(IESWManagementExtended), new BasicHttpBinding(), "ESWManagementExtendedService");
            host.AddServiceEndpoint(typeof(IESWManagementProductUpdate), new BasicHttpBinding(), "ProductUpdateService");
            return host;
        }
    }
}
