using System.Collections.Generic;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;

namespace SeldeVan.Waf.ProductIdentification.Ui.Entities.Scenarios
{
    /// <summary>Provides information about what scenario to present to the user according to the UI Activities specifiction.
    /// See class StatusCounter for more into about the programming details.</summary>
    public interface IConnectivityScenario
    {
        #region Properties

        /// <summary>Gets the adapter status.</summary>
        AdapterStatus? AdapterStatus { get; }

        /// <summary>Gets the adapter connection mode.</summary>
        Adapter.CommunicationMode AdapterConnectionMode { get; }

        /// <summary>Gets the name of the adapter.</summary>
        string AdapterName { get; }

        /// <summary>Gets the indicator for "Connected to protocol adapter".</summary>
        bool? IsAdapterConnected { get; }

        /// <summary>Gets the indicator for "Chassisid of connected product does not match chassisid in stored product".</summary>
        bool? HasChassisIdDivergence { get; }

        /// <summary>Gets the key status.</summary>
        KeyStatus? KeyStatus { get; }

        /// <summary>Gets the indicator for "Central data retrieved".</summary>
        bool? IsCentralDataRetrieved { get; }

        /// <summary>Gets the indicator for "Central System Online".</summary>
        bool? IsCentralSystemOnline { get; }

        /// <summary>Gets the indicator for "Connected product and selected product are the same".</summary>
        bool? IsConnectedSameAsSelected { get; }

        /// <summary>Gets the indicator for "Connected to product".</summary>
        bool? IsProductConnected { get; }

        /// <summary>Gets the indicator for "Product data retrieved".</summary>
        bool? IsProductDataRetrieved { get; }

        /// <summary>Gets the indicator for "Product selected".</summary>
        bool? IsProductSelected { get; }

        /// <summary>Gets the indicator for "Connected to central system".</summary>
        bool? IsReadingCentralData { get; }

        /// <summary>Gets the indicator for "Reading product data".</summary>
        bool? IsReadingProductData { get; }

        /// <summary>Gets the indicator for "Smart cable is connected".</summary>
        bool? IsSmartCablePresent { get; }

        #endregion // Properties

        #region Methods

        /// <summary>Gets the collection of connection status items to be presented in UI.</summary>
        /// <param name="connectedProduct">The connected product.</param>
        /// <param name="selectedProduct">The selected product.</param>
        /// <param name="adapter">The adapter.</param>
        IList<ConnectionStatusItem> GetConnectionStatusItems(IEswpsProduct connectedProduct, IEswpsProduct selectedProduct, Adapter adapter);

        #endregion // Methods
    }
}
