// Stand-in for the ESW management service host: serves IESWManagement, IESWManagementExtended and
// IESWManagementProductUpdate over basicHttp on 127.0.0.1, and the duplex contracts IESWManagementAdmin (administration)
// and IESWManagementProductUpdateExtended (file transfer) over netTcp (the binding clients use where named pipes are
// missing, as under Mono).
//   EswManagementStandIn.exe [data file (default EswManagement.xml beside the exe)] [base address (default http://127.0.0.1:8898/)]
//     [admin address (default net.tcp://127.0.0.1:8902/ESWManagementAdminService)]
//     [product update address (default net.tcp://127.0.0.1:8903/ProductUpdateExtendedService)]
using System;
using System.IO;
using System.ServiceModel;
using SeldeVan.Waf.EswManagement.Services;

namespace EswManagementStandIn
{
    public static class Program
    {
        public const string DefaultBaseAddress = "http://127.0.0.1:8898/";
        public const string DefaultAdminAddress = "net.tcp://127.0.0.1:8902/ESWManagementAdminService";
        public const string DefaultProductUpdateAddress = "net.tcp://127.0.0.1:8903/ProductUpdateExtendedService";

        public static int Main(string[] args)
        {
            string dataFile = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EswManagement.xml");
            string baseAddress = args.Length > 1 ? args[1] : DefaultBaseAddress;
            string adminAddress = args.Length > 2 ? args[2] : DefaultAdminAddress;
            string productUpdateAddress = args.Length > 3 ? args[3] : DefaultProductUpdateAddress;

            using (ServiceHost host = CreateHost(new StandInEswManagementService(EswData.Load(dataFile)), new Uri(baseAddress), adminAddress, productUpdateAddress))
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

        public static ServiceHost CreateHost(StandInEswManagementService service, Uri baseAddress, string adminAddress, string productUpdateAddress)
        {
            var host = new ServiceHost(service, baseAddress);
            host.AddServiceEndpoint(typeof(IESWManagement), new BasicHttpBinding(), "ESWManagementService");
            host.AddServiceEndpoint(typeof(IESWManagementExtended), new BasicHttpBinding(), "ESWManagementExtendedService");
            host.AddServiceEndpoint(typeof(IESWManagementProductUpdate), new BasicHttpBinding(), "ProductUpdateService");
            host.AddServiceEndpoint(typeof(IESWManagementAdmin), new NetTcpBinding(SecurityMode.None), adminAddress);
            host.AddServiceEndpoint(typeof(IESWManagementProductUpdateExtended), new NetTcpBinding(SecurityMode.None), productUpdateAddress);
            return host;
        }
    }
}
