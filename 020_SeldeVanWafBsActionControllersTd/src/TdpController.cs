/*
 * Declares a controller that adds nothing to ApplicationControllerBase beyond a constructor.
 */
namespace SeldeVan.Waf.BsActionControllers.Tdp
{
    using SeldeVan.Waf.BsActionControllers.Common;

    public class TdpController : ApplicationControllerBase
    {
        /// <summary>
        /// Empty body, so construction rests on the base parameterless constructor.
        /// </summary>
        public TdpController()
        {
        }
    }
}
