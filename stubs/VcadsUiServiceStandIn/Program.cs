// Stand-in for the VCADS Pro UI service host: serves the job card, session and engine label contracts over
// basicHttp on 127.0.0.1.
//   VcadsUiServiceStandIn.exe [data file (default VcadsUiService.xml beside the exe)] [base address (default http://127.0.0.1:8899/)] [work folder (default VcadsWork beside the data file)]
using System;
using System.IO;
using System.ServiceModel;
using Torronix.VCADSPro.VCUIService.Contract;

namespace VcadsUiServiceStandIn
{
    public static class Program
    {
        public const string DefaultBaseAddress = "http://127.0.0.1:8899/";

        public static int Main(string[] args)
        {
            string dataFile = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VcadsUiService.xml"));
            string baseAddress = args.Length > 1 ? args[1] : DefaultBaseAddress;
            string workFolder = args.Length > 2 ? args[2] : Path.Combine(Path.GetDirectoryName(dataFile), "VcadsWork");

            using (ServiceHost host = CreateHost(new StandInVcadsUiService(dataFile, workFolder), new Uri(baseAddress)))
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

        public static ServiceHost CreateHost(StandInVcadsUiService service, Uri baseAddress)
        {
            var host = new ServiceHost(service, baseAddress);
            host.AddServiceEndpoint(typeof(IVcadsJobcardService), new BasicHttpBinding(), "VcadsJobcardService");
            host.AddServiceEndpoint(typeof(IVcadsSessionService), new BasicHttpBinding(), "VcadsSessionService");
            host.AddServiceEndpoint(typeof(IVcadsEngineLabelService), new BasicHttpBinding(), "VcadsEngineLabelService");
            return host;
        }
    }
}
