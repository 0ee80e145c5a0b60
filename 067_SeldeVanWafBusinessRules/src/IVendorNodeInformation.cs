/*
 * Contract reporting whether a given logical node counts as a vendor node.
 */
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.BusinessRules
{
    public interface IVendorNodeInformation
    {
        bool IsVendorNode(LogicalNode node);
    }
}
