/*
 * Describes the situation where an adapter is connected but no product is connected or selected,
 * and builds the single status-bar entry for it. Every property returns a constant, so instances
 * hold no state and any two instances behave alike. The null-valued properties give no value for
 * that condition. GetConnectionStatusItems reads only adapter.Name from its arguments. It formats
 * that name into the nothing-connected message and pairs it with the disconnected image and
 * tooltip.
 */
namespace SeldeVan.Waf.ProductIdentification.Ui.Entities.Scenarios
{
    using System.Collections.Generic;

    using Domains.ProductDomain;

    using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
    using static SeldeVan.Waf.Utility.Ui.Images;

    /// <summary>
    /// The product not connected nor selected scenario.
    /// </summary>
    public class ProductNotConnectedNorSelectedScenario : IConnectivityScenario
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
        public bool? IsProductConnected => false;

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
        /// <param name="adapter">The connected adapter</param>
        /// <returns>A list of connectivity status items</returns>
        public IList<ConnectionStatusItem> GetConnectionStatusItems(IEswpsProduct connectedProduct, IEswpsProduct selectedProduct, Adapter adapter)
        {

            // The tooltip is passed as the third positional argument rather than through a named
            // tip argument. adapter is dereferenced here, so a null adapter throws
            // NullReferenceException before any list exists, while connectedProduct and
            // selectedProduct are not touched and may be null. Example: an adapter named AD1 gives
            // the nothing-connected text with AD1 filled in as format argument zero.
            var items = new List<ConnectionStatusItem>
                            {
                                new ConnectionStatusItem(ImageTypeSmall.ProductDisconnected, string.Format(UiTexts.msgConnectedProduct_NothingConnected, adapter.Name), UiTexts.imgProductDisconnected_Tip)
                            };

            // A new list is built on every call, so a caller that adds to or clears the returned
            // list does not change what the next call returns.
            return items;
        }
    }
}
