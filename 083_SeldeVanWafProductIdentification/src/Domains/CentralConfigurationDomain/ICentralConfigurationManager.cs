using System.Collections.Generic;
using SeldeVan.Waf.EswManagement.Services;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.CentralConfigurationDomain
{
    /// <summary>Behaves as a proxy for the central configuration.</summary>
    public interface ICentralConfigurationManager
    {
        #region Methods
        /// <summary>Get the products from central configuration.</summary>
        /// <param name="regNumber">The Registration number.</param>
        /// <returns>Products from central configuration.</returns>
        List<Product> GetProducts(string regNumber);

        /// <summary>Get the campaigns from central configuration.</summary>
        /// <param name="product">The current product.</param>
        /// <returns>Campaigns from central configuration.</returns>
        List<Campaign> GetCampaigns(IEswpsProduct product);

        /// <summary>
        /// Determines whether the specified product is RMI
        /// </summary>
        /// <param name="product">The product.</param>
        bool IsRMIProduct(IEswpsProduct product);

        /// <summary>
        /// Gets possible jobs from local cache, if available.
        /// </summary>
        /// <param name="product">Current product.</param>
        /// <returns>Jobs previously acquired from RSWD service.</returns>
        IList<Job> GetCachedJobs(IEswpsProduct product);

        /// <summary>
        /// Recalls remote software downloads.
        /// </summary>
        /// <param name="product">Current product.</param>
        /// <param name="jobId">Job identity.</param>
        /// <param name="nodes">List of nodes.</param>
        /// <param name="userId">User identity.</param>
        /// <param name="partnerId">Partner identity.</param>
        void RecallRemoteSoftwareDownload(IEswpsProduct product, string jobId, IList<INode> nodes, string userId, string partnerId);
        #endregion
    }
}
