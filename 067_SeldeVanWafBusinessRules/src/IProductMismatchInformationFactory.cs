/*
 * Contract that builds an IProductMismatch summary for a given product.
 */
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.BusinessRules
{
    public interface IProductMismatchInformationFactory
    {
        IProductMismatch GetProductMismatchInformation(Product product);
    }
}
