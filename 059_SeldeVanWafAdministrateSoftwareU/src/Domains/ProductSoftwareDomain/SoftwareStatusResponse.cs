/*
 * Plain data holder that pairs a job id with its software status and chargeability items. Nothing
 * here raises change notifications.
 */
using System.Collections.ObjectModel;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
    public class SoftwareStatusResponse
    {
        public string JobId { get; set; }

        public SoftwareStatus SoftwareStatus { get; set; }

        public ObservableCollection<ChargeabilityItem> ChargeabilityItems { get; set; }
    }
}
