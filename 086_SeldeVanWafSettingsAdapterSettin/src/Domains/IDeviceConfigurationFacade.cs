using System;
using System.Collections.Generic;
using SeldeVan.TechTool.AdapterHandler.DeviceConfiguration;
using SeldeVan.Waf.Settings.AdapterSettings.Entities;

namespace SeldeVan.Waf.Settings.AdapterSettings.Domains
{
    /// <summary>
    /// The installed adapter defaults combined with the saved device choice per driver.
    /// </summary>
    public interface IDeviceConfigurationFacade
    {
        Dictionary<string, AdapterConfigurationsAdapterConfiguration> CombinedConfigurations { get; set; }

        AdapterConfigurationsAdapterConfiguration GetConfig(string driverName);

        void Refresh();

        Version GetAdapterDriverVersion(string driverDll);

        AdapterConfigurationsAdapterConfiguration CreateSelectedCombinedConfiguration(IAdapter adapter);

        bool SetSelectedDevice(string driverName, string selectedDeviceID);
    }
}
