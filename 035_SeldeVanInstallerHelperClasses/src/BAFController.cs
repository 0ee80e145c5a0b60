namespace SeldeVan.Installer.HelperClasses
{
    using System;
    using System.Diagnostics;
    using System.ServiceProcess;

    public static class BAFController
    {
        private const string ServiceName = "TorronixTechToolServiceController";
        private const string OldServiceName = "BAF Service Host Service";
        private const string SchdTaskName = "Send Unsent Reports";

        private static readonly TimeSpan TimeoutSpan = new TimeSpan(0, 2, 0);

        /// <summary>
        /// Checks if the BAF Service is running.
        /// </summary>
        /// <returns>True, if the BAF Service is running.</returns>
        public static bool IsRunning()
        {
            return GetStatus(ServiceName) == ServiceControllerStatus.Running;
        }

        /// <summary>
        /// Checks if the old BAF Service is running.
        /// </summary>
        /// <returns>True, if the old BAF Service is running.</returns>
        public static bool OldIsRunning()
        {
            return GetStatus(OldServiceName) == ServiceControllerStatus.Running;
        }

        /// <summary>
        /// Start the BAF Service.
        /// </summary>
        /// <param name="ServiceMonitorServiceEndpointAddress">Endpoint address to Service.</param>
        public static void Start(string ServiceMonitorServiceEndpointAddress)
        {
            try
            {
                Start(ServiceName, TimeoutSpan);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stop the BAF Service.
        /// </summary>
        public static void Stop()
        {
            try
            {
                Stop(ServiceName, TimeoutSpan);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Stop old BAF Service.
        /// </summary>
        public static void OldStop()
        {
            try
            {
                Stop(OldServiceName, TimeoutSpan);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Disable the BAF Service upload exe schedule task.
        /// </summary>
        public static void DisableTask()
        {
            ProcessStartInfo StartInfo = new ProcessStartInfo("schtasks.exe");
            StartInfo.Arguments = @"/Change /TN ""Send Unsent Reports"" /Disable";
            StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            try
            {
                Process.Start(StartInfo);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Delete the BAF Service upload exe schedule task.
        /// </summary>
        public static void DeleteTask()
        {
            ProcessStartInfo StartInfo = new ProcessStartInfo("schtasks.exe");
            StartInfo.Arguments = @"/delete /TN ""Send Unsent Reports"" /F";
            StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            try
            {
                Process.Start(StartInfo);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Enable the BAF Service upload exe schedule task.
        /// </summary>
        public static void EnableTask()
        {
            ProcessStartInfo StartInfo = new ProcessStartInfo("schtasks.exe");
            StartInfo.Arguments = @"/Change /TN ""Send Unsent Reports"" /Enable";
            StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            try
            {
                Process.Start(StartInfo);
            }
            catch (Exception)
            {
            }
        }

        private static void Start(string serviceName, TimeSpan timeoutSpan)
        {
            using (var controller = new ServiceController(serviceName))
            {
                try
                {
                    controller.Start();
                    controller.WaitForStatus(ServiceControllerStatus.Running, timeoutSpan);
                }
                catch (InvalidOperationException)
                {
                    return;
                }
            }
        }

        private static void Stop(string serviceName, TimeSpan timeoutSpan)
        {
            using (var controller = new ServiceController(serviceName))
            {
                try
                {
                    if (controller.Status == ServiceControllerStatus.Running || controller.Status == ServiceControllerStatus.StartPending)
                    {
                        controller.Stop();
                        controller.WaitForStatus(ServiceControllerStatus.Stopped, timeoutSpan);
                        while (controller.Status != ServiceControllerStatus.Stopped)
                            controller.Refresh();
                    }
                }
                catch (InvalidOperationException)
                {
                    return;
                }
            }
        }

        private static ServiceControllerStatus GetStatus(string serviceName)
        {
            using (var controller = new ServiceController(serviceName))
            {
                try
                {
                    return controller.Status;
                }
                catch (InvalidOperationException)
                {
                    return ServiceControllerStatus.Stopped;
                }
            }
        }

        private static Process[] GetProcesses(string processName)
        {
            return Process.GetProcessesByName(processName);
        }
    }
}
