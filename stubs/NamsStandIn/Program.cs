// Stand-in for the central NAMS services host: serves IESWService and IApciService, and the HMG message gateway
// (IWsMqServices) that carries the same NAMS requests in queue envelopes, over basicHttp on 127.0.0.1.
//   NamsStandIn.exe [data file (default Nams.xml beside the exe)] [base address (default http://127.0.0.1:8900/)]
using System;
using System.IO;
using System.ServiceModel;
using System.Xml.Linq;
using Torronix.NAMS.AC.Services.Interface;

namespace NamsStandIn
{
    public static class Program
    {
        public const string DefaultBaseAddress = "http://127.0.0.1:8900/";

        public static int Main(string[] args)
        {
            string dataFile = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Nams.xml");
            string baseAddress = args.Length > 1 ? args[1] : DefaultBaseAddress;

            using (ServiceHost host = CreateHost(new StandInNamsService(XDocument.Load(dataFile).Root), new Uri(baseAddress)))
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

        public static ServiceHost CreateHost(StandInNamsService service, Uri baseAddress)
        {
            var host = new ServiceHost(service, baseAddress);
            host.AddServiceEndpoint(typeof(IESWService), new BasicHttpBinding(), "EswService");
            host.AddServiceEndpoint(typeof(IApciService), new BasicHttpBinding(), "ApciService");
            host.AddServiceEndpoint(typeof(SeldeVan.Baf.Hmg.Services.Interface.IWsMqServices), new BasicHttpBinding(), "WsMqServices");
            return host;
        }
    }
}
