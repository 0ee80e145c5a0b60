/*
 * Contract that maps a chassis series string to a business area name.
 */
namespace SeldeVan.Waf.LoggedProductData.Ui.Domains.ProductProfileDomain
{
    public interface IProductProfileManager
    {
        string GetBusinessAreaByChassisSeries(string chassisSeries);

    }
}
