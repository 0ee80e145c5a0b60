/*
 * Declares a controller that adds only an empty public constructor to ApplicationControllerBase.
 */
using SeldeVan.Waf.BsActionControllers.Common;

namespace SeldeVan.Waf.BsActionControllers.ImpactDvd
{
    public class ImpactDvdController : ApplicationControllerBase
    {
        public ImpactDvdController()
        {
        }
    }
}
