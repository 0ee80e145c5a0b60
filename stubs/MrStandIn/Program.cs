// Stand-in for the MR system program: serves its control port on 127.0.0.1 and registers itself where the MR
// system's installer does (control port and PARK database under HKEY_LOCAL_MACHINE\<RegistryKey>), so 070
// DiagnosticManualLink finds it. There is no control program to register, so 070's start/stop of the MR system fails
// into its own catch. "quit" or end of input stops it.
using System;
using System.Configuration;
using System.IO;
using Microsoft.Win32;

namespace MrStandIn
{
    public static class Program
    {
        public static int Main()
        {
            var settings = ConfigurationManager.AppSettings;
            string parkDb = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, settings["ParkDb"]);
            using (var server = new MrServer(parkDb, int.Parse(settings["ControlTcpPort"])))
            {
                server.Start();
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(settings["RegistryKey"]))
                {
                    key.SetValue("ControlTcpPort", server.Port.ToString());
                    key.SetValue("ParkDb", parkDb);
                }
                Console.WriteLine("MR system stand-in on 127.0.0.1:{0}; type quit to stop.", server.Port);

                string line;
                while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                {
                }
            }
            return 0;
        }
    }
}
