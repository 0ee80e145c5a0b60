// Stand-in for the product history (session log) service host: serves the reader and writer contracts over
// basicHttp on 127.0.0.1. The history is kept in the store file (created when missing).
//   ProductHistoryStandIn.exe [store file (default SessionLog.xml beside the exe)] [base address (default http://127.0.0.1:8897/)] [export folder (default Export beside the store)]
using System;
using System.IO;
using System.ServiceModel;
using SeldeVan.Waf.ProductHistory.Services;

namespace ProductHistoryStandIn
{
    public static class Program
    {
        public const string DefaultBaseAddress = "http://127.0.0.1:8897/";

        public static int Main(string[] args)
        {
            string store = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SessionLog.xml"));
            string baseAddress = args.Length > 1 ? args[1] : DefaultBaseAddress;
            string exportFolder = args.Length > 2 ? args[2] : Path.Combine(Path.GetDirectoryName(store), "Export");

            using (ServiceHost host = CreateHost(new StandInProductHistoryService(store, exportFolder), new Uri(baseAddress)))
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

        public static ServiceHost CreateHost(StandInProductHistoryService service, Uri baseAddress)
        {
            var host = new ServiceHost(service, baseAddress);
            host.AddServiceEndpoint(typeof(IProductHistoryReaderService), new BasicHttpBinding(), "ProductHistoryReaderService");
            host.AddServiceEndpoint(typeof(IProductHistoryWriterService), new BasicHttpBinding(), "ProductHistoryWriterService");
            return host;
        }
    }
}
