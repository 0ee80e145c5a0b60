/*
 * Declares a controller that adds nothing to Common.ApplicationControllerBase.
 */
namespace SeldeVan.Waf.BsActionControllers.ImpactCustomized
{
    public class ImpactCustomizedController : Common.ApplicationControllerBase
    {
        /// <summary>
        /// Empty body, so only the base class's parameterless constructor runs.
        /// </summary>
        public ImpactCustomizedController()
        {
        }     
    }
}
