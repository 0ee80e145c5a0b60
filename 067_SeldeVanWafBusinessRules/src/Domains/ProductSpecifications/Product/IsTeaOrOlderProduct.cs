/*
 * Product specification matching the Tea and Tea2Bus electrical systems from the model identifier
 * values; Tea2 is not included, and missing model values fail.
 */
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Product
{
    internal class IsTeaOrOlderProduct : NonNullSpecification<ProductService.Services.Product>
    {
        protected override bool IsSatisfiedByNonNullCandidate(ProductService.Services.Product candidate)
        {
            return candidate.ModelIdentifierValues != null
                   && (candidate.ModelIdentifierValues.ElectricalSystem == ArchitectureType.Tea2Bus
                       || candidate.ModelIdentifierValues.ElectricalSystem == ArchitectureType.Tea);
        }
    }
}
