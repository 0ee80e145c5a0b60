/*
 * Product specification that is true when no logical node has a physical node; a null or empty
 * node list also gives true.
 */
using System.Linq;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Product
{
    internal class HasProductNoPhysicalNodes : NonNullSpecification<ProductService.Services.Product>
    {
        protected override bool IsSatisfiedByNonNullCandidate(ProductService.Services.Product candidate)
        {
            if (candidate.LogicalNodes != null)
            {
                // Where keeps only nodes with a physical node, so Any is false only when no such
                // node exists.
                return !candidate.LogicalNodes.Where(node => node.PhysicalNode != null).Select(node => node.PhysicalNode).Any();
            }

            return true;
        }
    }
}
