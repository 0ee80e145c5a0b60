/*
 * Fixed connectivity scenario for a selected product while the central system is offline.
 * IsProductSelected is true, IsCentralSystemOnline is false, and every adapter,
 * product-connection, reading, cable, key and chassis condition is null. GetConnectionStatusItems
 * picks one of three reading-status entries from the selected product's central-data timestamp and
 * validity flag: no stored data, stored but invalid, or stored and valid. All three carry the same
 * no-central-data heading, and the reading-type text tells whether locally stored data exists.
 */
using System.Collections.Generic;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using static SeldeVan.Waf.Utility.Ui.Images;

namespace SeldeVan.Waf.ProductIdentification.Ui.Entities.Scenarios
{
    public class CentralDataOfflineScenario : IConnectivityScenario
    {
        #region IConnectivityScenario implementation

        public bool? IsAdapterConnected
        {
            get { return null; }
        }

        public AdapterStatus? AdapterStatus
        {
            get { return null; }
        }

        public bool? IsProductConnected
        {
            get { return null; }
        }

        public bool? IsProductSelected
        {
            get { return true; }
        }

        public bool? IsConnectedSameAsSelected
        {
            get { return null; }
        }

        public bool? IsReadingProductData
        {
            get { return null; }
        }

        public bool? IsReadingCentralData
        {
            get { return null; }
        }

        public bool? IsCentralSystemOnline
        {
            get { return false; }
        }

        public bool? IsProductDataRetrieved
        {
            get { return null; }
        }

        public bool? IsCentralDataRetrieved
        {
            get { return null; }
        }

        public bool? IsSmartCablePresent
        {
            get { return null; }
        }

        public KeyStatus? KeyStatus
        {
            get { return null; }
        }

        public bool? HasChassisIdDivergence
        {
            get { return null; }
        }

        public string AdapterName
        {
            get { return string.Empty; }
        }

        public Adapter.CommunicationMode AdapterConnectionMode
        {
            get { return Adapter.CommunicationMode.Other; }
        }

        /// <summary>
        /// selectedProduct must not be null because its members are read directly; connectedProduct
        /// and adapter are unused.
        /// </summary>
        public IList<ConnectionStatusItem> GetConnectionStatusItems(IEswpsProduct connectedProduct, IEswpsProduct selectedProduct, Adapter adapter)
        {

            // A missing timestamp, or one in year 1 such as default(DateTime), counts as never
            // retrieved.
            if (!selectedProduct.CentralDataRetrievedAt.HasValue || selectedProduct.CentralDataRetrievedAt.Value.Year == 1)
            {
                // Uses the Error icon and an empty date string; the validity flag is passed as
                // true, so the date text would be black.
                return new List<ConnectionStatusItem>
                   {
                       new ReadingStatusConnectionStatusItem(ImageTypeSmall.Error,
                                                             UiTexts.msgNoCentralDataRetrieved,
                                                             UiTexts.msgNoLocalystoredData,
                                                             "",
                                                             true)
                   };
            }
            else
            {
                // With a real timestamp, validity chooses the icon: Expired when invalid,
                // Information when valid. The flag is also passed on, so an invalid date shows in
                // red through ReadingStatusConnectionStatusItem.ColorBrush.
                if (!selectedProduct.IsCentralDataValid)
                {
                    // ToString on the nullable DateTime uses the current culture's default
                    // pattern, so the displayed date follows the machine's locale.
                    return new List<ConnectionStatusItem>
                   {
                       new ReadingStatusConnectionStatusItem(ImageTypeSmall.Expired,
                                                             UiTexts.msgNoCentralDataRetrieved,
                                                             UiTexts.msgLocallyStoredCentralData,
                                                             selectedProduct.CentralDataRetrievedAt.ToString(),
                                                             selectedProduct.IsCentralDataValid)
                   };
                }
                else
                {
                    return new List<ConnectionStatusItem>
                   {
                       new ReadingStatusConnectionStatusItem(ImageTypeSmall.Information,
                                                             UiTexts.msgNoCentralDataRetrieved,
                                                             UiTexts.msgLocallyStoredCentralData,
                                                             selectedProduct.CentralDataRetrievedAt.ToString(),
                                                             selectedProduct.IsCentralDataValid)
                   };
                }
            }
            
        }
        #endregion IConnectivityScenario implementation
    }
}
