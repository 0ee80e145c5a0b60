/*
 * A UWA adapter type whose only member is a constructor passing all arguments straight to
 * UwaAdapter. Unlike the USB variants it takes the configuration source from the caller, and
 * UwaAdapter hands Adapter a null port number.
 */
namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters
{
    using SeldeVan.Waf.Settings.AdapterSettings.Entities.Configurations;
    using SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations;

    internal class WirelessVocom2Adapter : UwaAdapter, IWirelessVocom2Adapter
    {
        public WirelessVocom2Adapter(IUwaAdapterInformation uwaAdapterInformation, string vendorName, string description, int selectedDeviceId, ISupportInformation supportInformation, ConfigurationSource dataSource, bool isConnected, ConnectionMode connectionMode, string adapterName)
            : base(uwaAdapterInformation, vendorName, description, selectedDeviceId, supportInformation, dataSource, isConnected, connectionMode, adapterName)
        {
        }
    }
}
