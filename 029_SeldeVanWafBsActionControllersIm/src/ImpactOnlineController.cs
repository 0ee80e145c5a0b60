/*
 * Declares a controller subclass that adds no behavior of its own.
 */
using SeldeVan.Waf.BsActionControllers.Common;

namespace SeldeVan.Waf.BsActionControllers.ImpactOnline
{
    public class ImpactOnlineController : ApplicationControllerBase
    {   
        /// <summary>
        /// Empty body, so only the base parameterless constructor runs.
        /// </summary>
        public ImpactOnlineController()
        {
        }
    }
}
