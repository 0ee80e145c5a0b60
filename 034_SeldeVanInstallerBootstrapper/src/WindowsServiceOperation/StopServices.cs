using System;
using System.Reflection;
using System.ServiceProcess;
using log4net;

namespace SeldeVan.Installer.Bootstrapper.WindowsServiceOperation
{
    /// <summary>
    /// Stops the CLUP agent and FIDO agent services.
    /// </summary>
    public static class StopServices
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static void StopClupAndFidoService()
        {
            foreach (ServiceController service in ServiceController.GetServices())
            {
                string name = service.ServiceName;
                if (name.IndexOf("CLUP", StringComparison.OrdinalIgnoreCase) < 0 &&
                    name.IndexOf("Fido", StringComparison.OrdinalIgnoreCase) < 0)
                {
                    continue;
                }

                try
                {
                    if (service.Status != ServiceControllerStatus.Stopped)
                    {
                        service.Stop();
                        service.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromSeconds(30));
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(string.Format("Could not stop service {0}.", name), ex);
                }
            }
        }
    }
}
