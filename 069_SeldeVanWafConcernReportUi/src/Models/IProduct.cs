/*
 * Contract that gives the product's identification and its interface settings string.
 */
namespace SeldeVan.Waf.ConcernReport.Ui.Models
{
    public interface IProduct
    {
        ProductIdentification GetIdentification();
        string GetInterfaceSettings();
    }
}
