/*
 * Declares a controller with no members, so all its behavior comes from ApplicationControllerBase.
 */
using SeldeVan.Waf.BsActionControllers.Common;

namespace SeldeVan.Waf.BsActionControllers.ProductHistory
{
    public class ProductHistoryController : ApplicationControllerBase
    {        
    }
}
