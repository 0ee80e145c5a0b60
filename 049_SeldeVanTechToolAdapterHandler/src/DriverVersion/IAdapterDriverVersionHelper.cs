/*
 * Declares the lookups that DeviceConfigurationReader delegates to: the full registry-then-DLL
 * resolution, each source on its own, and loading the adapter configurations.
 */
using SeldeVan.TechTool.AdapterHandler.DeviceConfiguration;
using SeldeVan.TechTool.AdapterHandler.RegistryData;

namespace SeldeVan.TechTool.AdapterHandler.DriverVersion
{
    internal interface IAdapterDriverVersionHelper
    {
        string GetCurrentAdapterDriverVersion(string driverId);

        string GetAdapterDriverVersionFromRegistry(string driver);

        string GetAdapterDriverVersionFromDll(string driverDll);

        AdapterConfigurations ReadAdapterConfigurations();
    }
}
