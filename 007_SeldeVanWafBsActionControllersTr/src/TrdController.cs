/*
 * Defines a controller that inherits ApplicationControllerBase and adds no members of its own.
 */
using SeldeVan.Waf.BsActionControllers.Common;

namespace SeldeVan.Waf.BsActionControllers.Trd
{
    public class TrdController : ApplicationControllerBase
    {
        /// <summary>
        /// Does nothing beyond implicitly calling the base class's parameterless constructor.
        /// </summary>
        public TrdController()
        {
        }
    }
}
