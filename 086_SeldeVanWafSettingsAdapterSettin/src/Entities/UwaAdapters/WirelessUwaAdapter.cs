using SeldeVan.Waf.Settings.AdapterSettings.Entities.Configurations;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations;

namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters
{
    /// <summary>
    ///     A wireless UWA adapter for use with UWA settings
    /// </summary>
    internal class WirelessUwaAdapter : UwaAdapter, IWirelessUwaAdapter
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="WirelessUwaAdapter" /> class.
        /// </summary>
        /// <param name="uwaAdapterInformation">The wifi configurations.</param>
        /// <param name="vendorName">Name of the vendor.</param>
        /// <param name="description">The description.</param>
        /// <param name="selectedDeviceId">The selected device id.</param>
        /// <param name="supportInformation">The support information.</param>
        /// <param name="dataSource">Source of the data.</param>
        /// <param name="isConnected">if set to <c>true</c> [is connected].</param>
        /// <param name="connectionMode">Connection mode.</param>
        /// <param name="adapterName">The adapter name.</param>
        public WirelessUwaAdapter(IUwaAdapterInformation uwaAdapterInformation, string vendorName, string description, int selectedDeviceId,
            ISupportInformation supportInformation, ConfigurationSource dataSource, bool isConnected, ConnectionMode connectionMode, string adapterName)
            : base(uwaAdapterInformation, vendorName, description, selectedDeviceId, supportInformation, dataSource, isConnected, connectionMode, adapterName)
        {}
    }
}
