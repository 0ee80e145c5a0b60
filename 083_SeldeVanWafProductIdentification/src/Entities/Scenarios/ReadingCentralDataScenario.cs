/*
 * Describes the connectivity state shown while central data is being downloaded, as a fixed set of
 * answers to IConnectivityScenario. Only IsReadingCentralData and IsCentralSystemOnline report
 * true; every other nullable state returns null, the adapter name is empty and the connection mode
 * is Other. Nothing is read from live devices, so each property gives the same value on every
 * call. GetConnectionStatusItems ignores its product and adapter arguments and always yields a
 * single progress item.
 */
using System.Collections.Generic;

using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using static SeldeVan.Waf.Utility.Ui.Images;

namespace SeldeVan.Waf.ProductIdentification.Ui.Entities.Scenarios
{
    public class ReadingCentralDataScenario : IConnectivityScenario
    {
        public bool? IsAdapterConnected
        {
            get
            {
                return null;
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
                return null;
            }
        }

        /// <summary>
        /// Together with IsCentralSystemOnline, the only state this scenario sets; all the others
        /// are left null.
        /// </summary>
        public bool? IsReadingCentralData
        {
            get
            {
                return true;
            }
        }

        public bool? IsCentralSystemOnline
        {
            get
            {
                return true;
            }
        }

        public bool? IsProductDataRetrieved
        {
            get
            {
                return null;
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
        
        public KeyStatus? KeyStatus
        {
            get
            {
                return null;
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
        /// Returns a fresh one-item list on each call, so a caller may change it without affecting
        /// later calls. The single item uses the download symbol and the downloading text, is
        /// marked indeterminate and carries the progress name CentralData, with 1 and 0 passed as
        /// its two numeric arguments.
        /// </summary>
        public IList<ConnectionStatusItem> GetConnectionStatusItems(IEswpsProduct connectedProduct, IEswpsProduct selectedProduct, Adapter adapter)
        {
            IList<ConnectionStatusItem> statusItems = new List<ConnectionStatusItem>();

            // Add download data
            statusItems.Add(new ProgressConnectionStatusItem(ImageTypeSmall.SymbolDownload, UiTexts.msgDownloading, 1, 0, 
                isIndeterminate: true, progressName: "CentralData"));

            return statusItems;
        }
    }
}
