/*
 * Declares a controller that adds nothing of its own to ApplicationControllerBase.
 */
using SeldeVan.Waf.BsActionControllers.Common;

namespace SeldeVan.Waf.BsActionControllers.Matris
{
    public class MatrisController : ApplicationControllerBase
    {
        /// <summary>
        /// Implicitly runs the parameterless base constructor.
        /// </summary>
        public MatrisController()
        {
        }
    }
}
