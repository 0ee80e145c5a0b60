using System;
using System.ServiceProcess;
using LogCollectorDomain.Model.DomainLayer.Infrastructure;

namespace LogCollectorDomain.Infrastructure.InfrastructureLayer
{
    /// <summary>
    /// Starts and stops a Windows service and waits for it.
    /// </summary>
    public class WindowsService : IWindowsService
    {
        private readonly string _serviceName;
        private readonly TimeSpan _timeout;

        public WindowsService(string serviceName, TimeSpan timeout)
        {
            _serviceName = serviceName;
            _timeout = timeout;
        }

        public void Start()
        {
            using (var serviceController = new ServiceController(_serviceName))
            {
                if (serviceController.Status != ServiceControllerStatus.Running)
                {
                    serviceController.Start();
                    serviceController.WaitForStatus(ServiceControllerStatus.Running, _timeout);
                }
            }
        }

        public void Stop()
        {
            using (var serviceController = new ServiceController(_serviceName))
            {
                if (serviceController.Status != ServiceControllerStatus.Stopped)
                {
                    serviceController.Stop();
                    serviceController.WaitForStatus(ServiceControllerStatus.Stopped, _timeout);
                }
            }
        }
    }
}
