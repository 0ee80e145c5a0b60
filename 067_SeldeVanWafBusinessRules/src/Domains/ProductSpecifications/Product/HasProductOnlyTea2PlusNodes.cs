/*
 * Satisfied when no logical node falls outside Tea2Plus. A null or empty node list passes, and
 * each node must be non-null with its central and physical nodes either absent or Tea2Plus. A node
 * lacking both therefore passes, while a null entry fails the whole product.
 */
using System.Linq;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Product
{
    internal class HasProductOnlyTea2PlusNodes : NonNullSpecification<ProductService.Services.Product>
    {
        protected override bool IsSatisfiedByNonNullCandidate(ProductService.Services.Product candidate)
        {
            return candidate.LogicalNodes == null ||
                candidate.LogicalNodes.Count == 0 ||
                candidate.LogicalNodes.All(IsTea2PlusNode);
        }

        private static bool IsTea2PlusNode(LogicalNode node)
        {
            return node != null 
                && (node.CentralNode == null || node.CentralNode.ElectricalArchitecture == ArchitectureType.Tea2Plus)
                && (node.PhysicalNode == null || node.PhysicalNode.ElectricalArchitecture == ArchitectureType.Tea2Plus);
        }
    }
}
