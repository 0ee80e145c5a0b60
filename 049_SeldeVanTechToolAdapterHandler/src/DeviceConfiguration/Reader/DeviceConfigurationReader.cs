/*
 * Exposes the adapter driver version helper through one instance for the whole process. The first
 * call to either Instance overload creates the reader from the given configurations and registry
 * entries. Every later call returns that same object and ignores its arguments. The parameterless
 * overload, which each configuration's CurrentDriverVersion property uses, passes empty
 * collections. The helper therefore loads the XML and registry data itself on first use.
 */
using System.Collections.Generic;
using SeldeVan.TechTool.AdapterHandler.DriverVersion;
using SeldeVan.TechTool.AdapterHandler.RegistryData;

namespace SeldeVan.TechTool.AdapterHandler.DeviceConfiguration.Reader
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Implementing the abstract device configuration and implementing a
    /// system where the device configuration is read from system
    /// </summary>
    [SuppressMessage(
        "Microsoft.Design",
        "CA1060:MovePInvokesToNativeMethodsClass",
        Justification = "No PInvokes on server side.")]
    public class DeviceConfigurationReader : IDeviceConfigurationReader
    {
        /// <summary>
        /// Never reset, so the cached versions and loaded data live as long as the process.
        /// </summary>
        private static IDeviceConfigurationReader _instance;

        /// <summary>
        /// Every public method delegates here. The helper owns the cached configurations, registry
        /// entries and found versions.
        /// </summary>
        private readonly IAdapterDriverVersionHelper driverVersionHelper;

        private DeviceConfigurationReader(AdapterConfigurations adapterConfigurations, IList<RegistryAdapterDriver> registryAdapterDrivers)
        {
            this.driverVersionHelper = new AdapterDriverVersionHelper(
                adapterConfigurations,
                registryAdapterDrivers);
        }

        /// <summary>
        /// Get an instance of <see cref="IDeviceConfigurationReader"/>
        /// If instance is not constructed one is created.
        /// </summary>
        public static IDeviceConfigurationReader Instance()
        {
            // Empty but non-null collections make the helper treat its data as missing and read it
            // from disk and the registry on first use.
            return Instance(new AdapterConfigurations(), new List<RegistryAdapterDriver>());
        }

        /// <summary>
        /// Get an instance of <see cref="IDeviceConfigurationReader"/>
        /// If instance is not constructed one is created.
        /// </summary>
        /// <param name="adapterConfigurations">Adapter configuration</param>
        /// <param name="registryAdapterDrivers">Data representing data from windows registry</param>
        public static IDeviceConfigurationReader Instance(AdapterConfigurations adapterConfigurations, IList<RegistryAdapterDriver> registryAdapterDrivers)
        {
            // Later calls, even with other configurations or registry entries, return the existing
            // reader unchanged.
            if (_instance == null)
            {
                _instance = new DeviceConfigurationReader(adapterConfigurations, registryAdapterDrivers);
                return _instance;
            }

            return _instance;
        }

        /// <summary>
        /// Retrieve the current adapter version for adapter id.
        /// </summary>
        public string GetCurrentAdapterDriverVersion(string driverId)
        {
            // Runs the full registry-then-DLL lookup, loading configurations and registry data
            // first if needed.
            return driverVersionHelper.GetCurrentAdapterDriverVersion(driverId);
        }

        /// <summary>
        /// Retrieve the current adapter version for the dll.
        /// </summary>
        public string GetAdapterDriverVersionFromDll(string driverDll)
        {
            // Skips the registry match and searches the system folders directly. A found version
            // is also cached in the helper.
            return driverVersionHelper.GetAdapterDriverVersionFromDll(driverDll);
        }

        public AdapterConfigurations ReadAdapterConfigurations()
        {
            // Returns the cached configurations, reading the validated XML file only when none are
            // held.
            return driverVersionHelper.ReadAdapterConfigurations();
        }
    }
}
