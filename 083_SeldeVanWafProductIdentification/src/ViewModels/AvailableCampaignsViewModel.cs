namespace SeldeVan.Waf.ProductIdentification.Ui.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading;
    using SeldeVan.Baf.Ui.Common;
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.ProductIdentification.Ui.Domains.CentralConfigurationDomain;
    using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
    using SeldeVan.Waf.ProductIdentification.Ui.Domains.UserDomain;
    using SeldeVan.Waf.ProductIdentification.Ui.Presenters;
    using CommonResx = SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;

    /// <summary>
    /// AvailableCampaignsViewModel
    /// </summary>
    public class AvailableCampaignsViewModel : NotifyPropertyChanged, IAvailableCampaignsViewModel
    {
        /// <summary>
        /// The user manager provides functionality for handling user operations.
        /// </summary>
        private readonly IUserManager userManager;

        /// <summary>
        /// Provides access to central configuration related functionality.
        /// </summary>
        private readonly ICentralConfigurationManager centralConfigurationManager;

        /// <summary>
        /// The thread running the check for new campaigns.
        /// </summary>
        private Thread checkForCampaignsThread;

        /// <summary>
        /// Define the lock object locking the campaign check.
        /// </summary>
        private readonly object LockCampaignCheck = new object();

        /// <summary>
        /// Gets or sets the current product.
        /// </summary>
        public IEswpsProduct CurrentProduct { get; private set; }
        
        /// <summary>
        /// Signals the current activity in the UI
        /// </summary>
        public CurrentActivities CurrentActivities { get; private set; }

        /// <summary>
        /// Local value of the available campaigns.
        /// </summary>
        private ObservableCollection<Campaign> availableCampaigns = new ObservableCollection<Campaign>();

        /// <summary>
        /// Gets or sets the available campaigns.
        /// </summary>
        public ObservableCollection<Campaign> AvailableCampaigns
        {
            get
            {
                return this.availableCampaigns;
            }

            set
            {
                this.availableCampaigns = value;
                this.RaisePropertyChanged(() => this.AvailableCampaigns);
            }
        }

        /// <summary>
        /// Local value of the is authorized for campaigns.
        /// </summary>
        private bool isAuthorizedForCampaigns;

        /// <summary>
        /// Gets or sets a value indicating whether is authorized for campaigns.
        /// </summary>
        public bool IsAuthorizedForCampaigns
        {
            get
            {
                return this.isAuthorizedForCampaigns;
            }

            set
            {
                this.isAuthorizedForCampaigns = value;
                this.RaisePropertyChanged(() => this.IsAuthorizedForCampaigns);
                this.RaisePropertyChanged(() => this.AvailableCampaigns);
            }
        }

        /// <summary>
        /// Local value of the state message.
        /// </summary>
        private string stateMessage;

        /// <summary>
        /// Gets or sets the state message (saying if campaigns are available or not).
        /// </summary>
        public string StateMessage
        {
            get
            {
                return this.stateMessage;
            }

            set
            {
                this.stateMessage = value;
                this.RaisePropertyChanged(() => this.StateMessage);
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AvailableCampaignsViewModel"/> class.
        /// </summary>
        /// <param name="currentProduct">
        /// The current product.
        /// </param>
        /// <param name="currentActivities">
        /// The current activities in the UI
        /// </param>
        /// <param name="centralConfigurationManager">
        /// The central Configuration Manager.
        /// </param>
        /// <param name="userManager">
        /// The user Manager.
        /// </param>
        public AvailableCampaignsViewModel(IEswpsProduct currentProduct, CurrentActivities currentActivities, ICentralConfigurationManager centralConfigurationManager, IUserManager userManager)
        {
            this.userManager = userManager;
            this.centralConfigurationManager = centralConfigurationManager;
            this.CurrentProduct = currentProduct;
            this.CurrentActivities = currentActivities;
        }

        /// <summary>
        /// Method checking, if there are available campaigns for the current truck.
        /// </summary>
        public void CheckForCampaigns()
        {
            Tracer.TraceVerboseEntered(this.CurrentProduct);

            // Get a softcopy of the current product at present time (campaigns are getting async)
            IEswpsProduct softCopyProduct = this.CurrentProduct;

            try
            {
                if (this.userManager.IsAuthorizedToCheckCampaigns(softCopyProduct.Company.BusinessArea))
                {
                    this.IsAuthorizedForCampaigns = true;

                    // Check online status
                    if (!this.userManager.IsOnlineAndConnected())
                    {
                        this.StateMessage = CommonResx.UiTexts.msgCampaign_refresh;
                        return;
                    }

                    GetCampaignsAsync(softCopyProduct);
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceWarning("CheckForCampaigns failed. Exception: {0}", ex.Message);
            }

            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Get campaigns asynchronously.
        /// </summary>
        /// <param name="initialCurrentProduct">Product to get campaigns for.</param>
        private void GetCampaignsAsync(IEswpsProduct initialCurrentProduct)
        {
            lock (this.LockCampaignCheck)
            {
                // If the result of the product check didn't arrive previously no checking can take place
                if (this.CurrentActivities.DownloadingCampaigns)
                {
                    return;
                }
            }

            this.checkForCampaignsThread = new Thread(this.GetCampaignsRequest) { IsBackground = true };
            this.checkForCampaignsThread.Start(initialCurrentProduct);
        }

        /// <summary>
        /// Get campaigns from central server.
        /// </summary>
        /// <param name="product">Product to check campaigns for.</param>
        private void GetCampaignsRequest(object product)
        {
            Tracer.TraceVerboseEntered();
            EswpsProduct campaignChecked = new EswpsProduct((IEswpsProduct)product);

            if (product != null)
            {
                try
                {
                    Tracer.TraceBusinessTask("Verifying available campaigns");
                    lock (this.LockCampaignCheck)
                    {
                        // If the result of the product check didn't arrive previously no checking can take place
                        if (this.CurrentActivities.DownloadingCampaigns)
                        {
                            Tracer.TraceInformation("There are campaigns being read now.");
                            Tracer.TraceVerboseLeaving();
                            return;
                        }

                        this.CurrentActivities.DownloadingCampaigns = true;
                    }

                    // Get campaigns for product from central configuration.
                    List<Campaign> campaigns = this.centralConfigurationManager.GetCampaigns((IEswpsProduct)product);

                    // Set AvailableCampaigns from the retrieved values.
                    this.AvailableCampaigns = new ObservableCollection<Campaign>(campaigns);

                    // Set state message.
                    this.StateMessage = campaigns.Any() ? string.Empty : CommonResx.UiTexts.msgCampaign_NotAvailable;

                    if (this.CurrentProduct.IsSameProduct(campaignChecked))
                    {
                        Tracer.TraceBusinessTask("Campaign verification finished - " + string.Join(", ", campaigns));
                    }
                    else
                    {
                        // The product has changed meanwhile, clear the campaigns that have been downloaded asynchronously.
                        Tracer.TraceBusinessTask("Campaign verification cancelled");
                        this.ClearAvailableCampaigns();
                    }
                }

                catch (Exception ex)
                {
                    Tracer.TraceException(ex);
                    this.IsAuthorizedForCampaigns = false;
                }
                finally
                {
                    lock (this.LockCampaignCheck)
                    {
                        this.CurrentActivities.DownloadingCampaigns = false;
                    }
                }
            }

            Tracer.TraceInformation("CheckForCampaigns finished");
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Clear available campaigns and remove checked status of campagins.
        /// </summary>
        public void ClearAvailableCampaigns()
        {
            this.AvailableCampaigns.Clear();
            this.IsAuthorizedForCampaigns = false;
        }

        /// <summary>
        /// Cancel campaign thread.
        /// </summary>
        public void CancelCampaignThread()
        {
            try
            {
                if (this.checkForCampaignsThread != null)
                {
                    this.checkForCampaignsThread.Abort();
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceWarning("CheckForCampaigns thread can not be aborted. Exception: " + ex.Message);
            }
            finally
            {
                this.checkForCampaignsThread = null;
            }
        }
    }
}
