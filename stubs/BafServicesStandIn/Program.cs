// Stand-in for the maker's local Baf services host program (directory, sign-in, connectivity, service monitor, UI
// action, reporting): a console program that opens them on 127.0.0.1 as its config lists them. Typing "offline" or
// "online" changes the connectivity the stand-ins see; "quit" (or Ctrl+C) stops it.
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;

namespace BafServicesStandIn
{
    public static class Program
    {
        public static int Main()
        {
            using (var host = new StandInHost())
            {
                try
                {
                    host.Open();
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("Could not open the services: {0}", ex.Message);
                    return 1;
                }

                foreach (ServiceHost service in host.Hosts)
                {
                    foreach (ServiceEndpoint endpoint in service.Description.Endpoints)
                    {
                        Console.WriteLine("{0} {1}", endpoint.Contract.ContractType.FullName, endpoint.Address);
                    }
                }
                Console.WriteLine("Baf services stand-in started; type online, offline or quit.");

                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    switch (line.Trim().ToLowerInvariant())
                    {
                        case "online":
                            host.Connectivity.SetConnectivity(true);
                            break;
                        case "offline":
                            host.Connectivity.SetConnectivity(false);
                            break;
                        case "quit":
                            return 0;
                    }
                }

                // No console input (started in the background): run until killed.
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
