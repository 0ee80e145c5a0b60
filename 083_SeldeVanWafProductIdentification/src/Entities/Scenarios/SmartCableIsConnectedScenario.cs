/*
 * Describes the state where a smart cable is attached to a working adapter, as fixed answers to
 * IConnectivityScenario. The adapter is connected with status AdapterOk and a smart cable is
 * present; the other nullable states are null, the adapter name is empty and the mode is Other.
 * GetConnectionStatusItems returns one plain status item announcing the connected smart cable.
 */
using System.Collections.Generic;

using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using static SeldeVan.Waf.Utility.Ui.Images;

namespace SeldeVan.Waf.ProductIdentification.Ui.Entities.Scenarios
{
    public class SmartCableIsConnectedScenario : IConnectivityScenario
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
                return Entities.AdapterStatus.AdapterOk;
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

        public bool? IsProductDataRetrieved
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Unlike the other members this is a stored auto-property; no code in this class assigns
        /// it, so it keeps its default of null.
        /// </summary>
        public bool? IsCentralDataRetrieved
        {
            get; private set;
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
        /// The state that sets this scenario apart from the others here, which leave smart cable
        /// presence null.
        /// </summary>
        public bool? IsSmartCablePresent
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Ignores its arguments and builds a new one-item list on each call; the item is a plain
        /// ConnectionStatusItem without progress, using the Aref symbol and the
        /// smart-cable-connected text.
        /// </summary>
        public IList<ConnectionStatusItem> GetConnectionStatusItems(IEswpsProduct connectedProduct, IEswpsProduct selectedProduct, Adapter adapter)
        {
            IList<ConnectionStatusItem> statusItems = new List<ConnectionStatusItem>();
            statusItems.Add(new ConnectionStatusItem(ImageTypeSmall.SymbolAref, UiTexts.msgSmartCableConnected));
            return statusItems;
        }
    }
}
