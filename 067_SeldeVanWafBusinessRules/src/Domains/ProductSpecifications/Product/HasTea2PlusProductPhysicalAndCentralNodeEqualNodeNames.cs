/*
 * Checks that each logical node of a product has both a physical and a central node with Tea2Plus
 * ids whose node names agree on family, position and type; a null node list, a missing node or a
 * non-Tea2Plus id fails the check.
 */
using System.Linq;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Product
{
    internal class HasTea2PlusProductPhysicalAndCentralNodeEqualNodeNames : NonNullSpecification<ProductService.Services.Product>
    {
        protected override bool IsSatisfiedByNonNullCandidate(ProductService.Services.Product candidate)
        {
            // An empty LogicalNodes list passes, because All returns true when there are no
            // elements.
            return
                candidate.LogicalNodes != null
                &&
                candidate.LogicalNodes.All(
                    node => node.PhysicalNode != null
                            && node.CentralNode != null
                            && node.PhysicalNode.NodeId is Tea2PlusNodeId
                            && node.CentralNode.NodeId is Tea2PlusNodeId
                            && Equals(
                                ((Tea2PlusNodeId)node.PhysicalNode.NodeId).NodeName,
                                ((Tea2PlusNodeId)node.CentralNode.NodeId).NodeName));
        }

        private bool Equals(NodeName nodeNameA, NodeName nodeNameB)
        {
            // Two missing names also count as a mismatch.
            if (nodeNameA == null || nodeNameB == null)
            {
                return false;
            }

            // string.Equals is ordinal, and it treats two null parts as equal.
            return string.Equals(nodeNameA.Family, nodeNameB.Family) &&
                   string.Equals(nodeNameA.Position, nodeNameB.Position) &&
                   string.Equals(nodeNameA.Type, nodeNameB.Type);
        }
    }
}
