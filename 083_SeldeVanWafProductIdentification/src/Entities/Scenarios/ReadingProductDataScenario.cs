/*
 * Describes the connectivity state while data is being read from the product, as fixed answers to
 * IConnectivityScenario. The adapter counts as connected, product data is being read but not yet
 * retrieved, and the key status is On; the remaining nullable states are null, the adapter name is
 * empty and the mode is Other. GetConnectionStatusItems returns one determinate progress item for
 * the product data read.
 */
using System.Collections.Generic;

using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using static SeldeVan.Waf.Utility.Ui.Images;

namespace SeldeVan.Waf.ProductIdentification.Ui.Entities.Scenarios
{
    public class ReadingProductDataScenario : IConnectivityScenario
    {
        public bool? IsAdapterConnected
        {
            get
            {
                return true;
            }
        }

        public AdapterStatus? AdapterStatus
        {
            get
            {
                return null;
            }
        }

        public bool? IsProductConnected
        {
            get
            {
                return null;
            }
        }

        public bool? IsProductSelected
        {
            get
            {
                return null;
            }
        }

        public bool? IsConnectedSameAsSelected
        {
            get
            {
                return null;
            }
        }

        public bool? IsReadingProductData
        {
            get
            {
                return true;
            }
        }

        public bool? IsReadingCentralData
        {
            get
            {
                return null;
            }
        }

        public bool? IsCentralSystemOnline
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// False rather than null: this scenario states outright that product data has not arrived
        /// yet while reading is under way.
        /// </summary>
        public bool? IsProductDataRetrieved
        {
            get
            {
                return false;
            }
        }
        
        public bool? IsCentralDataRetrieved
        {
            get
            {
                return null;
            }
        }

        public bool? IsSmartCablePresent
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The only scenario among these three that reports a key status, fixed at On.
        /// </summary>
        public KeyStatus? KeyStatus
        {
            get
            {
                return Entities.KeyStatus.On;
            }
        }

        public bool? HasChassisIdDivergence
        {
            get
            {
                return null;
            }
        }

        public string AdapterName
        {
            get
            {
                return string.Empty;
            }
        }

        public Adapter.CommunicationMode AdapterConnectionMode
        {
            get
            {
                return Adapter.CommunicationMode.Other;
            }
        }

        /// <summary>
        /// The arguments are not used; the result depends only on this scenario's own properties.
        /// When a download item is added it is determinate, unlike the central data item, uses the
        /// product data text with 100 and 0 as its numeric arguments and carries the progress name
        /// Product.
        /// </summary>
        public IList<ConnectionStatusItem> GetConnectionStatusItems(IEswpsProduct connectedProduct, IEswpsProduct selectedProduct, Adapter adapter)
        {
            IList<ConnectionStatusItem> statusItems = new List<ConnectionStatusItem>();
            // Compares this scenario's own AdapterStatus with AdapterFirmwareIncompatible and, on
            // a match, returns the empty list with no download item.
            if (this.AdapterStatus == SeldeVan.Waf.ProductIdentification.Ui.Entities.AdapterStatus.AdapterFirmwareIncompatible)
            {
                return statusItems;
            }

            // Add download status item
            statusItems.Add(new ProgressConnectionStatusItem(ImageTypeSmall.SymbolDownload, UiTexts.msgProductData, 100, 0, isIndeterminate: false, progressName: "Product"));

            return statusItems;
        }
    }
}
