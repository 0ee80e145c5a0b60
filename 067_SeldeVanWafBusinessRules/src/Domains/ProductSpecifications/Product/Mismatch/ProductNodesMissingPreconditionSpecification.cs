/*
 * Product specification that holds when central product data has been received and at least one
 * logical node has a physical node, the two conditions joined with And.
 */
using SeldeVan.Waf.Common;
using SeldeVan.Waf.Common.ExtensionMethods;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Product.Mismatch
{
    internal class ProductNodesMissingPreconditionSpecification : NonNullSpecification<ProductService.Services.Product>
    {
        private readonly ISpecification<ProductService.Services.Product> specification =
            new CentralProductDataReceived()
                .And(new AnyNodeInProductMatches(new Node.PhysicalNodePresent()));

        protected override bool IsSatisfiedByNonNullCandidate(ProductService.Services.Product candidate)
        {
            return this.specification.IsSatisfiedBy(candidate);
        }
    }
}
