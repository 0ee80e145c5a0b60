// Stand-in for the file download (Fido) agent host on 127.0.0.1: the file provider over basicHttp and the
// download service over wsDualHttp (its contract is duplex). Mono has no wsDualHttp: there only the file
// provider is served, and the download endpoint is reported as unavailable.
//   FidoAgentStandIn.exe [central folder (default Central beside the exe)] [agent folder (default Agent beside the exe)] [base address (default http://127.0.0.1:8901/)]
using System;
using System.IO;
using System.ServiceModel;
using SeldeVan.Fido.Agent.Gateway.Contract;

namespace FidoAgentStandIn
{
    public static class Program
    {
        public const string DefaultBaseAddress = "http://127.0.0.1:8901/";

        public static int Main(string[] args)
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            string central = args.Length > 0 ? args[0] : Path.Combine(baseDir, "Central");
            string agent = args.Length > 1 ? args[1] : Path.Combine(baseDir, "Agent");
            string baseAddress = args.Length > 2 ? args[2] : DefaultBaseAddress;
            Directory.CreateDirectory(central);
            Directory.CreateDirectory(agent);

            using (ServiceHost host = CreateHost(new StandInDownloadAgent(central, agent), new Uri(baseAddress)))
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

        public static ServiceHost CreateHost(StandInDownloadAgent agent, Uri baseAddress)
        {
            var host = new ServiceHost(agent, baseAddress);
            host.AddServiceEndpoint(typeof(IFileProviderContract), new BasicHttpBinding(), "FileProvider");
            var duplex = new WSDualHttpBinding();
            try
            {
                duplex.CreateBindingElements();
                host.AddServiceEndpoint(typeof(IDownloadServiceAgentContract), duplex, "DownloadService");
            }
            catch (NotImplementedException exception)
            {
                Console.WriteLine("Download service not available on this runtime: {0}", exception.Message);
            }
            return host;
        }
    }
}
