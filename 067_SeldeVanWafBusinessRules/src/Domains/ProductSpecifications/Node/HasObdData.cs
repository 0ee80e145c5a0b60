/*
 * Node specification that holds only for nodes whose NodeId is a J1939NodeId with a Mid equal to
 * "0" or "1".
 */
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Node
{
    internal class HasObdData : NonNullSpecification<LogicalNode>
    {
        protected override bool IsSatisfiedByNonNullCandidate(LogicalNode candidate)
        {
            // The as-cast yields null for any other NodeId type, so those nodes fail the check.
            var j1939NodeId = candidate.NodeId as J1939NodeId;

            return j1939NodeId != null && (j1939NodeId.Mid.Equals("0") || j1939NodeId.Mid.Equals("1"));
        }
    }
}
