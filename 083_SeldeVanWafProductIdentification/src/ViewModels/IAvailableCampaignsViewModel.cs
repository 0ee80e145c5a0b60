using System.Collections.ObjectModel;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.ProductIdentification.Ui.Entities;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Presenters;

namespace SeldeVan.Waf.ProductIdentification.Ui.ViewModels
{
    public interface IAvailableCampaignsViewModel
    {
        /// <summary>
        /// Gets or sets the Available campaigns.
        /// </summary>
        ObservableCollection<Campaign> AvailableCampaigns { get; set; }

        /// <summary>
        /// Cancel campaign thread.
        /// </summary>
        void CancelCampaignThread();

        /// <summary>
        /// Checks for campaigns.
        /// </summary>
        void CheckForCampaigns();

        /// <summary>
        /// Clear the Available campaigns.
        /// </summary>
        void ClearAvailableCampaigns();

        CurrentActivities CurrentActivities { get; }

        bool IsAuthorizedForCampaigns { get; }

        IEswpsProduct CurrentProduct { get; }

        /// <summary>
        /// Gets or sets the state message.
        /// </summary>
        string StateMessage { get; set; }
    }
}
