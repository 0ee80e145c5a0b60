using System;
using System.Diagnostics;
using System.Management;
using System.Reflection;
using System.ServiceProcess;
using log4net;

namespace SeldeVan.Installer.Bootstrapper.WindowsServiceOperation
{
    /// <summary>
    /// Changes the start mode of the Windows service whose program is the given executable.
    /// </summary>
    public static class WindowsServiceConfiguration
    {
        private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static void ChangeWindowsServiceConfiguration(string executableName, ServiceStartMode startMode)
        {
            try
            {
                using (var searcher = new ManagementObjectSearcher("SELECT Name, PathName FROM Win32_Service"))
                {
                    foreach (ManagementObject service in searcher.Get())
                    {
                        var path = service["PathName"] as string;
                        if (path == null || path.IndexOf(executableName, StringComparison.OrdinalIgnoreCase) < 0)
                        {
                            continue;
                        }

                        string mode = startMode == ServiceStartMode.Automatic ? "auto" : "demand";
                        var startInfo = new ProcessStartInfo("sc.exe", string.Format("config \"{0}\" start= {1}", service["Name"], mode))
                        {
                            CreateNoWindow = true,
                            UseShellExecute = false
                        };
                        using (var process = Process.Start(startInfo))
                        {
                            process.WaitForExit();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(string.Format("Could not change the start mode of {0}.", executableName), ex);
            }
        }
    }
}
