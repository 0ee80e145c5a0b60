// Starts the central login stand-in: CentralLoginStandIn.exe [users file] [prefix] (default LoginUsers.xml beside
// the exe, http://127.0.0.1:8907/). Enter, "quit" or Ctrl+C stops it.
using System;
using System.IO;
using System.Threading;

namespace CentralLoginStandIn
{
    public static class Program
    {
        public const string DefaultPrefix = "http://127.0.0.1:8907/";

        public static void Main(string[] args)
        {
            string usersFile = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LoginUsers.xml");
            string prefix = args.Length > 1 ? args[1] : DefaultPrefix;
            using (var server = new LoginServer(usersFile, prefix))
            {
                server.Start();
                Console.WriteLine("Central login stand-in listening on " + prefix + " (users: " + usersFile + "); Enter stops it.");
                if (Console.ReadLine() == null)
                {
                    Thread.Sleep(Timeout.Infinite);
                }
            }
        }
    }
}
