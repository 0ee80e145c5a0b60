// Stands in for the CLUP update agent host (a server that can't be had): serves the agent's Configurator,
// Administrator and Activator contracts over basicHttp on 127.0.0.1 at the base address given as the first
// argument (default http://127.0.0.1:8906/CLUP.Agent/), under the service names the bootstrapper appends.
namespace ClupAgentStandIn
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.ServiceModel;
    using SeldeVan.CLUP.Agent.Gateway.Contract;

    public static class Program
    {
        public const string DefaultBaseAddress = "http://127.0.0.1:8906/CLUP.Agent/";

        public static int Main(string[] args)
        {
            var baseAddress = args.Length > 0 ? args[0] : DefaultBaseAddress;
            var state = AgentState.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tracks.txt"));
            var hosts = Open(baseAddress, state);
            Console.WriteLine("CLUP agent stand-in listening at " + baseAddress + ". Press Enter to stop.");
            Console.ReadLine();
            foreach (var host in hosts)
            {
                host.Close();
            }
            return 0;
        }

        public static List<ServiceHost> Open(string baseAddress, AgentState state)
        {
            if (!baseAddress.EndsWith("/"))
            {
                baseAddress += "/";
            }
            var hosts = new List<ServiceHost>
            {
                Host(new ConfiguratorService(state), typeof(IConfigurator), baseAddress + "SeldeVan.CLUP.Agent.ClientUpdaterConfigurator.svc"),
                Host(new AdministratorService(state), typeof(IAdministrator), baseAddress + "SeldeVan.CLUP.Agent.AgentAdministrator.svc"),
                Host(new ActivatorService(state), typeof(IActivator), baseAddress + "SeldeVan.CLUP.Agent.ClientActivator.svc/")
            };
            return hosts;
        }

        private static ServiceHost Host(object service, Type contract, string address)
        {
            var host = new ServiceHost(service);
            host.AddServiceEndpoint(contract, new BasicHttpBinding(), new Uri(address));
            host.Open();
            return host;
        }
    }
}
