/*
 * Reads MR System settings from the local machine registry and checks whether the MR System is
 * running. Each getter builds a key from HKEY_LOCAL_MACHINE and the configured MR System path, and
 * tries the same path under Wow6432Node when the first key is absent. It returns an empty string
 * or zero when neither key exists or reading fails. IsRunning counts python processes whose
 * executable path contains DiagNG3, getting each path through kernel32 calls on Windows version 6
 * and later and through MainModule on older systems.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text;
using SeldeVan.Waf.DiagnosticManualLink.Properties;
using Microsoft.Win32;
using SeldeVan.Waf.Utility.Shared.Helpers;
using System.Runtime.InteropServices;

namespace SeldeVan.Waf.DiagnosticManualLink
{
    /// <summary>
    /// This class helps to fetch the MR and related settings such as 
    /// Installation location, Parts Database, Tcp port etc.
    /// </summary>
    internal static class MRSetting
    {
        /// <summary>
        /// Variable to hold the base key for registry entries.
        /// </summary>
        private const string baseKey = "HKEY_LOCAL_MACHINE";

        /// <summary>
        /// Determines if MR System is running.
        /// </summary>
        /// <returns>Flag indicating if the MR System is running.</returns>
        public static Boolean IsRunning()
        {
            try
            {
                // Counts matching python processes; the MR System is treated as running only when
                // exactly two are found, so one or three matches both report not running.
                int count = 0;
                Process[] processes = Process.GetProcessesByName("python");
                foreach (Process p in processes)
                {
                    // On version 6 and later, the path comes from OpenProcess with limited query
                    // rights and QueryFullProcessImageName; a process that cannot be opened yields
                    // an empty path and is not counted.
                    if (Environment.OSVersion.Version.Major >= 6)
                    {
                        if (GetExecutablePathAboveVista(p.Id).Contains("DiagNG3"))
                        {
                            count++;
                        }
                    }
                    else
                    {
                        // Errors reading MainModule are ignored, so one unreadable process does
                        // not end the scan.
                        try
                        {
                            if (p.MainModule.FileName.Contains("DiagNG3"))
                            {
                                count++;
                            }
                        }
                        catch
                        {
                        }
                    }

                }

                return (count == 2);
            }
            catch
            {
                // Any failure, such as one while enumerating processes, reports not running.
                return false;
            }
        }

        /// <summary>
        /// Gets the path for the PARK database information.
        /// </summary>
        /// <returns>Path of the PARK database.</returns>
        public static string GetParkDb()
        {
            string parkDb = string.Empty;
            try
            {
                string keyName = baseKey + '\\' + Settings.Default.MRSystem;
                if (RegistryHelper.HasKey(keyName))
                {
                    // The value defaults to an empty string when the key exists but lacks this
                    // value name.
                    using (RegistryKey key = RegistryHelper.OpenKey(keyName, false, false))
                    parkDb = key.GetValue(Settings.Default.ParkDb, string.Empty).ToString();
                }
                else
                {
                    // Replace inserts Wow6432Node after each case-sensitive SOFTWARE in the path:
                    // HKEY_LOCAL_MACHINE\SOFTWARE\X becomes
                    // HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\X, while a path without SOFTWARE
                    // repeats the first lookup.
                    keyName = (baseKey + '\\' + Settings.Default.MRSystem).Replace("SOFTWARE", "SOFTWARE\\Wow6432Node");
                    if (RegistryHelper.HasKey(keyName))
                    {
                        using (RegistryKey key = RegistryHelper.OpenKey(keyName, false, false))
                        parkDb = key.GetValue(Settings.Default.ParkDb, string.Empty).ToString();
                    }
                }
            }
            catch
            { 
            }
            return parkDb;
        }

        /// <summary>
        /// Gets the control TCP/IP port.
        /// </summary>
        /// <returns>Port number.</returns>
        public static int GetControlTcpPort()
        {
            int controlTcpPort = 0;
            try
            {
                string keyName = baseKey + '\\' + Settings.Default.MRSystem;
                if (RegistryHelper.HasKey(keyName))
                {
                    // The value, defaulting to 0, is parsed through its string form, so a number
                    // stored as text or as a DWORD both work; non-numeric text throws, which is
                    // swallowed and leaves 0.
                    using (RegistryKey key = RegistryHelper.OpenKey(keyName, false, false))
                    controlTcpPort = int.Parse(key.GetValue(Settings.Default.ControlTcpPort, 0).ToString());
                }
                else
                {
                    keyName = (baseKey + '\\' + Settings.Default.MRSystem).Replace("SOFTWARE", "SOFTWARE\\Wow6432Node");
                    if (RegistryHelper.HasKey(keyName))
                    {
                        using (RegistryKey key = RegistryHelper.OpenKey(keyName, false, false))
                        controlTcpPort = int.Parse(key.GetValue(Settings.Default.ControlTcpPort, 0).ToString());
                    }
                }                
            }
            catch
            {
            }
            // Zero means no key was found or the value could not be read.
            return controlTcpPort;
        }

        /// <summary>
        /// Gets the web TCP/IP port.
        /// </summary>
        /// <returns>Port number.</returns>
        public static int GetWebTcpPort()
        {
            int webTcpPort = 0;
            try
            {
                // Same lookup order and fallbacks as GetControlTcpPort, reading the web port value
                // name instead.
                string keyName = baseKey + '\\' + Settings.Default.MRSystem;
                if (RegistryHelper.HasKey(keyName))
                {
                    using (RegistryKey key = RegistryHelper.OpenKey(keyName, false, false))
                    webTcpPort = int.Parse(key.GetValue(Settings.Default.WebTcpPort, 0).ToString());
                }
                else
                {
                    keyName = (baseKey + '\\' + Settings.Default.MRSystem).Replace("SOFTWARE", "SOFTWARE\\Wow6432Node");
                    if (RegistryHelper.HasKey(keyName))
                    {
                        using (RegistryKey key = RegistryHelper.OpenKey(keyName, false, false))
                        webTcpPort = int.Parse(key.GetValue(Settings.Default.WebTcpPort, 0).ToString());
                    }
                }
            }
            catch
            {
            }
            return webTcpPort;
        }

        /// <summary>
        /// Gets the MR system installation directory.
        /// </summary>
        /// <returns>Path of the MR system installation.</returns>
        public static string GetInstallDirectory()
        {
            string installDirectory = string.Empty;
            try
            {
                // StartMRSystemProcess builds the executable path and working directory from this
                // result, so an empty value leaves only a leading backslash before the file name.
                string keyName = baseKey + '\\' + Settings.Default.MRSystem;
                if (RegistryHelper.HasKey(keyName))
                {
                    using (RegistryKey key = RegistryHelper.OpenKey(keyName, false, false))
                    installDirectory = key.GetValue(Settings.Default.ExePath, string.Empty).ToString();
                }
                else
                {
                    keyName = (baseKey + '\\' + Settings.Default.MRSystem).Replace("SOFTWARE", "SOFTWARE\\Wow6432Node");
                    if (RegistryHelper.HasKey(keyName))
                    {
                        using (RegistryKey key = RegistryHelper.OpenKey(keyName, false, false))
                        installDirectory = key.GetValue(Settings.Default.ExePath, string.Empty).ToString();
                    }
                }
            }
            catch
            {
            }
            return installDirectory;
        }

        /// <summary>
        /// Only the limited-query right is defined, which is all OpenProcess needs for
        /// QueryFullProcessImageName.
        /// </summary>
        [Flags]
        public enum ProcessAccessFlags : int
        {
            PROCESS_QUERY_LIMITED_INFORMATION = 0x00001000
        }

        /// <summary>
        /// size passes the buffer capacity in characters and returns the length written; flag 0
        /// asks for a Win32 path rather than a native device path.
        /// </summary>
        [DllImport("kernel32.dll")]
        static extern bool QueryFullProcessImageName(IntPtr hprocess, Int32 dwFlags, System.Text.StringBuilder lpExeName, out Int32 size);

        [DllImport("kernel32.dll")]
        static extern IntPtr OpenProcess(ProcessAccessFlags dwDesiredAccess, bool bInheritHandle, int dwProcessId);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool CloseHandle(IntPtr hHandle);

        private static string GetExecutablePathAboveVista(int ProcessId)
        {
            // Room for 1024 characters; a longer path makes the query fail, and an empty string is
            // returned.
            StringBuilder buffer = new StringBuilder(1024);
            IntPtr hprocess = OpenProcess(ProcessAccessFlags.PROCESS_QUERY_LIMITED_INFORMATION, false, ProcessId);
            // OpenProcess returns zero when the process cannot be opened, for example after it
            // exits or when access is denied; the empty result then counts as no match.
            if (hprocess != IntPtr.Zero)
            {
                try
                {
                    int size = buffer.Capacity;
                    if (QueryFullProcessImageName(hprocess, 0, buffer, out size))
                    {
                        return buffer.ToString();
                    }
                }
                finally
                {
                    // The handle is closed on every path after a successful open, including the
                    // early return.
                    CloseHandle(hprocess);
                }
            }
            return string.Empty;
        }
    }
}
