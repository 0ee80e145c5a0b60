/*
 * Accepts a non-null software component whose Module matches the subSW name regardless of case,
 * which is the same module SoftwareComponent excludes alongside SBL.
 */
namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Components
{
    using ProductService.Services;

    internal class SubSoftwareComponent : NonNullSpecification<ProductService.Services.SoftwareComponent>
    {
        protected override bool IsSatisfiedByNonNullCandidate(ProductService.Services.SoftwareComponent candidate)
        {
            return ModuleType.subSW.ToString().ToUpper().Equals(candidate.Module.ToUpper());
        }
    }
}
