using SeldeVan.Waf.Common;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.InformationLinkService.BusinesRules
{
    /// <summary>
    /// A bridge vehicle: one whose electrical system mixes architectures.
    /// </summary>
    public class IsBridgeVehicleSpecification : ISpecification<Product>
    {
        public bool IsSatisfiedBy(Product entity)
        {
            return entity != null
                && entity.ModelIdentifierValues != null
                && entity.ModelIdentifierValues.MixedElectricalSystem;
        }
    }
}
