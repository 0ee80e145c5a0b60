/*
 * Describes a fixed case: a product is selected, the central system is online and no central-data
 * read is running. It turns the selected product's central-data timestamp and validity into one
 * status line. The other flags are left null, and the adapter fields hold empty or Other values.
 * The status line is one of three: nothing retrieved, valid data, or stored data that is not
 * valid.
 */
using System.Collections.Generic;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using static SeldeVan.Waf.Utility.Ui.Images;

namespace SeldeVan.Waf.ProductIdentification.Ui.Entities.Scenarios
{
    /// <summary>
    /// Central Data Retrieved
    /// </summary>
    public class CentralDataRetrieved : IConnectivityScenario
    {
        public bool? IsAdapterConnected => null;

        public AdapterStatus? AdapterStatus => null;

        public bool? IsProductConnected => null;

        public bool? IsProductSelected => true;

        public bool? IsConnectedSameAsSelected => null;

        public bool? IsReadingProductData => null;

        public bool? IsReadingCentralData => false;

        public bool? IsCentralSystemOnline => true;

        public bool? IsProductDataRetrieved => null;

        public bool? IsCentralDataRetrieved => null;

        public bool? IsSmartCablePresent => null;

        public KeyStatus? KeyStatus => null;

        public bool? HasChassisIdDivergence => null;

        public string AdapterName => string.Empty;

        public SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain.Adapter.CommunicationMode 
            AdapterConnectionMode => SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain.Adapter.CommunicationMode.Other;

        public IList<ConnectionStatusItem> GetConnectionStatusItems(IEswpsProduct connectedProduct, IEswpsProduct selectedProduct, Adapter adapter)
        {
            // A missing timestamp and a default DateTime (DateTime.MinValue, whose Year is 1) both
            // count as never retrieved, so neither is shown as a retrieval time.
            if (selectedProduct.CentralDataRetrievedAt == null || selectedProduct.CentralDataRetrievedAt.Value.Year == 1)
            {
                return new List<ConnectionStatusItem>
                {
                    new ReadingStatusConnectionStatusItem(ImageTypeSmall.Disconnected, UiTexts.msgNoCentralDataRetrieved,
                        UiTexts.msgNoLocalystoredData, string.Empty, false)
                };
            }

            // Past this point the timestamp is known to be set, so its ToString gives the
            // retrieval time text; valid data gets the Connected image and passes true as the
            // validity flag.
            if (selectedProduct.IsCentralDataValid)
            {
                return new List<ConnectionStatusItem>
                {
                    new CentralDataConnectionStatusItem(ImageTypeSmall.Connected, UiTexts.msgCentralDataRetrieved,
                        selectedProduct.CentralDataRetrievedAt.ToString(), selectedProduct.IsCentralDataValid)
                };
            }

            // Data exists but is not valid: it is shown as locally stored with a warning image,
            // and the validity flag passed here is always false.
            return new List<ConnectionStatusItem>
            {
                new ReadingStatusConnectionStatusItem(ImageTypeSmall.ConnectedWarning, UiTexts.msgNoCentralDataRetrieved,
                    UiTexts.msgLocallyStoredCentralData, selectedProduct.CentralDataRetrievedAt.ToString(), selectedProduct.IsCentralDataValid)
            };
        }
    }
}
