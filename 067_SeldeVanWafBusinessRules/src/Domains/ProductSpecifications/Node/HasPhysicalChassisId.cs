/*
 * Node specification requiring a physical node whose chassis id is set and whose string form is
 * non-empty; the central node is ignored.
 */
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Node
{
    internal class HasPhysicalChassisId : NonNullSpecification<LogicalNode>
    {
        protected override bool IsSatisfiedByNonNullCandidate(LogicalNode candidate)
        {
            // The checks run in order, so each null test guards the dereference that follows it.
            return candidate.PhysicalNode != null
                   && candidate.PhysicalNode.ChassisId != null
                   && !string.IsNullOrEmpty(candidate.PhysicalNode.ChassisId.ToString());
        }
    }
}
