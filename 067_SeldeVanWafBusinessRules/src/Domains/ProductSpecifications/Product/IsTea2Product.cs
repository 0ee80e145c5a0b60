/*
 * Product specification matching products whose model identifier values declare the Tea2
 * electrical system; products without model identifier values never match.
 */
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Product
{
    internal class IsTea2Product : NonNullSpecification<ProductService.Services.Product>
    {
        protected override bool IsSatisfiedByNonNullCandidate(ProductService.Services.Product candidate)
        {
            return candidate.ModelIdentifierValues != null
                   && candidate.ModelIdentifierValues.ElectricalSystem == ArchitectureType.Tea2;
        }
    }
}
