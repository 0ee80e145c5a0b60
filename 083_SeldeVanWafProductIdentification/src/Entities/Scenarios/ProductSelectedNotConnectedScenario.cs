/*
 * Describes a selected product that is not connected, and builds one status-bar entry showing it
 * as disconnected from the adapter with the disconnected tooltip. IsAdapterConnected is null here,
 * while IsProductConnected is false and IsProductSelected is true. GetConnectionStatusItems adds
 * the time the product's data were read when the product is currently selected and has a usable
 * timestamp. Otherwise it returns the plain entry.
 */
namespace SeldeVan.Waf.ProductIdentification.Ui.Entities.Scenarios
{
    using System.Collections.Generic;

    using Domains.ProductDomain;

    using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
    using static SeldeVan.Waf.Utility.Ui.Images;

    /// <summary>
    /// The product selected not connected scenario.
    /// </summary>
    public class ProductSelectedNotConnectedScenario : IConnectivityScenario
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
        public bool? IsProductConnected => false;

        /// <summary>
        /// The Is product selected.
        /// </summary>
        public bool? IsProductSelected => true;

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
            // selectedProduct is dereferenced at once and must not be null. A product not flagged
            // as currently selected skips the timestamp and gets the plain entry.
            if (selectedProduct.IsCurrentlySelected)
            {
                // default(DateTime) has year 1, so a timestamp holding it is treated as missing
                // even though HasValue is true. Example: a null timestamp fails the first test and
                // a default one fails the second, and both lead to the plain entry.
                if (selectedProduct.PhysicalDataRetrievedAt.HasValue && selectedProduct.PhysicalDataRetrievedAt.Value.Year != 1)
                {
                    // This list holds a single entry, not two. It has the disconnected text with
                    // the selected chassis id and adapter name, the retrieved-data label, and the
                    // timestamp text from Nullable<DateTime>.ToString in the current culture. It
                    // also sets isDateValid: true and passes the disconnected tooltip by name.
                    return new List<ConnectionStatusItem>
                                    {
                                        new ReadingStatusConnectionStatusItem(
                                            ImageTypeSmall.ProductDisconnected,
                                            string.Format(UiTexts.msgCurrentProduct_Selected_Disconnected, selectedProduct.ChassisId, adapter.Name),
                                            UiTexts.msgProductDataRetrieved,
                                            selectedProduct.PhysicalDataRetrievedAt.ToString(),
                                            isDateValid: true,
                                            tooltip: UiTexts.imgProductDisconnected_Tip)
                                    };
                }
            }

            // The fallback has the same text and tooltip but no retrieval label or time.
            // adapter.Name is read in both branches, so adapter must not be null on either path.
            var items = new List<ConnectionStatusItem>
                            {
                                new ConnectionStatusItem(ImageTypeSmall.ProductDisconnected, string.Format(UiTexts.msgCurrentProduct_Selected_Disconnected, selectedProduct.ChassisId, adapter.Name), tooltip: UiTexts.imgProductDisconnected_Tip)
                            };

            // Both branches return a newly built list, so callers never share an instance between
            // calls.
            return items;
        }
    }
}
