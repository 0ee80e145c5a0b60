/*
 * Accepts a non-null hardware component whose Module matches the subHW module name regardless of
 * case, comparing by upper-casing both strings.
 */
namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Components
{
    using ProductService.Services;

    internal class SubHardwareComponent : NonNullSpecification<HardwareComponent>
    {
        protected override bool IsSatisfiedByNonNullCandidate(HardwareComponent candidate)
        {
            return ModuleType.subHW.ToString().ToUpper().Equals(candidate.Module.ToUpper());
        }
    }
}
