// Stand-in for the maker's local Baf service host: opens the stand-in services that this program's config lists in
// system.serviceModel/services (their endpoints from that config), one shared instance each, and keeps the service
// monitor's status.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Configuration;
using SeldeVan.Baf.Utility.ServiceContracts.ServiceMonitorService.DataContracts;

namespace BafServicesStandIn
{
    public sealed class StandInHost : IDisposable
    {
        private readonly List<object> services = new List<object>();
        private readonly Dictionary<object, ServiceHost> hosts = new Dictionary<object, ServiceHost>();
        private readonly object locker = new object();

        public StandInHost()
        {
            var settings = ConfigurationManager.AppSettings;
            Connectivity = new ConnectivityService(!string.Equals(settings["Online"], "false", StringComparison.OrdinalIgnoreCase));
            ServiceMonitor = new ServiceMonitorService(Open);

            var all = new object[]
            {
                new DirectoryService(),
                ServiceMonitor,
                new SecurityService(Connectivity),
                Connectivity,
                new UiActionService(),
                new ReportingService(FullPath(settings["ReportFolder"]), Connectivity)
            };
            var section = (ServicesSection)ConfigurationManager.GetSection("system.serviceModel/services");
            foreach (ServiceElement service in section.Services)
            {
                object instance = all.FirstOrDefault(s => s.GetType().FullName == service.Name);
                if (instance != null)
                {
                    services.Add(instance);
                }
            }
        }

        public ConnectivityService Connectivity { get; private set; }

        public ServiceMonitorService ServiceMonitor { get; private set; }

        public IEnumerable<ServiceHost> Hosts
        {
            get { return hosts.Values; }
        }

        /// <summary>Opens each listed service not open yet (a closed or faulted one anew).</summary>
        public void Open()
        {
            lock (locker)
            {
                List<object> toOpen = services.Where(s => !hosts.ContainsKey(s) || hosts[s].State != CommunicationState.Opened).ToList();
                if (toOpen.Count == 0)
                {
                    return;
                }

                ServiceMonitor.Status = ServiceMonitorStatus.Starting;
                try
                {
                    foreach (object service in toOpen)
                    {
                        ServiceHost old;
                        if (hosts.TryGetValue(service, out old))
                        {
                            old.Abort();
                        }
                        var host = new ServiceHost(service);
                        hosts[service] = host;
                        host.Open();
                    }
                }
                catch
                {
                    ServiceMonitor.Status = ServiceMonitorStatus.Error;
                    throw;
                }
                ServiceMonitor.Status = ServiceMonitorStatus.Online;
            }
        }

        public void Dispose()
        {
            lock (locker)
            {
                ServiceMonitor.Status = ServiceMonitorStatus.Stopped;
                foreach (ServiceHost host in hosts.Values)
                {
                    try
                    {
                        host.Close();
                    }
                    catch (Exception)
                    {
                        host.Abort();
                    }
                }
                hosts.Clear();
            }
        }

        private static string FullPath(string path)
        {
            return Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path.Replace('\\', Path.DirectorySeparatorChar)));
        }
    }
}
