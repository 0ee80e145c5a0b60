using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.UserDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Entities;
using SeldeVan.Waf.ProductIdentification.Ui.ViewModels;
using SeldeVan.Waf.ProductIdentification.Ui.Views;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain;

namespace SeldeVan.Waf.ProductIdentification.Ui.Presenters
{
    /// <summary>Main view presenter interface.</summary>
    public interface IMainViewPresenter
    {
        #region Events

        /// <summary>
        /// Event arguments for when product status has changed.
        /// </summary>
        event EventHandler StatusChanged;

        /// <summary>
        /// Event arguments for when an unexpected communication error has occurred.
        /// </summary>
        event EventHandler UnexpectedCommunicationError;

        #endregion // Events

        #region Properties

        /// <summary>Gets the product campaign view model.</summary>
        IAvailableCampaignsViewModel CampaignsViewModel { get; set; }

        /// <summary>Gets the CurrentActivities.</summary>
        CurrentActivities CurrentActivities { get; }

        /// <summary>Gets the ConnectedProduct.</summary>
        IEswpsProduct ConnectedProduct { get; }

        /// <summary>Gets a value indicating whether [central system online and connected].</summary>
        bool IsCentralSystemOnlineAndConnected { get; }

        /// <summary>Gets or sets current user.</summary>
        User CurrentUser { get; }

        /// <summary>Gets the CurrentProduct.</summary>
        IEswpsProduct CurrentProduct { get; }

        /// <summary>Provides presenter with companies.</summary>
        ObservableCollection<Company> Companies { get; }

        /// <summary>Gets or sets the ProgressManager.</summary>
        IProgressManager ProgressManager { get; }

        /// <summary>Gets or sets the product status view model.</summary>
        IProductStatusViewModel ProductStatusViewModel { get; set; }

        /// <summary>True - if remote software download is pending and reminder should be shown about it to the user.</summary>
        bool MustShowReminderAboutPendingRemoteSoftwareDownload { get; set; }

        /// <summary>Gets a reference to recently selected products.</summary>
        ObservableCollection<IEswpsProduct> RecentlySelectedProducts { get; }

        /// <summary>Gets or sets "Selecting a product is initiated by action from user in ui".</summary>
        bool UserInitiatedProductSelection { get; set; }

        #endregion // Properties

        #region Methods
        /// <summary>Closes the content.</summary>
        void CloseContent();

        /// <summary>Check whether presenter is busy with activity or not</summary>
        /// <returns> True if busy otherwise false</returns>
        bool IsBusy();

        /// <summary>Prints this instance.</summary>
        void Print();

        /// <summary>Communicates with product to get complete product information, contents of TextBlockProductData.</summary>
        void RefreshAllDataForSelectedProduct();

        /// <summary>Selects the connected product.</summary>
        /// <returns>Returns TRUE if the connected product is selected else FALSE.</returns>
        bool SelectConnectedProduct();

        /// <summary>Selects a product in dialog using vendor, platform, architecture and product type selection.</summary>
        void ShowManualProductSelection();

        /// <summary>Selects a product in dialog using same selection as used for current product.</summary>
        void ShowRecentlySelectedProducts();

        /// <summary>Start DTC viewer.</summary>
        void StartDtcViewer();

        /// <summary>Finishes the work for selected product.</summary>
        void FinishWorkForSelectedProduct();

        /// <summary>Shows the settings.</summary>
        void ShowSettings();

        /// <summary>Starts the LPD full readout.</summary>
        void StartLpdFullReadout();

        /// <summary>Starts the LPD selected readout.</summary>
        void StartLpdSelectedReadout();

        /// <summary>Deletes the recently selected product.</summary>
        /// <param name="product">The product.</param>
        void DeleteRecentlySelectedProduct(IEswpsProduct product);

        /// <summary>Refreshes the central data for recently selected products.</summary>
        /// <param name="products">The list of products to update</param>
        void RefreshCentralDataForRecentlySelectedProducts(IList<IEswpsProduct> products);

        /// <summary>Determines whether [is LPD available].</summary>
        /// <returns>Returns TRUE if LPD is available, else FALSE.</returns>
        bool IsLpdAvailable();

        /// <summary>Updates the inline message.</summary>
        /// <param name="isReadingProgressOngoing">
        /// True if reading progress is ongoing.
        /// False if reading progress is done.
        /// </param>
        void UpdateInlineMessage(bool isReadingProgressOngoing);

        /// <summary>Sets the main view.</summary>
        /// <param name="view">The main view.</param>
        void SetMainView(IMainView view);

        /// <summary>
        /// Recalls and notifies regarding remote software downloads.
        /// </summary>
        /// <param name="product">current product.</param>
        /// <param name="isRetry">true if this is not the first time this method is called.</param>
        void CheckPendingRemoteSoftwareDownload(IEswpsProduct product, bool isRetry = false);

        MajorVersionUpdateStatus ValidateForUpcomingMajorRelease(string userId);
        #endregion // Methods
    }
}
