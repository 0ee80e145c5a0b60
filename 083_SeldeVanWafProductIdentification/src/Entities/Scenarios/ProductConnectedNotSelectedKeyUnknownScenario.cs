/*
 * Describes the case of a connected adapter and product with nothing selected, no product-data
 * read running and an Unexpected key status. It reports this as one status line naming the
 * adapter.
 */
using System.Collections.Generic;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using static SeldeVan.Waf.Utility.Ui.Images;

namespace SeldeVan.Waf.ProductIdentification.Ui.Entities.Scenarios
{
    public class ProductConnectedNotSelectedKeyUnknownScenario : IConnectivityScenario
    {
        public bool? IsAdapterConnected => true;

        public AdapterStatus? AdapterStatus => null;

        public bool? IsProductConnected => true;

        public bool? IsProductSelected => false;

        public bool? IsConnectedSameAsSelected => null;

        public bool? IsReadingProductData => false;

        public bool? IsReadingCentralData => null;

        public bool? IsCentralSystemOnline => null;

        public bool? IsProductDataRetrieved => null;

        public bool? IsCentralDataRetrieved => null;

        public bool? IsSmartCablePresent => null;

        /// <summary>
        /// ConnectivityScenario's own key derivation yields only On or Off, so a live snapshot
        /// carries Unexpected only through its overridingKeyStatus argument.
        /// </summary>
        public KeyStatus? KeyStatus => SeldeVan.Waf.ProductIdentification.Ui.Entities.KeyStatus.Unexpected;

        public bool? HasChassisIdDivergence => null;

        public string AdapterName => string.Empty;

        public Adapter.CommunicationMode AdapterConnectionMode => Adapter.CommunicationMode.Other;

        public IList<ConnectionStatusItem> GetConnectionStatusItems(IEswpsProduct connectedProduct, IEswpsProduct selectedProduct, Adapter adapter)
        {
            // adapter.Name is read without a null check, so a null adapter throws; the
            // Disconnected image is used here even though the product counts as connected.
            return new List<ConnectionStatusItem>
            {
                new ConnectionStatusItem(ImageTypeSmall.Disconnected,
                    string.Format(UiTexts.msgConnectedProduct_NothingConnected_Unexpected, adapter.Name))
            };
        }
    }
}
