using System.Linq;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Product
{
    internal class HasProductOnlyOneCentralNode : NonNullSpecification<ProductService.Services.Product>
    {
        /// <summary>
        /// Checks if the product has exactly one central node.
        /// </summary>
        /// <param name="candidate">The <see cref="ProductService.Services.Product"/> instance.</param>
        /// <returns>True if the product has one central node; false otherwise.</returns>
        protected override bool IsSatisfiedByNonNullCandidate(ProductService.Services.Product candidate)
        {
            return candidate.LogicalNodes != null && candidate.LogicalNodes.Where(node => node.CentralNode != null).Select(node => node.CentralNode).Count() == 1;
        }
    }
}
