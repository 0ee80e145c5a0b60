using System;
using System.Collections.Generic;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain
{
    /// <summary>Behaves as a product manager.
    /// The product status changed.</summary>
    public interface IProductManager
    {
        #region Events

        /// <summary>Fired when product status changed.</summary>
        event ProductManager.ProductStatusChangedEventArgsHandler ProductStatusChanged;

        #endregion // Events

        #region Properties

        /// <summary>Gets and sets "Fail read battery status indicator".</summary>
        bool FailedReadingBatteryStatus { get; set; }

        #endregion // Properties

        #region Methods

        /// <summary>Selects the product.</summary>
        /// <param name="product">The product.</param>
        /// <returns>The selected time stamp.</returns>
        DateTime SelectProduct(IEswpsProduct product);

        /// <summary>Get the connected product from the connected adapter. If not connected, null will be returned.</summary>
        /// <returns>Connected product.</returns>
        IEswpsProduct GetConnectedProduct(bool reidentifyProduct);

        /// <summary>Get the recently selected products.</summary>
        IList<IEswpsProduct> GetRecentlySelectedProducts();

        /// <summary>Deletes the recently selected product.</summary>
        /// <param name="product">The product.</param>
        bool DeleteRecentlySelectedProduct(IEswpsProduct product);

        /// <summary>Gets the list of physical nodes.</summary>
        /// <returns>List of physical nodes.</returns>
        IList<IPhysicalNode> GetPhysicalNodes();

        /// <summary>
        /// Gets the list of Physical nodes for the connected product.
        /// </summary>
        /// <param name="productId">product identity</param>
        /// <returns>list of physical nodes.</returns>
        IList<IPhysicalNode> GetPhysicalNodes(string productId);

        /// <summary>Refreshes the product information.</summary>
        /// <param name="product">The product.</param>
        /// <param name="getNodeList">If true, also refresh the list of nodes available at the product.</param>
        void RefreshProductInformation(IEswpsProduct product, bool getNodeList);

        /// <summary>Registers for device events, used for reconnection detection.</summary>
        /// <returns>Returns TRUE if the registry is executed else FALSE.</returns>
        bool RegisterStatusEvents();

        /// <summary>Unregisters to device events.</summary>
        void UnRegisterStatusEvents();

        /// <summary>Request central data for the list of products.</summary>
        /// <param name="products">List of products.</param>
        /// <returns>End of request timestamp.</returns>
        DateTime DownloadCentralData(IList<IEswpsProduct> products);

        /// <summary>Deletes the central data.</summary>
        /// <param name="product">The product.</param>
        bool DeleteCentralData(IEswpsProduct product);

        /// <summary>Caches the vehicle time data.</summary>
        /// <param name="product">The product.</param>
        void CacheVehicleTimeData(IEswpsProduct product);

        /// <summary>Refreshes the cacheable data.</summary>
        /// <param name="product">The product.</param>
        /// <returns>The Response.</returns>
        RefreshCacheableResponse RefreshCacheableData(IEswpsProduct product);

        /// <summary>Gets the emission level.</summary>
        /// <param name="productId">The product identifier.</param>
        /// <returns>Emission level.</returns>
        string GetEmissionLevel(string productId);

        /// <summary>Gets the battery level.</summary>
        /// <returns>Battery level.</returns>
        string GetBatteryLevel();

        /// <summary>Checks if is product connected.</summary>
        /// <param name="isIncompatibleFirmware">TrueFalse indicating whether method is called after firmware validation failure.</param>
        /// <returns>Adapter.</returns>
        Adapter GetConnectedAdapter(bool isIncompatibleFirmware = false);

        /// <summary>Gets the internally connected adapter, raises Exception if too many adapters where found.</summary>
        /// <returns>Connected adapter.</returns>
        Adapter GetSafeConnectedAdapter();

        /// <summary>Gets the mileage.</summary>
        /// <param name="productId">The product identity.</param>
        /// <returns>Mileage.</returns>
        string ReadMileage(string productId);

        /// <summary>
        /// Cancels the ongoing data requests.
        /// </summary>
        void CancelOngoingDataRequests();

        /// <summary>
        /// Get value to display on SmartCable Information in middle ribbon Bar
        /// </summary>
        string GetSmartCableInformation();

        /// <summary>Request central data for product.</summary>
        /// <param name="products">List of products.</param>
        /// <returns>End of request timestamp.</returns>
        DateTime? DownloadCentralDataForLatestSelection(IList<IEswpsProduct> products);

        /// <summary>Get state of remote software download.</summary>
        /// <returns>State as enum.</returns>
        RemoteSoftwareDownloadState GetRemoteSoftwareDownloadState();

        #endregion // Methods
    }
}
