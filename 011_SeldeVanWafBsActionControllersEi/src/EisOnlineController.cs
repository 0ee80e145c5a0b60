/*
 * Defines a controller that inherits all behavior from ApplicationControllerBase and adds only an
 * empty constructor.
 */
using SeldeVan.Waf.BsActionControllers.Common;

namespace SeldeVan.Waf.BsActionControllers.EisOnline
{
    public class EisOnlineController : ApplicationControllerBase
    {
        public EisOnlineController()
        {
        }
    }
}
