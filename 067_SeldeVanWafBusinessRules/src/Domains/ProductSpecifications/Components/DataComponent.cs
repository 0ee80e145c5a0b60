/*
 * Accepts any non-null data component; the NonNullSpecification base rejects null before this
 * check runs.
 */
namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Components
{
    using SeldeVan.Waf.ProductService.Services;

    internal class DataComponent : NonNullSpecification<ProductService.Services.DataComponent>
    {
        protected override bool IsSatisfiedByNonNullCandidate(ProductService.Services.DataComponent candidate)
        {
            return true;
        }
    }
}
