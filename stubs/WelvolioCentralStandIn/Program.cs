// Starts the Welvolio Central AuthService stand-in: WelvolioCentralStandIn.exe [prefix] [data file].
using System;
using System.IO;

namespace WelvolioCentralStandIn
{
    public static class Program
    {
        public const string DefaultPrefix = "http://127.0.0.1:18780/welvolio/Service/AuthService/";

        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : DefaultPrefix;
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WelvolioCentralData.xml");
            using (var standIn = new AuthServiceStandIn(prefix, dataFile))
            {
                standIn.Start();
                Console.WriteLine("Welvolio Central AuthService stand-in listening on " + prefix + " (data: " + dataFile + "); Enter stops it.");
                if (Console.ReadLine() == null)
                {
                    System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
                }
            }
        }
    }
}
