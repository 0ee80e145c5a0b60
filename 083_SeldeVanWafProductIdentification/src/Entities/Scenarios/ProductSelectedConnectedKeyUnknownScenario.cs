/*
 * Describes a selected, connected product that is the same as the one selected, with the key
 * status Unexpected. It builds one status-bar entry reporting that the connection was lost. All
 * properties return constants, while product-data and central-data conditions stay null.
 * GetConnectionStatusItems derives its text from the adapter name alone, so the entry reads the
 * same whichever product is involved.
 */
namespace SeldeVan.Waf.ProductIdentification.Ui.Entities.Scenarios
{
    using System.Collections.Generic;

    using Domains.ProductDomain;

    using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
    using static SeldeVan.Waf.Utility.Ui.Images;

    /// <summary>
    /// The product selected connected keyed unknown scenario.
    /// </summary>
    public class ProductSelectedConnectedKeyUnknownScenario : IConnectivityScenario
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
        public bool? IsConnectedSameAsSelected => true;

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
        public KeyStatus? KeyStatus => SeldeVan.Waf.ProductIdentification.Ui.Entities.KeyStatus.Unexpected;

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
            // The entry pairs the disconnected image with the lost-unexpected text, formatted with
            // adapter.Name as argument zero. It carries no tooltip because none is passed. Only
            // adapter is dereferenced, so adapter must not be null while connectedProduct and
            // selectedProduct may be. Example: an adapter named AD1 gives the lost-unexpected text
            // with AD1 filled in.
            var items = new List<ConnectionStatusItem>
                            {
                                new ConnectionStatusItem(ImageTypeSmall.ProductDisconnected, string.Format(UiTexts.msgCurrentProduct_Selected_LostUnexpected, adapter.Name))
                            };

            // A fresh single-entry list is returned on each call, so a caller that adds to or
            // clears it does not affect the next result.
            return items;
        }
    }
}
