namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters
{
    using SeldeVan.Waf.Settings.AdapterSettings.Entities.Configurations;
    using SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations;

    internal class UsbUwaAdapter : UwaAdapter, IUsbUwaAdapter
    {
        public UsbUwaAdapter(string vendorName, string description, int selectedDeviceId, ISupportInformation supportInformation, IUwaAdapterInformation uwaAdapterInformation, bool isConnected, ConnectionMode connectionMode, string adapterName)
            : base(uwaAdapterInformation, vendorName, description, selectedDeviceId, supportInformation, ConfigurationSource.Client, isConnected, connectionMode, adapterName)
        {
        }

        /// <summary>
        /// Returns a <see cref="string" /> composed of the name of the adapter.
        /// </summary>
        /// <returns>
        /// A <see cref="string" /> composed of the name of the adapter.
        /// </returns>
        public override string ToString()
        {
            return string.Format("UwaAdapter (Name: {0})", this.Name);
        }
    }
}
