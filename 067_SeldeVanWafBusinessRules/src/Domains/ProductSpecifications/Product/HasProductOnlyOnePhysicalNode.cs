/*
 * Satisfied when exactly one logical node has a non-null physical node; a null node list, no such
 * node, or several such nodes all give false.
 */
using System.Linq;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Product
{
    internal class HasProductOnlyOnePhysicalNode : NonNullSpecification<ProductService.Services.Product>
    {
        protected override bool IsSatisfiedByNonNullCandidate(ProductService.Services.Product candidate)
        {
            return candidate.LogicalNodes != null && candidate.LogicalNodes.Where(node => node.PhysicalNode != null).Select(node => node.PhysicalNode).Count() == 1;
        }
    }
}
