/*
 * Declares a controller that inherits all behaviour from ApplicationControllerBase.
 */
using global::SeldeVan.Waf.BsActionControllers.Common;

namespace SeldeVan.Waf.BsActionControllers.Bst
{
    public class BstController : ApplicationControllerBase
    {
        /// <summary>
        /// The empty constructor only runs the base class's parameterless constructor.
        /// </summary>
        public BstController()
        {
        }
    }
}
