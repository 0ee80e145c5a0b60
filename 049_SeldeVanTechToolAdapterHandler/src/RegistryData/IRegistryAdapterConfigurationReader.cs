/*
 * Contract for listing adapter driver information from the registry.
 */
using System.Collections.Generic;

namespace SeldeVan.TechTool.AdapterHandler.RegistryData
{
    public interface IRegistryAdapterConfigurationReader
    {
        IList<RegistryAdapterDriver> GetRegistryAdapterDriverInformation();
    }
}
