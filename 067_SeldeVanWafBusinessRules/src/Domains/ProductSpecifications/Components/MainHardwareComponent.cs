/*
 * Accepts a non-null hardware component only when its Module equals the ModuleType.MainHW name,
 * compared case-sensitively.
 */
namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Components
{
    using ProductService.Services;

    internal class MainHardwareComponent : NonNullSpecification<HardwareComponent>
    {
        protected override bool IsSatisfiedByNonNullCandidate(HardwareComponent candidate)
        {
            return ModuleType.MainHW.ToString().Equals(candidate.Module);
        }
    }
}
