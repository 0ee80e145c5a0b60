/*
 * Node specification satisfied exactly when the logical node has a physical node; the central side
 * is not examined.
 */
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Node
{
    internal class PhysicalNodePresent : NonNullSpecification<LogicalNode>
    {
        protected override bool IsSatisfiedByNonNullCandidate(LogicalNode candidate)
        {
            return candidate.PhysicalNode != null;
        }
    }
}
