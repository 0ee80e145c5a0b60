using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Components;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.BusinessRules.Extensions
{
    /// <summary>
    /// Class containing extension methods for ProductService entities.
    /// </summary>
    public static class ProductServiceExtensions
    {
        /// <summary>
        /// Gets a list of sub-hardware components.
        /// </summary>
        /// <param name="node">The containing node object.</param>
        /// <returns>The list of sub-hardware components.</returns>
        public static IList<HardwareComponent> SubHardwares(this Node node)
        {
            if (node == null)
            {
                return new List<HardwareComponent>();
            }

            if (node.HardwareComponents == null)
            {
                return new List<HardwareComponent>();
            }

            return node.HardwareComponents.Where(hw => new SubHardwareComponent().IsSatisfiedBy(hw)).ToList();
        }
    }
}
