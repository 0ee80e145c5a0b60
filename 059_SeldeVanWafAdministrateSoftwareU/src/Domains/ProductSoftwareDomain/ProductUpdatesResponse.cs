/*
 * Carries the result of a product update check: whether an update is required, the job id issued
 * for it, and the transfer type.
 */
namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
    public class ProductUpdatesResponse
    {
        /// <summary>
        /// Gets or sets the job ID returned from the system when updates required
        /// </summary>
        public string JobId { get; set; }

        public bool IsUpdateRequired { get; set; }

        public TransferType TransferType{ get; set; }
    }
}
