/*
 * Plain error record with a code, description, source and type, chained through InnerError for
 * nested causes; it raises no change notifications.
 */
namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
    public class Error
    {
        public int Code { get; set; }
        public string Description { get; set; }
        public string Source { get; set; }
        public Error InnerError { get; set; }
        public ErrorType Type { get; set; }
    }
}
