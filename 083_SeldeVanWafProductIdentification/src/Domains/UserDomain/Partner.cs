/*
 * Plain data holder for a partner's profile fields, which UserManager.GetPartner copies one by one
 * from the partner service response.
 */
namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.UserDomain
{
    public class Partner
    {
        public Partner()
        {
        }

        public string MainBusinessArea { get; set; }

        public string PartnerId { get; set; }

        public string PartnerName { get; set; }

        public string PartnerStatus { get; set; }

        public string TdiDealerNumber { get; set; }

        public int TdiMarket { get; set; }
    }
}
