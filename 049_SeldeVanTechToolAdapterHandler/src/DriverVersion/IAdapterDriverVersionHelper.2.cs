/*
 * Contract matching the device configuration reader, for driver version lookup and reading adapter
 * configurations.
 */
using SeldeVan.TechTool.AdapterHandler.DeviceConfiguration;

namespace SeldeVan.TechTool.AdapterHandler.DriverVersion
{
    public interface IAdapterDriverVersionHelper
    {
        string GetCurrentAdapterDriverVersion(string driver);
        AdapterConfigurations ReadAdapterConfigurations();
        string GetAdapterDriverVersionFromDll(string driverDll);
    }
}
