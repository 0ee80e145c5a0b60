/*
 * Contract answering a yes-or-no question about a given physical node.
 */
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.BusinessRules
{
    public interface IBodyNodeInformation
    {
        bool GetBodyNodeInformation(PhysicalNode physicalNode);
    }
}
