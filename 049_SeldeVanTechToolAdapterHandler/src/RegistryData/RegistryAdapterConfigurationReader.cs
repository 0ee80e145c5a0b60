/*
 * Lists installed programs from the local machine's uninstall registry key, scanning the 32-bit
 * view and then the 64-bit view. Each visible entry becomes a display name and version pair.
 * AdapterDriverVersionHelper calls GetRegistryAdapterDriverInformation when its cached list is
 * empty and matches the names against configured adapter display names. Nothing is kept between
 * calls, so every call rescans the registry.
 */
using Microsoft.Win32;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.TechTool.AdapterHandler.RegistryData
{
    /// <summary>
    /// Reader for database of adapter configurations
    /// </summary>
    internal sealed class RegistryAdapterConfigurationReader : IRegistryAdapterConfigurationReader
    {
        private const string RegistryKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall";

        /// <summary>
        /// Retrieve all 32 and 64 bit driver information from registry.
        /// </summary>
        /// <returns>List containing driver information from registry</returns>
        public IList<RegistryAdapterDriver> GetRegistryAdapterDriverInformation()
        {
            Tracer.TraceVerboseEntered();
            var result = GetInstalledPrograms();
            Tracer.TraceVerboseLeaving();
            return result;
        }

        // ReSharper disable once ReturnTypeCanBeEnumerable.Local
        private IList<RegistryAdapterDriver> GetInstalledPrograms()
        {
            Tracer.TraceVerboseEntered();
            var registryDrivers = new List<RegistryAdapterDriver>();
            // The 32-bit view is added first, so when a program is listed in both views, callers
            // that take the first match by name get the 32-bit entry.
            registryDrivers.AddRange(GetInstalledProgramsFromRegistry(RegistryView.Registry32));
            registryDrivers.AddRange(GetInstalledProgramsFromRegistry(RegistryView.Registry64));
            Tracer.TraceVerboseLeaving();

            return registryDrivers;
        }

        /// <summary>
        /// Get installed programs from registry
        /// </summary>
        /// <param name="registryView">Specifies what should be read from registry 32/64 bit</param>
        /// <returns>List of uninstallable programs from registry</returns>
        private IEnumerable<RegistryAdapterDriver> GetInstalledProgramsFromRegistry(RegistryView registryView)
        {
            Tracer.TraceVerboseEntered();
            Tracer.TraceInformation("Get installed programs [{0}]", registryView.ToString());
            var registryDriverInformation = new List<RegistryAdapterDriver>();

            // OpenBaseKey with an explicit view reads that view whether this process runs as 32 or
            // 64 bit, which is why both views are opened separately.
            using (var localMachine = Microsoft.Win32.RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, registryView))
            {
                using (var key = localMachine.OpenSubKey(RegistryKey))
                // A missing uninstall key yields an empty list for this view rather than an
                // exception.
                if (key != null)
                {
                    Tracer.TraceVerbose("Local machine opened");
                    // retrieve all installed programs in registry
                    foreach (var subkeyName in key.GetSubKeyNames())
                    {
                        using (var subkey = key.OpenSubKey(subkeyName))
                        {
                            // Subkeys that cannot be opened are skipped, and so are subkeys that
                            // IsProgramVisible rejects.
                            if (subkey != null && IsProgramVisible(subkey))
                            {
                                // DisplayName is non-empty here because IsProgramVisible requires
                                // it, but DisplayVersion is null when the entry has no such value.
                                var thisRegistryDriver = new RegistryAdapterDriver
                                {
                                    DisplayName = (string)subkey.GetValue("DisplayName"),
                                    DisplayVersion = (string)subkey.GetValue("DisplayVersion")
                                };

                                registryDriverInformation.Add(thisRegistryDriver);
                            }
                        }
                    }
                }
            }

            Tracer.TraceVerboseLeaving();
            return registryDriverInformation;
        }

        /// <summary>
        /// Check the registry entry in a similar way as is done when looking for installed programs
        /// </summary>
        /// <param name="subkey">Registry key for program in the installed programs for criteria validation</param>
        private bool IsProgramVisible(RegistryKey subkey)
        {
            var displayName = (string)subkey.GetValue("DisplayName");
            var releaseType = (string)subkey.GetValue("ReleaseType");
            var systemComponent = subkey.GetValue("SystemComponent");
            var parentName = (string)subkey.GetValue("ParentDisplayName");

            // An entry counts only if it has a non-empty DisplayName, no ReleaseType, no
            // ParentDisplayName and no SystemComponent value at all. An update entry with a
            // ReleaseType is dropped, and any SystemComponent value, even 0, hides the entry.
            return !string.IsNullOrEmpty(displayName) &&
                   string.IsNullOrEmpty(releaseType) &&
                   string.IsNullOrEmpty(parentName) && systemComponent == null;
        }
    }
}
