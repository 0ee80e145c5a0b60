/*
 * Describes a selected product with a different product connected, the ignition key on and a
 * chassis-id divergence on the connected product. It builds two status-bar entries: the selected
 * product shown as disconnected, and the connected product shown without its chassis id. The
 * property values are constants, and only GetConnectionStatusItems reads its arguments. Depending
 * on the selected product's state, it picks either a variant that also shows when that product's
 * data were read or a plain variant.
 */
namespace SeldeVan.Waf.ProductIdentification.Ui.Entities.Scenarios
{
    using System.Collections.Generic;

    using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
    using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
    using static SeldeVan.Waf.Utility.Ui.Images;

    /// <summary>
    /// The product selected another connected divergence scenario.
    /// </summary>
    public class ProductSelectedAnotherConnectedDivergenceScenario : IConnectivityScenario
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
        public bool? IsProductSelected => true;

        /// <summary>
        /// The Is connected same as selected.
        /// </summary>
        public bool? IsConnectedSameAsSelected => false;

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
        public bool? IsProductDataRetrieved => null;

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
        public bool? HasChassisIdDivergence => true;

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
            // selectedProduct is dereferenced at once, so it must not be null. The retrieval time
            // is shown only for a product flagged as currently selected; any other product drops
            // through to the plain list at the end.
            if (selectedProduct.IsCurrentlySelected)
            {
                // Both checks are needed. HasValue rules out a missing timestamp, and Year != 1
                // rules out default(DateTime), whose year is 1, which the nullable can hold while
                // HasValue is true. Example: a timestamp equal to default(DateTime) passes the
                // first test, fails the second and falls through to the plain variant.
                if (selectedProduct.PhysicalDataRetrievedAt.HasValue && selectedProduct.PhysicalDataRetrievedAt.Value.Year != 1)
                {
                    // The first entry carries the retrieved-data label, the timestamp as text and
                    // isDateValid: true. Nullable<DateTime>.ToString formats the held value with
                    // the current culture. The second entry uses the unknown-selected text, which
                    // is built without the connected product's chassis id. No tooltip is passed to
                    // either entry on this path.
                    return new List<ConnectionStatusItem>
                                    {
                                        new ReadingStatusConnectionStatusItem(
                                            ImageTypeSmall.ProductDisconnected,
                                            string.Format(UiTexts.msgCurrentProduct_Selected_Disconnected, selectedProduct.ChassisId, adapter.Name),
                                            UiTexts.msgProductDataRetrieved,
                                            selectedProduct.PhysicalDataRetrievedAt.ToString(),
                                            isDateValid: true),
                                        new ConnectionStatusItem(
                                            ImageTypeSmall.ProductConnected,
                                            UiTexts.msgConnectedProduct_UnknownSelected)
                                    };
                }
            }

            // This is the fallback when the product is not currently selected or has no usable
            // timestamp. It shows the same two messages in the same order, selected product first
            // and connected product second, as plain entries without a retrieval time.
            // adapter.Name is read in both variants, so adapter must not be null.
            return new List<ConnectionStatusItem>
                            {
                                new ConnectionStatusItem(ImageTypeSmall.ProductDisconnected, string.Format(UiTexts.msgCurrentProduct_Selected_Disconnected, selectedProduct.ChassisId, adapter.Name)),
                                new ConnectionStatusItem(ImageTypeSmall.ProductConnected, UiTexts.msgConnectedProduct_UnknownSelected)
                            };
        }
    }
}
