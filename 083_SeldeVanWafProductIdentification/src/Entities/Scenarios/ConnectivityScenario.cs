/*
 * Holds a snapshot of the live connection state and compares snapshots by value.
 * GetCurrentConnectivityScenario must run first. It derives every flag from the connected product,
 * the selected product and its adapter, the current activities and the central-system online flag;
 * until then the nullable properties stay null. Two private helpers rank adapter problems and
 * derive the ignition key state. Equals compares every flag, both timestamps, the adapter name and
 * the mode, so any change in these, including a new retrieval time, makes two snapshots unequal.
 */
using System;
using System.Collections.Generic;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Presenters;

namespace SeldeVan.Waf.ProductIdentification.Ui.Entities.Scenarios
{
    public class ConnectivityScenario : IConnectivityScenario
    {
        public bool? IsAdapterConnected { get; private set; }

        public AdapterStatus? AdapterStatus { get; private set; }

        public bool? IsProductConnected { get; private set; }

        public bool? IsProductSelected { get; private set; }

        public bool? IsConnectedSameAsSelected { get; private set; }

        public bool? IsReadingProductData { get; private set; }

        public bool? IsReadingCentralData { get; private set; }

        public bool? IsCentralSystemOnline { get; private set; }

        public bool? IsProductDataRetrieved { get; private set; }

        public bool? IsCentralDataRetrieved { get; private set; }

        public bool? IsSmartCablePresent { get; private set; }

        public KeyStatus? KeyStatus { get; private set; }

        public bool? HasChassisIdDivergence { get; private set; }

        public string AdapterName { get; private set; }

        public Adapter.CommunicationMode AdapterConnectionMode { get; private set; }

        /// <summary>
        /// Unlike the flags above, both timestamps can also be set from outside, and Equals
        /// includes them.
        /// </summary>
        public DateTime? CentralDataRetrievedAt { get; set; }

        public DateTime? ProductDataRetrievedAt { get; set; }

        public void GetCurrentConnectivityScenario(IEswpsProduct connectedProduct, IEswpsProduct currentProduct,
            CurrentActivities currentActivities, bool isCentralSystemOnline, KeyStatus? overridingKeyStatus = null)
        {
            var product = connectedProduct;
            var selectedProduct = currentProduct;
            // The adapter comes from the selected product, not the connected one; with nothing
            // selected it is null and every adapter flag reads as disconnected.
            var adapter = selectedProduct?.Adapter;
            IsReadingCentralData = currentActivities.DownloadingCentralData;
            IsAdapterConnected = adapter != null && !adapter.IsDisconnected;
            AdapterStatus = GetAdapterStatus(adapter);
            IsSmartCablePresent = adapter != null && !adapter.IsDisconnected && adapter.IsSmartCablePresent;
            // && binds tighter than ||, so the product counts as connected if it reports
            // IsConnected or if a connection is in progress; a null IsProductConnecting counts as
            // false.
            IsProductConnected = product != null && product.IsConnected ||
                                 (currentActivities.IsProductConnecting != null &&
                                  currentActivities.IsProductConnecting.Value);
            // A failed central-data read makes the central system count as offline even when the
            // caller reports it online.
            IsCentralSystemOnline = isCentralSystemOnline && !currentActivities.IsReadingCentralDataFailed;
            IsProductSelected = selectedProduct != null && selectedProduct.IsCurrentlySelected;
            // IsProductSelected was just set to a non-null value, so .Value cannot throw; with no
            // selected product the ?? yields false.
            IsConnectedSameAsSelected = IsProductSelected.Value && ( selectedProduct?.IsSameProduct(product)??false);
            IsReadingProductData = currentActivities.ReadingProductData;
            // A caller-supplied key status wins; otherwise it is derived from the connected
            // product.
            KeyStatus = overridingKeyStatus != null ? overridingKeyStatus.Value : GetKeyStatus(product);
            HasChassisIdDivergence = product != null && !product.IsEmptyProduct && product.ProductMismatch != null &&
                                     product.ProductMismatch.PhysicalChassisIdDivergence;
            IsProductDataRetrieved = currentActivities.ReadingProductDataCompleted;
            IsCentralDataRetrieved = currentActivities.IsReadingCentralDataCompleted;
            CentralDataRetrievedAt = currentProduct?.CentralDataRetrievedAt;
            ProductDataRetrievedAt = currentProduct?.PhysicalDataRetrievedAt;
            AdapterName = currentProduct?.AdapterName;
            // The hash code of ConnectedMode is cast to Adapter.CommunicationMode; with no adapter
            // the value cast is 0.
            AdapterConnectionMode = (Adapter.CommunicationMode)(adapter?.ConnectedMode.GetHashCode()??0);
        }

        /// <summary>The current state itself presents no items: the scenarios matching it do.</summary>
        public IList<ConnectionStatusItem> GetConnectionStatusItems(IEswpsProduct connectedProduct, IEswpsProduct selectedProduct, Adapter adapter)
        {
            return new List<ConnectionStatusItem>();
        }

        #region method GetAdapterStatus

        /// <summary>
        /// Checks run in a fixed order and the first match wins: an adapter with an unsupported
        /// mode and a pending driver update reports CommunicationModeNotFullySupported.
        /// </summary>
        private AdapterStatus GetAdapterStatus(Adapter adapter)
        {
            if (adapter == null || adapter.IsDisconnected)
            {
                return Entities.AdapterStatus.AdapterDisconnected;
            }

            if (!adapter.IsCommunicationModeFullySupported)
            {
                return Entities.AdapterStatus.CommunicationModeNotFullySupported;
            }

            if (adapter.ExistsDriverUpdate)
            {
                return Entities.AdapterStatus.AdapterDriverUpdateExists;
            }

            if (adapter.IsFirmwareIncompatible)
            {
                return Entities.AdapterStatus.AdapterFirmwareIncompatible;
            }

            return Entities.AdapterStatus.AdapterOk;
        }

        #endregion

        #region method GetKeyStatus

        /// <summary>
        /// Returns Off only when a connected product reports key-off; no product or a disconnected
        /// one yields On, and Unexpected is never produced here.
        /// </summary>
        private KeyStatus GetKeyStatus(IEswpsProduct product)
        {
            if (product != null && product.IsConnected)
            {
                return product.IsKeyOffDetected ? Entities.KeyStatus.Off : Entities.KeyStatus.On;
            }
            return Entities.KeyStatus.On;
        }

        #endregion

        /// <summary>
        /// Any object that is not a ConnectivityScenario, including null, is unequal; nullable
        /// flags compare equal when both are null.
        /// </summary>
        public override bool Equals(object scenario)
        {
            var other = scenario as ConnectivityScenario;
            if (other == null)
            {
                return false;
            }

            return
                IsAdapterConnected == other.IsAdapterConnected
                    && AdapterStatus == other.AdapterStatus
                    && IsProductConnected == other.IsProductConnected
                    && IsProductSelected == other.IsProductSelected
                    && IsConnectedSameAsSelected == other.IsConnectedSameAsSelected
                    && IsReadingProductData == other.IsReadingProductData
                    && IsReadingCentralData == other.IsReadingCentralData
                    && IsCentralSystemOnline == other.IsCentralSystemOnline
                    && IsCentralDataRetrieved == other.IsCentralDataRetrieved
                    && IsProductDataRetrieved == other.IsProductDataRetrieved
                    && IsSmartCablePresent == other.IsSmartCablePresent
                    && KeyStatus == other.KeyStatus
                    && HasChassisIdDivergence == other.HasChassisIdDivergence
                    && CentralDataRetrievedAt == other.CentralDataRetrievedAt
                    && ProductDataRetrievedAt == other.ProductDataRetrievedAt
                    && AdapterName==other.AdapterName
                    && AdapterConnectionMode==other.AdapterConnectionMode;
        }
    }
}
