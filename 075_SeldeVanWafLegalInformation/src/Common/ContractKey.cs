/*
 * Business area code, its description, and whether it counts as viewed.
 */
namespace SeldeVan.Waf.LegalInformation.Common
{
    public class ContractKey
    {
        public bool IsViewed { get; set; }

        public string ContractCode { get; set; }

        public string Description { get; set; }
    }
}
