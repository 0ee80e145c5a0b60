/*
 * Holds the product's identifiers; IsNullOrEmpty is true only when all four fields are null or
 * empty, so any one set value makes it non-empty.
 */
namespace SeldeVan.Waf.ConcernReport.Ui.Models
{
    public class ProductIdentification
    {
        public string ChassisId { get; set; }
        public string CompanyCode { get; set; }
        public string Vin { get; set; }
        public string BusinessArea { get; set; }

        public bool IsNullOrEmpty()
        {
            return string.IsNullOrEmpty(this.ChassisId) && string.IsNullOrEmpty(this.CompanyCode) && string.IsNullOrEmpty(this.Vin) && string.IsNullOrEmpty(this.BusinessArea);
        }
    }
}
