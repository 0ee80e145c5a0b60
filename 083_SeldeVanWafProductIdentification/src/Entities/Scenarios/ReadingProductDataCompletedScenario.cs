/*
 * Describes a connected product that is not selected, with the key on, whose data have been read
 * from the adapter. It builds the status-bar entries for that moment. All properties return
 * constants, and AdapterStatus is among the null ones. GetConnectionStatusItems first checks the
 * scenario's own AdapterStatus, then decides between a product-data progress entry and an empty
 * list. The empty list is returned when the selected product is currently selected and has a
 * retrieval timestamp.
 */
namespace SeldeVan.Waf.ProductIdentification.Ui.Entities.Scenarios
{
    using System.Collections.Generic;

    using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
    using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
    using static SeldeVan.Waf.Utility.Ui.Images;

    /// <summary>
    /// The reading product data completed scenario.
    /// </summary>
    public class ReadingProductDataCompletedScenario : IConnectivityScenario
    {
        /// <summary>
        /// The Is Adapter connected.
        /// </summary>
        public bool? IsAdapterConnected => true;

        /// <summary>
        /// The AdapterStatus.
        /// </summary>
        public AdapterStatus? AdapterStatus => null;

        /// <summary>
        /// The Is product connected
        /// </summary>
        public bool? IsProductConnected => true;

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
        public bool? IsReadingProductData => false;

        /// <summary>
        /// The Is reading central data.
        /// </summary>
        public bool? IsReadingCentralData => null;

        /// <summary>
        /// Gets an indicator if the CentralSystem is reachable
        /// </summary>
        public bool? IsCentralSystemOnline => null;

        /// <summary>
        /// Gets an indicator whether the Product has retrieved data from the Adapter-Ecus
        /// </summary>
        public bool? IsProductDataRetrieved => true;

        /// <summary>
        /// Gets an indicator whether the Product has retrieved data from the Central Services
        /// </summary>
        public bool? IsCentralDataRetrieved => null;

        /// <summary>
        /// Gets an indicator whether the connected adapter has a smart cable present
        /// </summary>
        public bool? IsSmartCablePresent => null;

        /// <summary>
        /// Gets the key status
        /// </summary>
        public KeyStatus? KeyStatus => SeldeVan.Waf.ProductIdentification.Ui.Entities.KeyStatus.On;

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
            // StatusBar should be empty when displaying the adapter unsupported message.
            if (this.AdapterStatus == Entities.AdapterStatus.AdapterFirmwareIncompatible)
            {
                return new List<ConnectionStatusItem>();
            }

            // The progress entry is shown if either test fails. No Year != 1 test is made here, so
            // a timestamp holding default(DateTime) counts as present. Example: a currently
            // selected product with a null timestamp gets the progress entry, while one with any
            // timestamp gets the empty list. selectedProduct is dereferenced here, so it must not
            // be null.
            if (!selectedProduct.IsCurrentlySelected || !selectedProduct.PhysicalDataRetrievedAt.HasValue)
            {
                // The entry uses the updating image, the product-data text, the fixed values 100,
                // 0 and false, and the tag Product. Its content therefore never depends on the
                // arguments, and neither adapter nor connectedProduct is read on this path.
                return new List<ConnectionStatusItem>
                           {
                               new ProgressConnectionStatusItem(
                                   ImageTypeSmall.ProductConnectedUpdating,
                                   UiTexts.msgProductData,
                                   100,
                                   0,
                                   false,
                                   "Product")
                           };                
            }

            // An empty list, not null, is returned once the selected product's data are on record.
            // Every path returns a list, so callers can iterate the result without a null check.
            return new List<ConnectionStatusItem>();
        }
    }
}
