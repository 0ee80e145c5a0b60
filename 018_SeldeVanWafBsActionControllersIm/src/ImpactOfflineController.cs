/*
 * Declares an empty controller class that adds nothing to ApplicationControllerBase.
 */
using SeldeVan.Waf.BsActionControllers.Common;

namespace SeldeVan.Waf.BsActionControllers.ImpactOffline
{
    public class ImpactOfflineController : ApplicationControllerBase
    { 
    }
}
