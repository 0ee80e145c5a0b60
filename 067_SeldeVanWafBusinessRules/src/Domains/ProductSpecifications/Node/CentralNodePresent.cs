/*
 * Node specification satisfied exactly when the logical node has a central node; the physical side
 * is not examined.
 */
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Node
{
    internal class CentralNodePresent : NonNullSpecification<LogicalNode>
    {
        protected override bool IsSatisfiedByNonNullCandidate(LogicalNode candidate)
        {
            return candidate.CentralNode != null;
        }
    }
}
