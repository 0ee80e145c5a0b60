/*
 * Describes the point where data from the central system have been read, with the central system
 * online and no product selected. It builds one progress entry for the status bar. Adapter and
 * product connection, product-data reading and key status are null here and so take no fixed
 * value. IsReadingCentralData is false and IsCentralDataRetrieved is true.
 * GetConnectionStatusItems builds its entry from constants only.
 */
namespace SeldeVan.Waf.ProductIdentification.Ui.Entities.Scenarios
{
    using System.Collections.Generic;

    using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
    using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
    using static SeldeVan.Waf.Utility.Ui.Images;

    /// <summary>
    /// The reading central data completed scenario.
    /// </summary>
    public class ReadingCentralDataCompletedScenario : IConnectivityScenario
    {
        /// <summary>
        /// The Is Adapter connected.
        /// </summary>
        public bool? IsAdapterConnected => null;

        /// <summary>
        /// The AdapterStatus.
        /// </summary>
        public AdapterStatus? AdapterStatus => null;

        /// <summary>
        /// The Is product connected
        /// </summary>
        public bool? IsProductConnected => null;

        /// <summary>
        /// The Is product selected.
        /// </summary>
        public bool? IsProductSelected => false;

        /// <summary>
        /// The Is connected same as selected.
        /// </summary>
        public bool? IsConnectedSameAsSelected => null;

        /// <summary>
        /// The Is reading product data.
        /// </summary>
        public bool? IsReadingProductData => null;

        /// <summary>
        /// The Is reading central data.
        /// </summary>
        public bool? IsReadingCentralData => false;

        /// <summary>
        /// Gets an indicator if the CentralSystem is reachable
        /// </summary>
        public bool? IsCentralSystemOnline => true;

        /// <summary>
        /// Gets an indicator whether the Product has retrieved data from the Adapter-Ecus
        /// </summary>
        public bool? IsProductDataRetrieved => null;

        /// <summary>
        /// Gets an indicator whether the Product has retrieved data from the Central Services
        /// </summary>
        public bool? IsCentralDataRetrieved => true;

        /// <summary>
        /// Gets an indicator whether the connected adapter has a smart cable present
        /// </summary>
        public bool? IsSmartCablePresent => null;

        /// <summary>
        /// Gets the key status
        /// </summary>
        public KeyStatus? KeyStatus => null;

        /// <summary>
        /// Gets the indicator whether the connected product has a divergence in chassisId
        /// </summary>
        public bool? HasChassisIdDivergence => null;

        /// <summary>
        /// The Adapter name.
        /// </summary>
        public string AdapterName => string.Empty;

        /// <summary>
        /// The adapter connection mode
        /// </summary>
        public Adapter.CommunicationMode AdapterConnectionMode => Adapter.CommunicationMode.Other;

        /// <summary>
        /// Gets the connection status items.
        /// </summary>
        /// <param name="connectedProduct">The connected Product.</param>
        /// <param name="selectedProduct">The selected Product.</param>
        /// <param name="adapter">The Adapter.</param>
        /// <returns>A list of connectivity status items</returns>
        public IList<ConnectionStatusItem> GetConnectionStatusItems(IEswpsProduct connectedProduct, IEswpsProduct selectedProduct, Adapter adapter)
        {
            // The entry uses the updating image, the downloading text, the fixed values 1, 100 and
            // false, and the tag CentralData. That tag differs from the Product tag of the
            // product-data progress entry. No argument is dereferenced, so the call succeeds even
            // when connectedProduct, selectedProduct or adapter is null. The returned content is
            // the same on every call.
            var items = new List<ConnectionStatusItem>
                            {
                                new ProgressConnectionStatusItem(ImageTypeSmall.ProductConnectedUpdating, UiTexts.msgDownloading, 1, 100, false, "CentralData")
                            };

            // A new one-entry list is returned each call, so a caller that changes it affects only
            // that list and not later results.
            return items;
        }
    }
}
