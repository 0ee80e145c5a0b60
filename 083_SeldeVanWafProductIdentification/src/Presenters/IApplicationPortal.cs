using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;

namespace SeldeVan.Waf.ProductIdentification.Ui.Presenters
{
    /// <summary>This interface is used to intermediate communication between the ESP client "Presentation Layer" and the "Business Logic Layer" in the area "Product Status".</summary>
    public interface IApplicationPortal
    {
        #region Methods

        /// <summary>Records the selected product in the ui.</summary>
        /// <param name="product">The product.</param>
        void ReportSelectedProduct(IEswpsProduct product);

        /// <summary>Reports the no selected product in ui.</summary>
        void ReportNoSelectedProduct(bool connected);

        /// <summary>Reports the selected product data.</summary>
        /// <param name="product">The product.</param>
        void ReportSelectedProductData(IEswpsProduct product);

        /// <summary>Reports the connected product status.</summary>
        /// <param name="e">The Parameters.</param>
        void ReportConnectedProductStatus(ProductStatusChangedEventArgs e, bool isAdapterDisconnected);

        /// <summary>Reports connected product status.</summary>
        /// <param name="connected">The connected value.</param>
        /// <param name="selected">The selected value.</param>
        /// <param name="connecting">The connecting value.</param>
        /// <param name="keyOffDetected">The key off detected value.</param>
        void ReportConnectedProductStatus(bool connected, bool selected, bool? connecting, bool keyOffDetected);

        /// <summary>
        /// This is fired when the currentContext property is changed. This info is sent to out activity handlers.
        /// </summary>
        void ReportCurrentContextChanged();

        /// <summary>Determines whether this instance is LPD available.
        /// Returns TRUE if the item is awailable, else FALSE.</summary>
        bool IsLpdAvailable();

        /// <summary>Connect the current user.</summary>
        void ConnectCurrentUser();

        /// <summary>Shows the settings.</summary>
        void ShowSettings();

        /// <summary>Starts the LPD full readout console.</summary>
        void StartLpdFullReadout();

        /// <summary>Starts the LPD selected readout console.</summary>
        void StartLpdSelectedReadout();

        /// <summary>Starts the DTC viewer.</summary>
        void StartDtcViewer();

        /// <summary>Shows the seldevan apci db pushed update message.</summary>
        /// <returns>Returns TRUE if the message is shown, else FALSE.</returns>
        bool ShowApciDbPushedUpdate();

        /// <summary>Determines whether [is seldevan apci db update running].</summary>
        /// <param name="forced">if set to <c>true</c> [forced].</param>
        /// <returns>Returns TRUE if update running, otherwise FALSE.</returns>
        bool IsApciDbUpdateRunning(bool forced);
        #endregion // Methods
    }
}
