using log4net;
using System;
using System.Diagnostics;
using System.Reflection;
using System.ServiceProcess;

namespace SeldeVan.Installer.HelperClasses
{
    #region Using
    /// <summary>
    /// The Diagnostic Communications Client Update Controller
    /// </summary>
    #endregion
    public class ClientUpdateController
    {
        private static readonly ILog Log =
            LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        
        public const string ServiceName = "SeldeVan.CLUP.Agent.Host.exe";


        #region Using
        /// <summary>
        /// Kills the Client Update Agent service if it's running.
        /// </summary>
        #endregion
        public static void KillSeldeVanCLUPAgentService()
        {
            using (ServiceController serviceController = new ServiceController())
            {
                serviceController.ServiceName = ServiceName;
                if (serviceController.Status == ServiceControllerStatus.Running)
                {
                    serviceController.Stop();
                    serviceController.WaitForStatus(ServiceControllerStatus.Stopped);
                }
            }
        }

        #region Using
        /// <summary>
        /// Ensure CLUP and FIDO are running, and start if they're not.
        /// </summary>
        #endregion
        public static bool EnsureFIDOandCLUPServices()
        {
            bool result1, result2;
            result1 = StartService(@"SeldeVan.Fido.Agent.Service.exe", new TimeSpan(0, 2, 0));
            result2 = StartService(@"SeldeVan.CLUP.Agent.Host.exe", new TimeSpan(0, 2, 0));
            return result1 && result2;
        }

        private static bool StartService(string serviceName, TimeSpan timeout)
        {
            try
            {
                using (ServiceController serviceController = new ServiceController())
                {
                    serviceController.ServiceName = serviceName;
                    if (serviceController.Status == ServiceControllerStatus.Stopped)
                    {
                        serviceController.Start();
                        serviceController.WaitForStatus(ServiceControllerStatus.Running, timeout);
                    }
                    else if (serviceController.Status == ServiceControllerStatus.StartPending)
                    {
                        serviceController.WaitForStatus(ServiceControllerStatus.Running, timeout);
                    }
                    else if (serviceController.Status == ServiceControllerStatus.StopPending)
                    {
                        serviceController.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                        serviceController.Start();
                    }
                }
            }
            catch (System.ServiceProcess.TimeoutException te)
            {
                Log.Error(te);
                return false;
            }
            catch (InvalidOperationException ioe)
            {
                Log.Error(ioe);
                return false;
            }
            return true;
        }

        #region Using
        /// <summary>
        /// Kills the Client Update Agent console if it's running. 
        /// </summary>
        #endregion
        public static void KillSeldeVanCLUPConsole()
        {
            Process[] processList = Process.GetProcessesByName("CLUPConsole");
            foreach (Process process in processList)
            {
                process.Kill();
            }
        }

        #region Using
        /// <summary>
        /// Start Client Update Agent console silently (minimized)   
        /// </summary>
        #endregion
        public static void StartSeldeVanCLUPConsole()
        {
            var consolePath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
            consolePath = consolePath + @"\Client Update\Console";

            Process.Start(new ProcessStartInfo(consolePath + @"\CLUPConsole.exe")
            {
                WorkingDirectory = consolePath,
                Arguments = @"/hide"
            });
        }
    }
}
