/*
 * Describes a selected product with another product connected, the key on and no chassis-id
 * divergence. It builds two status-bar entries: the selected product shown as disconnected from
 * the adapter, and the connected product named by its own chassis id. The properties are constants
 * and differ from the divergence scenario only in HasChassisIdDivergence. The entries differ from
 * that scenario in naming the connected chassis id and attaching the not-selected tooltip to both.
 * GetConnectionStatusItems chooses between a variant with the selected product's retrieval time
 * and a plain one.
 */
namespace SeldeVan.Waf.ProductIdentification.Ui.Entities.Scenarios
{
    using System.Collections.Generic;

    using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
    using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
    using static SeldeVan.Waf.Utility.Ui.Images;

    /// <summary>
    /// The product selected another connected scenario.
    /// </summary>
    public class ProductSelectedAnotherConnectedScenario : IConnectivityScenario
    {
        /// <summary>
        /// The Is Adapter connected.
        /// </summary>
        public bool ?IsAdapterConnected => true;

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
        public bool? HasChassisIdDivergence => false;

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
            // selectedProduct is read first, so a null one throws NullReferenceException. Only a
            // product flagged as currently selected can have its retrieval time shown; any other
            // goes to the plain list.
            if (selectedProduct.IsCurrentlySelected)
            {
                // A timestamp equal to default(DateTime) has year 1 and is treated like no
                // timestamp, even though HasValue is true. Example: a null timestamp fails the
                // first test and a default one fails the second, and both lead to the plain list
                // below.
                if (selectedProduct.PhysicalDataRetrievedAt.HasValue && selectedProduct.PhysicalDataRetrievedAt.Value.Year != 1)
                {
                    // Both entries get the same not-selected tooltip through the named tip
                    // argument. The first shows the retrieved-data label with the timestamp text
                    // from Nullable<DateTime>.ToString, which formats the held value with the
                    // current culture. The second formats connectedProduct.ChassisId into the
                    // other-selected text, so connectedProduct must not be null here. Example:
                    // connected chassis id A1 gives the other-selected text with A1 filled in as
                    // argument zero.
                    return new List<ConnectionStatusItem>
                                    {
                                        new ReadingStatusConnectionStatusItem(
                                            ImageTypeSmall.ProductDisconnected,
                                            string.Format(UiTexts.msgCurrentProduct_Selected_Disconnected, selectedProduct.ChassisId, adapter.Name),
                                            UiTexts.msgProductDataRetrieved,
                                            selectedProduct.PhysicalDataRetrievedAt.ToString(),
                                            isDateValid: true,
                                            tooltip: UiTexts.imgProductConnected_NotSelected_Tip),
                                        new ConnectionStatusItem(
                                            ImageTypeSmall.ProductConnected,
                                            string.Format(UiTexts.msgConnectedProduct_OtherSelected, connectedProduct.ChassisId),
                                            tooltip: UiTexts.imgProductConnected_NotSelected_Tip)
                                    };
                }
            }

            // This is the plain fallback for a product that is not currently selected or lacks a
            // usable timestamp. It keeps the same two messages, tooltips and order, selected
            // product first, but drops the retrieval label and time. selectedProduct, adapter and
            // connectedProduct are all dereferenced here, so none of them may be null.
            return new List<ConnectionStatusItem>
                            {
                                new ConnectionStatusItem(ImageTypeSmall.ProductDisconnected, string.Format(UiTexts.msgCurrentProduct_Selected_Disconnected, selectedProduct.ChassisId, adapter.Name), tooltip: UiTexts.imgProductConnected_NotSelected_Tip),
                                new ConnectionStatusItem(ImageTypeSmall.ProductConnected, string.Format(UiTexts.msgConnectedProduct_OtherSelected, connectedProduct.ChassisId), tooltip: UiTexts.imgProductConnected_NotSelected_Tip)
                            };
        }
    }
}
