/*
 * Resolves the installed version of an adapter driver. It first matches configured registry
 * display names against installed-program entries, and if that finds nothing it reads the product
 * version of a matching DLL in the system folders. The configuration list, deserialized from a
 * validated XML file, and the registry entries are both loaded lazily and cached in fields. Found
 * versions are cached in a dictionary keyed by driver name. GetCurrentAdapterDriverVersion runs
 * the whole sequence: Initialize loads the inputs, the registry match fills the dictionary, and
 * the DLL search adds to it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using SeldeVan.Baf.Utility.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.TechTool.AdapterHandler.DeviceConfiguration;
using SeldeVan.TechTool.AdapterHandler.DeviceConfiguration.Manager;
using SeldeVan.TechTool.AdapterHandler.Properties;
using SeldeVan.TechTool.AdapterHandler.RegistryData;

namespace SeldeVan.TechTool.AdapterHandler.DriverVersion
{
    /// <summary>
    /// Helper for retrieving the installed adapter driver versions
    /// </summary>
    internal sealed class AdapterDriverVersionHelper : IAdapterDriverVersionHelper
    {
        private const string TechToolRegistryPath = @"HKEY_LOCAL_MACHINE\SOFTWARE\Torronix Information Technology\TechToolKey";

        private AdapterConfigurations _adapterConfigurations;
        private IList<RegistryAdapterDriver> _registryAdapterDrivers;
        /// <summary>
        /// Maps a configured Driver value, or the base name of a DLL found on disk, to its
        /// formatted version. The first version added for a key is the one kept.
        /// </summary>
        private Dictionary<string, string> _driverVersions;

        public AdapterDriverVersionHelper(AdapterConfigurations adapterConfigurations, IList<RegistryAdapterDriver> registryAdapterDrivers)
        {
            _adapterConfigurations = adapterConfigurations;
            _registryAdapterDrivers = registryAdapterDrivers;
            _driverVersions = new Dictionary<string, string>();
        }

        /// <summary>
        /// Get the installed version of adapter driver <paramref name="driverId"/>
        /// </summary>
        /// <returns>
        /// The driver version found in registry, otherwise the version of the driver dll,
        /// or an empty string if no version was found
        /// </returns>
        public string GetCurrentAdapterDriverVersion(string driverId)
        {
            // Initialize must run first because the registry match needs both the configurations
            // and the registry entries. Once both are loaded, it does no work.
            Initialize();
            var registryVersion = GetAdapterDriverVersionFromRegistry(driverId);

            // A driver that is matched in the registry but has a null or empty DisplayVersion also
            // falls back to the DLL search.
            if (string.IsNullOrEmpty(registryVersion))
            {
                registryVersion = GetAdapterDriverVersionFromDll(driverId);
            }
            return registryVersion;
        }

        /// <summary>
        /// Get the driver version found in registry
        /// </summary>
        /// <returns>Driver version, or an empty string if not found</returns>
        public string GetAdapterDriverVersionFromRegistry(string driver)
        {
            // The dictionary is built only while it is empty. After anything has been added,
            // including a DLL result, later calls reuse it and never rescan. If nothing matched,
            // the match is redone on every call.
            if (_driverVersions is null || _driverVersions.Count == 0)
            {
                _driverVersions = new Dictionary<string, string>();
                LookForDriverVersions();
                Tracer.TraceInformation("Found {0} driver versions", _driverVersions.Count);
            }

            // Keys are compared ordinally and case-sensitively. A missing key gives a default pair
            // whose null Value becomes an empty string.
            var version = _driverVersions.FirstOrDefault(v => v.Key.Equals(driver));
            return version.Value ?? string.Empty;
        }

        public string GetAdapterDriverVersionFromDll(string driverDll)
        {
            // The search uses only the base name of the argument. It looks in the system directory
            // and then in its parent, and picks the first DLL whose base name equals that base
            // name, ignoring case. If no DLL matches, the path is empty and the version read
            // fails.
            string version;

            try
            {
                // Search the Windows and System catalog for the DLL
                var fullPath = GetDriverDll(
                    Path.GetFileNameWithoutExtension(driverDll),
                    Environment.SystemDirectory,
                    Directory.GetParent(Environment.SystemDirectory).FullName
                );
                // Report the ProductVersion with leading numbers only
                version = Regex.Match(FileVersionInfo.GetVersionInfo(fullPath).ProductVersion, @"([\d]+[,\. ]*)+")
                               .ToString()
                               .Trim()
                               .Replace(',', '.');

                // The entry is keyed by the found file's base name rather than the argument, and
                // is stored after FormatDriverVersion. The value returned to the caller is the
                // unformatted regex result.
                AddDriverToDriverVersionsList(Path.GetFileNameWithoutExtension(fullPath), version);
            }
            catch
            {
                // Any failure, such as no matching DLL, a null ProductVersion or an unreadable
                // folder, reads as "no version" to the caller.
                version = string.Empty;
            }

            return version;
        }

        /// <summary>
        /// Locate the DLL, given a path to a directory (do not inlude *)
        /// </summary>
        /// <param name="driverName">.dll file</param>
        /// <param name="directories">list of directories, indicating paths where to search for designated driver</param>
        /// <returns>The full path of the file to locate</returns>
        private string GetDriverDll(string driverName, params string[] directories)
        {
            // For each designated subdirectory till a file is found
            foreach (var directory in directories)
            {
                // Only a file whose base name equals the driver name, ignoring case, matches, and the
                // first file listed wins. If a folder cannot be listed, GetFiles throws and the
                // whole search ends rather than moving to the next folder.
                var filePath = Directory.GetFiles(directory, "*.dll")
                                        .FirstOrDefault(f => string.Equals(Path.GetFileNameWithoutExtension(f), driverName, StringComparison.OrdinalIgnoreCase));
                if (filePath != null)
                {
                    return filePath;
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Each step loads its data only when the cached value is null or empty. A configuration
        /// file or registry scan that yields zero entries is therefore repeated on every call.
        /// </summary>
        private void Initialize()
        {
            // data in db adapter configuration xml file
            ReadAdapterConfigurations();
            // data in registry
            ReadRegistryData();
        }

        private void LookForDriverVersions()
        {
            Tracer.TraceVerboseEntered();
            // Without both configurations and registry entries nothing can be matched, and the
            // dictionary stays empty.
            if (_adapterConfigurations != null &&
                _adapterConfigurations.AdapterConfiguration != null &&
                _adapterConfigurations.AdapterConfiguration.Length > 0 &&
                _registryAdapterDrivers != null && _registryAdapterDrivers.Count > 0)
            {
                foreach (var adapterConfiguration in _adapterConfigurations.AdapterConfiguration
                                                                           .Where(x => !string.IsNullOrEmpty(x.RegistryDisplayName)))
                {
                    // An exact, case-sensitive name match is preferred. Otherwise the first entry
                    // whose name starts with the configured name is used, so 'Adapter Driver'
                    // matches 'Adapter Driver 3.2 (x64)'. Entry names from the registry reader are
                    // never empty.
                    var registryDriver = _registryAdapterDrivers.FirstOrDefault(r => r.DisplayName.Equals(adapterConfiguration.RegistryDisplayName)) ??
                                         // in e.g. Lenova all is mentioned after  ... driver key
                                         _registryAdapterDrivers.FirstOrDefault(r => r.DisplayName.StartsWith(adapterConfiguration.RegistryDisplayName));

                    if (registryDriver != null)
                    {
                        // The key is the configuration's Driver value, which is what
                        // GetCurrentAdapterDriverVersion is later asked for.
                        this.AddDriverToDriverVersionsList(adapterConfiguration.Driver, registryDriver.DisplayVersion);
                    }
                }
            }
            else
            {
                Tracer.TraceWarning("Not possible to identify driver versions due to missing data");
            }
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Add the driver and driverVersions to a dictionary containing driver versions
        /// </summary>
        /// <param name="driverName"></param>
        /// <param name="driverVersion"></param>
        private void AddDriverToDriverVersionsList(string driverName, string driverVersion)
        {
            // Hack to avoid problem with duplicate keys
            if (!_driverVersions.ContainsKey(driverName))
            {
                // Later duplicates are dropped rather than overwriting, so the first configuration
                // or DLL lookup for a name fixes its version.
                var formattedVersion = FormatDriverVersion(driverVersion);
                _driverVersions.Add(driverName, formattedVersion);
                Tracer.TraceInformation("Found Driver[{0}] Version[{1}]", driverName, formattedVersion);
            }
        }

        /// <summary>
        /// Format the driver version
        /// </summary>
        /// <param name="driverVersion"></param>
        /// <returns></returns>
        private string FormatDriverVersion(string driverVersion)
        {
            Tracer.TraceVerboseEntered();
            if (!string.IsNullOrEmpty(driverVersion))
            {
                var split = driverVersion.Split(' ');
                // When the text contains a space, the first two parts are tried as a
                // System.Version, which needs two to four numeric parts. '2.10.3 (x64)' gives
                // 2.10.3 from the first part; 'Build 5.1.0' fails on the first part and gives
                // 5.1.0 from the second.
                if (split.Length > 1)
                {
                    Tracer.TraceVerbose("Need to format [{0}]", driverVersion);
                    // Desperate attempt to resolve strange driver version
                    if (!System.Version.TryParse(split[0], out var version) &&
                        !System.Version.TryParse(split[1], out version))
                    {
                        // If neither part parses, as with '7 SP1', the original text is kept.
                        Tracer.TraceWarning("Cannot define driver version for [{0}]", driverVersion);
                        return driverVersion;
                    }

                    return version.ToString();
                }
            }

            Tracer.TraceVerboseLeaving();
            return driverVersion;
        }

        public AdapterConfigurations ReadAdapterConfigurations()
        {
            var hasTechToolKey = RegistryHelper.HasKey(TechToolRegistryPath);
            if (hasTechToolKey)
            {
                _ = (string)RegistryHelper.OpenKey(TechToolRegistryPath)
                                          .GetValue("TechToolVersion");
            }

            // read from db file
            if (_adapterConfigurations == null ||
                _adapterConfigurations.AdapterConfiguration == null ||
                _adapterConfigurations.AdapterConfiguration.Length == 0)
            {
                // The XML is read only when no configurations are cached, so a non-empty list
                // passed to the constructor skips file access entirely.
                Tracer.TraceInformation("Checking DeviceConfiguration file (waf).");
                var deviceConfigurationHandler = DeviceConfigurationFactory.InitDeviceConfigurationHandler();
                // Validation runs before the file is opened. GetDeviceConfigurationFolder throws
                // DirectoryNotFoundException when the folder is missing, and nothing here catches
                // it.
                deviceConfigurationHandler.ValidateDeviceConfiguration(GetDeviceConfigurationFolder());

                Tracer.TraceVerbose("Opening XML file");
                using (var fileStream = File.Open(Path.Combine(GetDeviceConfigurationFolder(), Resources.DevicesConfigurationXml), FileMode.Open))
                {
                    var serializer = new XmlSerializer(typeof(AdapterConfigurations));
                    // Deserialization replaces the cached configurations, and File.Open throws if
                    // the file named by the DevicesConfigurationXml resource is absent.
                    _adapterConfigurations = (AdapterConfigurations)serializer.Deserialize(fileStream);
                    Tracer.TraceVerbose("Deserialization done");
                }
            }

            return _adapterConfigurations;
        }

        private void ReadRegistryData()
        {
            if (_registryAdapterDrivers == null || _registryAdapterDrivers.Count == 0)
            {
                Tracer.TraceVerbose("Registry data is empty");
                IRegistryAdapterConfigurationReader registryAdapterConfigurationReader = new RegistryAdapterConfigurationReader();
                _registryAdapterDrivers = registryAdapterConfigurationReader.GetRegistryAdapterDriverInformation();
                Tracer.TraceVerbose("Rgistry entries count [{0}]", _registryAdapterDrivers.Count);
            }
        }

        /// <summary>
        /// Ensure that the folder setting in resources is parsed correctly and
        /// return a folder path containing the modular xml file.
        /// </summary>
        /// <returns>Folder containing the device configuration files</returns>
        private string GetDeviceConfigurationFolder()
        {
            Tracer.TraceVerboseEntered();

            var folderName = Resources.DeviceConfigurationFolder;
            // An empty resource returns an empty folder, so the later Path.Combine yields just the
            // file name, resolved against the working directory.
            if (string.IsNullOrEmpty(folderName))
            {
                Tracer.TraceInformation("DeviceConfigurationFolder from Resources is Empty");

                Tracer.TraceVerboseLeaving();
                return string.Empty;
            }

            // A leading '$' marks a symbolic folder. If GetFolderFromEnumString returns null, the
            // existence check below fails and the method throws.
            if (folderName.StartsWith("$"))
            {
                folderName = GetFolderFromEnumString(folderName);
            }

            if (!Directory.Exists(folderName))
            {
                Tracer.TraceError("Directory not found {0}", folderName);
                throw new DirectoryNotFoundException(folderName + " not found");
            }

            Tracer.TraceInformation("File folder location {0}", folderName);
            Tracer.TraceVerboseLeaving();
            return folderName;
        }

        /// <summary>
        /// Method for getting folders from a string value that could contain an enumstring
        /// If the string is not starting with '$', it is assumed to be a folder and checks if
        /// that folder exists. If it has '$' it is a enum from manual and the folder is then the
        /// result from fetching that folder ending with Tech Tool\Waf.
        /// For example $CommonLogs will result in "..\ProgramData\Tech Tool\Logs"
        /// </summary>
        /// <param name="enumStringValue">A string containing an enumString or an folder directory</param>
        /// <returns>A folder string</returns>
        public static string GetFolderFromEnumString(string enumStringValue)
        {
            // A plain path is returned only if the directory exists, otherwise null. An empty
            // string also gives null.
            if ((enumStringValue.Length == 0) || (enumStringValue.Substring(0, 1) != "$"))
            {
                if (Directory.Exists(enumStringValue))
                {
                    return enumStringValue;
                }

                return null;
            }

            string folder;

            // The prefix tests ignore case and ignore anything after the token, so
            // '$currentdirectory' resolves the same as '$CurrentDirectory'.
            if (enumStringValue.StartsWith("$CurrentDirectory", StringComparison.OrdinalIgnoreCase))
            {
                try
                {
                    // This uses the location of the assembly whose code called this method. Any
                    // failure reading it yields null.
                    var executingDir = new FileInfo((System.Reflection.Assembly.GetCallingAssembly()).Location);
                    folder = executingDir.DirectoryName;
                }
                catch
                {
                    folder = null;
                }
            }
            else if (enumStringValue.StartsWith("$CommonLogs", StringComparison.OrdinalIgnoreCase))
            {
                return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Tech Tool"), "Logs");
            }
            else if (enumStringValue.StartsWith("$CommonDocuments", StringComparison.OrdinalIgnoreCase))
            {
                // If the registry read fails, the empty folder turns the result into a relative
                // path.
                return Path.Combine(Path.Combine(GetCommonDocumentsFolder(), "Tech Tool"), "Waf");
            }
            else if (Enum.IsDefined(typeof(Environment.SpecialFolder), enumStringValue.Substring(1)))
            {
                return Path.Combine(
                    Path.Combine(
                        Environment.GetFolderPath((Environment.SpecialFolder)Enum.Parse(typeof(Environment.SpecialFolder), enumStringValue.Substring(1))),
                        "Tech Tool"),
                    "Waf");
            }
            else
            {
                return null;
            }

            return folder;
        }

        public static string GetCommonDocumentsFolder()
        {
            try
            {
                // Any failure, including a missing key or value that causes a null dereference,
                // returns an empty string.
                using (var key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders", false))
                {
                    return key.GetValue("Common Documents").ToString();
                }
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
