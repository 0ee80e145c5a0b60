// Stand-in for the independent operator user service (a REST server outside this repository that 048 asks for the
// user id of an independent operator's e-mail): IndependentOperatorStandIn.exe [prefix] [data file]. Enter stops it.
using System;
using System.IO;

namespace IndependentOperatorStandIn
{
    public static class Program
    {
        public const string DefaultPrefix = "http://127.0.0.1:8908/IndependentOperator/";

        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : DefaultPrefix;
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IndependentOperatorUsers.xml");
            using (var service = new UserService(prefix, dataFile))
            {
                service.Start();
                Console.WriteLine("Independent operator user service stand-in listening on " + prefix + " (data: " + dataFile + "); Enter stops it.");
                if (Console.ReadLine() == null)
                {
                    System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
                }
            }
        }
    }
}
