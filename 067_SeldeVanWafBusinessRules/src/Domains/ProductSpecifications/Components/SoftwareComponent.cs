/*
 * Accepts a non-null software component unless its Module equals the SBL name case-sensitively, or
 * matches the subSW name case-insensitively by upper-casing both sides.
 */
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Components
{
    internal class SoftwareComponent : NonNullSpecification<ProductService.Services.SoftwareComponent>
    {
        protected override bool IsSatisfiedByNonNullCandidate(ProductService.Services.SoftwareComponent candidate)
        {
            return !ModuleType.SBL.ToString().Equals(candidate.Module) && !ModuleType.subSW.ToString().ToUpper().Equals(candidate.Module.ToUpper());
        }
    }
}
