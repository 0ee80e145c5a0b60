/*
 * Writes diagnostic lines about the user, the machine and the installed software to the custom
 * tracer logger named EnvironmentLog, and tags each line with a bracketed category. The
 * initializers call the public methods one after another. Most of these methods read their data
 * from an IVersionProvider, while hardware, user and client-id details come from WMI, network
 * interfaces, the security service, app settings and the registry. Every entry goes through
 * LogTextToFile, and the class keeps no state between calls. Some methods catch their own failures
 * and log a fallback text, while others let exceptions reach the caller.
 */
namespace SeldeVan.TechTool.EnvironmentLog
{
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Globalization;
    using System.Linq;
    using System.Management;
    using System.Net.NetworkInformation;
    using System.Text;
    using TechTool.AdapterHandler.DeviceConfiguration.Reader;
    using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
    using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
    using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.Utility.Common.Factory;
    using SeldeVan.Waf.Utility.ServiceHelpers;
    using SeldeVan.Waf.Utility.VersionProvider;
    using SeldeVan.Waf.Utility.VersionProvider.APCI;

    /// <summary>
    /// EnvironmentLog class
    /// </summary>
    public static class EnvironmentLog
    {
        /// <summary>
        /// Gets the client id.
        /// </summary>
        private static string ClientId
        {
            // The registry is read again each time this property is used, and nothing is cached.
            get
            {
                using (var clientKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\TORRONIX\SafeClient"))
                {
                    // Sometimes, SafeClient's registry is not found, so avoid the exception.
                    if (clientKey == null)
                    {
                        return "Not found";
                    }

                    // GetValue returns the "Not found" default when the key exists but the value
                    // is absent, so this property never returns null.
                    return clientKey.GetValue("SAFE_CLIENT_ID", "Not found").ToString();
                }
            }
        }

        /// <summary>
        /// Log user information to EnvironmentLog.log
        /// </summary>
        /// <param name="factory">IExternalServicesFactory interface.</param>
        /// <param name="manager">IUserAuthorization interface.</param>
        public static void LogUserInformation(IExternalServicesFactory factory, IUserAuthorization manager)
        {
            Tracer.TraceVerboseEntered();

            // The service is created outside the try. If creation throws, the exception goes to
            // the caller and Close is never reached. Once creation succeeds, the finally always
            // closes the service, whether the calls succeed or fail.
            IService<ISecurityService> securityServiceReference = factory.CreateSecurityService();

            try
            {
                // The returned UserId feeds both the information line and the two permission
                // checks below.
                UserIdResponse response = securityServiceReference.Proxy.GetCurrentUserId(new UserIdRequest());
                LogTextToFile("UserInformation", string.Format(CultureInfo.CurrentCulture, "Current User Id: {0} Client Id: {1}", response.UserId, ClientId));
                LogTextToFile("UserType", string.Format(CultureInfo.CurrentCulture, "IsDesign: {0} IsDevelopment: {1}", manager.DesignChassisPermission(response.UserId), manager.DevelopmentChassisPermission(response.UserId)));
                // A missing or empty SkinName logs the default description. For example, "Blue"
                // gives "Tech Tool Product Description: Blue Tech Tool."
                string skinName = ConfigurationManager.AppSettings["SkinName"];
                LogTextToFile(
                    "SkinConfiguration",
                    string.IsNullOrEmpty(skinName) ? "Tech Tool Product Description: Default Tech Tool." : string.Format(CultureInfo.CurrentCulture, "Tech Tool Product Description: {0} Tech Tool.", skinName));
            }
            catch (Exception exception)
            {
                // Lines written before the failure stay in the log, so a failure can leave partial
                // entries followed by this one.
                LogTextToFile("UserInformation", "Unable to read user information.");
                Tracer.TraceException(exception);
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
                securityServiceReference.Close();
            }
        }

        /// <summary>
        /// Log the installation type in EnvironmentLog.log
        /// </summary>
        /// <param name="provider">IVersionProvider interface.</param>
        public static void LogInstallationType(IVersionProvider provider)
        {
            // There is no exception handling here, so a provider failure goes straight to the
            // caller.
            LogTextToFile("InstallationType", provider.GetInstallationType());
        }

        /// <summary>
        /// Log the hardware information in EnvironmentLog.log
        /// </summary>
        public static void LogHardwareInformation()
        {
            Tracer.TraceVerboseEntered();
            // Each helper catches its own failures and returns a fallback text or a list. The
            // processor and memory lines are therefore always written, while the network part can
            // add zero or more lines.
            LogTextToFile("HardwareInformation", GetProcessorInformation());
            LogTextToFile("HardwareInformation", GetMemoryInformation());
            foreach (string networkInformation in GetNetworkInformation())
            {
                LogTextToFile("HardwareInformation", networkInformation);
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Retrieve current system's running processor.
        /// </summary>
        /// <returns>String with processor's description.</returns>
        private static string GetProcessorInformation()
        {
            try
            {
                // Only the first row is used, so on a machine with several processors only the
                // first name is logged.
                using (var query = new ManagementObjectSearcher(@"root\CIMV2", "SELECT Name FROM Win32_Processor"))
                using (var results = query.Get())
                {
                    foreach (ManagementObject queryObj in results)
                    {
                        return string.Format(CultureInfo.CurrentCulture, "Processor: {0}", queryObj["Name"]);
                    }
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }

            // This line is reached when the query throws or returns no rows.
            return "Processor: Unable to get information.";
        }

        /// <summary>
        /// Retrieve current system's total physical memory
        /// </summary>
        /// <returns>An string containing memory's information.</returns>
        private static string GetMemoryInformation()
        {
            try
            {
                // No scope is given, so the searcher uses the default WMI namespace.
                using (var query = new ManagementObjectSearcher("SELECT * FROM Win32_ComputerSystem"))
                using (var results = query.Get())
                {
                    foreach (ManagementObject queryObj in results)
                    {
                        // The division is integer division and truncates. For example, 17179869184
                        // bytes gives 16384 mb, and 8589000000 bytes gives 8191 mb.
                        return string.Format(CultureInfo.CurrentCulture, "Memory: {0} mb", (Convert.ToUInt64(queryObj["TotalPhysicalMemory"]) / (1024 * 1024)));
                    }
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }

            return "Memory: Unable to get information";
        }

        /// <summary>
        /// Retrieve current system's network interfaces.
        /// </summary>
        /// <returns>A list containing all system's active network interfaces.</returns>
        private static IEnumerable<string> GetNetworkInformation()
        {
            List<string> networkInformation = new List<string>();
            try
            {
                // Only interfaces that are up are kept, and loopback and tunnel interfaces are
                // left out.
                var localAdapter = NetworkInterface.GetAllNetworkInterfaces().Where(networkInterface => networkInterface.OperationalStatus == OperationalStatus.Up && networkInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback
                    && networkInterface.NetworkInterfaceType != NetworkInterfaceType.Tunnel);
                foreach (NetworkInterface networkInterface in localAdapter)
                {
                    // Speed is in bits per second and is divided as a double. For example,
                    // 100000000 gives 100 mbps and 1000000000 gives 1000 mbps.
                    networkInformation.Add(string.Format(CultureInfo.CurrentCulture, "Network Interface: {0} ({1}) - {2} mbps", networkInterface.Name, networkInterface.Description, networkInterface.Speed / 1000000.0));
                }
            }
            catch (Exception ex)
            {
                // Interfaces added before an exception stay in the list, so the result may be
                // partial instead of empty.
                Tracer.TraceException(ex);
            }

            return networkInformation;
        }

        /// <summary>
        /// Log the installed applications versions in the EnvironmentLog.log file.
        /// </summary>
        /// <param name="provider">IVersionProvider interface.</param>
        public static void LogApplicationVersions(IVersionProvider provider)
        {
            // The three sources are logged in this order. Each label carries a trailing ": " and
            // each text a trailing space, so a line looks like "[ApplicationVersion: ] - Name
            // (1.2) ".
            foreach (var applicationVersion in provider.GetApplicationVersions())
            {
                LogTextToFile("ApplicationVersion: ", string.Format(CultureInfo.CurrentCulture, "{0} ({1}) ", applicationVersion.Name, applicationVersion.ActualVersion));
            }

            foreach (var applicationVersion in provider.GetApciApplicationVersions())
            {
                LogTextToFile("ApplicationVersion: ", string.Format(CultureInfo.CurrentCulture, "{0} ({1}) ", applicationVersion.Name, applicationVersion.ActualVersion));
            }

            foreach (var applicationVersion in provider.GetExternalApplicationVersions())
            {
                LogTextToFile("ExternalApplicationVersion: ", string.Format(CultureInfo.CurrentCulture, "{0} ({1}) ", applicationVersion.Name, applicationVersion.ActualVersion));
            }
        }

        /// <summary>
        /// Log the system's OS version in the EnvironmentLog.log file.
        /// </summary>
        /// <param name="provider">IVersionProvider interface.</param>
        public static void LogOSVersion(IVersionProvider provider)
        {
            LogTextToFile("OSVersion", provider.GetOperatingSystemVersionWithLocale());
        }
        
        /// <summary>
        /// Log the product data versions in the EnvironmentLog.log file.
        /// </summary>
        /// <param name="provider">IVersionProvider interface.</param>
        public static void LogProductDataVersions(IVersionProvider provider)
        {
            // All databases are joined into a single log entry. An empty result still writes the
            // entry, with empty text.
            StringBuilder productsVersionString = new StringBuilder();
                
            foreach (ProductDatabaseVersion productDbVersion in provider.GetProductDatabaseVersion())
            {
                // The two update dates are formatted with the invariant culture. No format
                // provider is passed to AppendFormat, so the other fields use the current culture.
                productsVersionString.AppendFormat(
                    "{0}: [APCI Version: {1} Last Update: {2} | APCI+ Version: {3} Last Update: {4}] ",
                    productDbVersion.DatabaseType, productDbVersion.ApciVersion, productDbVersion.ApciLastUpdate.ToString(CultureInfo.InvariantCulture),
                    productDbVersion.ApciPlusVersion, productDbVersion.ApciPlusLastUpdate.ToString(CultureInfo.InvariantCulture));
            }

            LogTextToFile("ProductDataVersions", productsVersionString.ToString());
        }

        /// <summary>
        /// Logs the installed adapter list from the RP121032.ini and their driver versions.
        /// </summary>
        /// <param name="provider">IVersionProvider interface containing information about installed adapter names.</param>
        /// <param name="deviceConfigurationReader">IDeviceConfigurationReader interface containing information about both current and default driver version. If set to null, DeviceConfigurationReader.Instance() will be used, by default.</param>
        public static void LogInstalledAdapterVersions(IVersionProvider provider, IDeviceConfigurationReader deviceConfigurationReader = null)
        {
            // When no reader is passed, the shared instance is used. Passing a reader lets a
            // caller provide its own version lookup.
            if (deviceConfigurationReader == null)
            {
                deviceConfigurationReader = DeviceConfigurationReader.Instance();
            }
            
            // Aggregate starts from an empty string and appends one "[name]-version; " piece per
            // adapter. For example, adapters A and B give "[A]-1.0; [B]-2.0; ".
            string installedAdapters = provider.GetInstalledAdapters().Aggregate(string.Empty, (current, driver) => current + string.Format("[{0}]-{1}; ", driver, deviceConfigurationReader.GetCurrentAdapterDriverVersion(driver)));
            // An empty aggregate means the provider returned no adapters, and the entry then says
            // "No installed adapters".
            LogTextToFile("InstalledAdaptersVersions", string.Format(CultureInfo.CurrentCulture, "RP121032.ini installed adapters string: {0}", string.IsNullOrEmpty(installedAdapters) ? "No installed adapters" : installedAdapters));
        }

        /// <summary>
        /// Log a text to EnvironmentLog.log file.
        /// </summary>
        /// <param name="caller">The caller description.</param>
        /// <param name="text">The text to log.</param>
        private static void LogTextToFile(string caller, string text)
        {
            // Every entry of this class goes to the same named logger in the form "[caller] -
            // text".
            Tracer.TraceInformationCustomLogger("EnvironmentLog", "[{0}] - {1}", caller, text);
        }
    }
}
