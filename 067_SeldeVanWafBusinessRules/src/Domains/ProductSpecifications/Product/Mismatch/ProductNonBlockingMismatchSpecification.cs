/*
 * Product specification that matches Tea2 products and Tea or Tea2Bus products by combining the
 * two architecture checks with Or; products lacking model identifier values match neither.
 */
using SeldeVan.Waf.Common;
using SeldeVan.Waf.Common.ExtensionMethods;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Product.Mismatch
{
    internal class ProductNonBlockingMismatchSpecification : NonNullSpecification<ProductService.Services.Product>
    {
        private readonly ISpecification<ProductService.Services.Product> specification = new IsTea2Product().Or(new IsTeaOrOlderProduct());

        protected override bool IsSatisfiedByNonNullCandidate(ProductService.Services.Product candidate)
        {
            return this.specification.IsSatisfiedBy(candidate);
        }
    }
}
