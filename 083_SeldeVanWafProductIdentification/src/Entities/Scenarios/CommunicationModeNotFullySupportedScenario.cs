/*
 * Fixed connectivity scenario for a connected adapter with status
 * CommunicationModeNotFullySupported. All other conditions are null, the adapter name is empty and
 * the mode is Other. GetConnectionStatusItems returns one clickable warning entry that runs
 * ConnectionStatusViewModel.ShowCommunicationModeNotFullySupportedWarning. It mirrors the
 * driver-update scenario, including the same not-supported message text, but passes null as the
 * command parameter instead of the adapter, so the handler receives null.
 */
using System.Collections.Generic;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductIdentification.Ui.ViewModels;
using static SeldeVan.Waf.Utility.Ui.Images;

namespace SeldeVan.Waf.ProductIdentification.Ui.Entities.Scenarios
{
    public class CommunicationModeNotFullySupportedScenario : IConnectivityScenario
    {
        #region IConnectivityScenario implementation

        public bool? IsAdapterConnected
        {
            get { return true; }
        }

        /// <summary>
        /// This value is the only property that differs from the driver-update scenario; all the
        /// others match it.
        /// </summary>
        public AdapterStatus? AdapterStatus
        {
            get { return Entities.AdapterStatus.CommunicationModeNotFullySupported; }
        }

        public bool? IsProductConnected
        {
            get { return null; }
        }

        public bool? IsProductSelected
        {
            get { return null; }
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
            get { return null; }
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
        /// Neither product is read, and the adapter feeds only the message text.
        /// </summary>
        public IList<ConnectionStatusItem> GetConnectionStatusItems(IEswpsProduct connectedProduct, IEswpsProduct selectedProduct, Adapter adapter)
        {
            var items = new List<ConnectionStatusItem>();

            items.Add(new ExecutableConnectionStatusItem(ConnectionStatusViewModel.ShowCommunicationModeNotFullySupportedWarning,
                null,
                ImageTypeSmall.Warning,
                string.Format(UiTexts.msgCommunicationUnitNotSupported, adapter)));

            return items;
        }
        #endregion IConnectivityScenario implementation
    }
}
