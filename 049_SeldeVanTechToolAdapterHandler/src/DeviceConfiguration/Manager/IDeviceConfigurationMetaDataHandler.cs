/*
 * Contract for loading and saving the CurrentConfiguration metadata to a file path, so storage can
 * be replaced.
 */
using SeldeVan.TechTool.AdapterHandler.DeviceConfiguration.Manager.Domain;

namespace SeldeVan.TechTool.AdapterHandler.DeviceConfiguration.Manager
{
    public interface IDeviceConfigurationMetaDataHandler
    {
        CurrentConfiguration GetCurrentConfiguration(string filePath);

        void UpdateCurrentConfiguration(CurrentConfiguration config, string filePath);
    }
}
