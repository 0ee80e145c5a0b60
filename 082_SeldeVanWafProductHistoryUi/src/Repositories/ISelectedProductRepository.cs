/*
 * Supplies the selected product's identification through one parameterless getter.
 */
using SeldeVan.Waf.ProductHistory.Ui.Domain;

namespace SeldeVan.Waf.ProductHistory.Ui.Repositories
{
    internal interface ISelectedProductRepository
    {
        ProductIdentification GetSelectedProductIdentification();
    }
}
