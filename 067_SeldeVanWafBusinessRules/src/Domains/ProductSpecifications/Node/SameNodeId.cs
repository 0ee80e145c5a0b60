/*
 * Tests whether a logical node's physical and central nodes carry the same node id.
 */
namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Node
{
    using Common;
    using ProductService.Services;

    internal class SameNodeId : NonNullSpecification<LogicalNode>
    {
        protected override bool IsSatisfiedByNonNullCandidate(LogicalNode candidate)
        {
            // If either side is absent, the ids cannot match.
            if (candidate.PhysicalNode == null || candidate.CentralNode == null)
            {
                return false;
            }
            // The ids are compared by their string forms.
            return candidate.PhysicalNode.NodeId.ToString().Equals(candidate.CentralNode.NodeId.ToString());   
        }
    }
}
