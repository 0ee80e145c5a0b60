/*
 * Describes a selected and connected product while the ignition key is off, and builds one
 * status-bar entry that shows the product as disconnected with the ignition tooltip. All property
 * values are constants, and IsConnectedSameAsSelected and HasChassisIdDivergence are left null.
 * GetConnectionStatusItems first chooses the message text from whether the connected product
 * reports a chassis id, then wraps that text in a single entry.
 */
namespace SeldeVan.Waf.ProductIdentification.Ui.Entities.Scenarios
{
    using System.Collections.Generic;

    using Domains.ProductDomain;

    using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
    using static SeldeVan.Waf.Utility.Ui.Images;

    /// <summary>
    /// The product selected connected keyed off scenario.
    /// </summary>
    public class ProductSelectedConnectedKeyedOffScenario : IConnectivityScenario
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
        public KeyStatus? KeyStatus => SeldeVan.Waf.ProductIdentification.Ui.Entities.KeyStatus.Off;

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
            // The choice depends on connectedProduct.ChassisId. The disconnected text is formatted
            // with selectedProduct.ChassisId and the adapter name, while the key-off text takes
            // the adapter name alone. Example: a connected chassis id of null gives the key-off
            // text with the adapter name as argument zero. An empty chassis id is not null, so it
            // gives the disconnected text. connectedProduct and adapter are dereferenced on every
            // call; selectedProduct is read only when the chassis id is not null.
            string msgCurrentProduct = connectedProduct.ChassisId != null ?
                string.Format(UiTexts.msgCurrentProduct_Selected_Disconnected, selectedProduct.ChassisId, adapter.Name) :
                string.Format(UiTexts.msgCurrentProduct_Selected_KeyOff, adapter.Name);            
            
            // Whichever message was chosen, the entry always uses the disconnected image, with the
            // ignition tooltip passed as the third positional argument.
            var items = new List<ConnectionStatusItem>
                            {
                                new ConnectionStatusItem(ImageTypeSmall.ProductDisconnected, msgCurrentProduct, UiTexts.imgProductDisconnected_Ignition_Tip)
                            };

            // The list holds exactly one entry and is new on each call, so changes a caller makes
            // to it do not reach later calls.
            return items;
        }
    }
}
