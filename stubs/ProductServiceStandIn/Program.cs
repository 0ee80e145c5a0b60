// Stand-in for the product service (a server outside this repository that talks to the vehicle through an adapter).
// A plain console host: it answers the product-service requests over basicHttp on 127.0.0.1 (the duplex contracts over
// netTcp on the next two ports), computing each answer
// from the product description file it is started with. No vehicle, no adapter.
using System;
using System.Configuration;
using System.Threading;

namespace ProductServiceStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: ProductServiceStandIn.exe <product description file>");
                return 2;
            }

            int port = int.Parse(ConfigurationManager.AppSettings["Port"]);
            using (var host = new StandInHost(ProductDescription.Load(args[0]), port))
            {
                host.Open();
                Console.WriteLine("Product service stand-in listening on {0}", host.Address);
                var stop = new ManualResetEvent(false);
                Console.CancelKeyPress += (s, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
            return 0;
        }
    }
}
