/*
 * A USB UWA adapter with no behaviour of its own: the constructor forwards every argument
 * unchanged to UsbUwaAdapter, which fixes the configuration source to client. Only its type and
 * IUsbVocom2Adapter interface set it apart.
 */
namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters
{
    using SeldeVan.Waf.Settings.AdapterSettings.Entities.Configurations;
    using SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations;

    internal class UsbVocom2Adapter : UsbUwaAdapter, IUsbVocom2Adapter
    {                
        public UsbVocom2Adapter(string vendorName, string description, int selectedDeviceId, ISupportInformation supportInformation, IUwaAdapterInformation uwaAdapterInformation, bool isConnected, ConnectionMode connectionMode, string adapterName)
            : base(vendorName, description, selectedDeviceId, supportInformation, uwaAdapterInformation, isConnected, connectionMode, adapterName)
        {
        }
    }
}
