/*
 * Product specification requiring exactly one logical node; a null list fails, as do empty lists
 * and lists of two or more.
 */
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Product
{
    internal class HasProductOnlyOneLogicalNode : NonNullSpecification<ProductService.Services.Product>
    {
        protected override bool IsSatisfiedByNonNullCandidate(ProductService.Services.Product candidate)
        {
            return candidate.LogicalNodes != null && candidate.LogicalNodes.Count == 1;
        }
    }
}
