using SeldeVan.Waf.Common;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.InformationLinkService.BusinesRules
{
    /// <summary>
    /// A vehicle whose electrical system is TEA2+.
    /// </summary>
    public class IsTea2PlusVehicleSpecification : ISpecification<Product>
    {
        public bool IsSatisfiedBy(Product entity)
        {
            return entity != null
                && entity.ModelIdentifierValues != null
                && entity.ModelIdentifierValues.ElectricalSystem == ArchitectureType.Tea2Plus;
        }
    }
}
