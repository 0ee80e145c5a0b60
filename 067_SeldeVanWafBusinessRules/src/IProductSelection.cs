/*
 * Contract deciding, per product, whether an empty node selection is allowed.
 */
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.BusinessRules
{
    public interface IProductSelection
    {
        bool IsTea2PlusProductAllowsEmptyNodeSelection(Product product);
    }
}
