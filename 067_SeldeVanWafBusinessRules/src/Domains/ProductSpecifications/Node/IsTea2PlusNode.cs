/*
 * Node specification that matches when the physical node's NodeId is a Tea2PlusNodeId, judged by
 * the id's runtime type rather than by an architecture field.
 */
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Node
{
    internal class IsTea2PlusNode : NonNullSpecification<LogicalNode>
    {
        protected override bool IsSatisfiedByNonNullCandidate(LogicalNode candidate)
        {
            return candidate.PhysicalNode.NodeId is Tea2PlusNodeId;
        }
    }
}
