/*
 * Contract for reading adapter configurations and driver versions, by driver id or from a DLL.
 */
namespace SeldeVan.TechTool.AdapterHandler.DeviceConfiguration.Reader
{
    public interface IDeviceConfigurationReader
    {
        string GetCurrentAdapterDriverVersion(string driverId);
        AdapterConfigurations ReadAdapterConfigurations();
        string GetAdapterDriverVersionFromDll(string driverDll);
    }
}
