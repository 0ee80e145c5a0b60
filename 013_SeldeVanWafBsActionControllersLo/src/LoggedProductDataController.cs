/*
 * Declares a controller that adds nothing beyond its ApplicationControllerBase base class.
 */
namespace SeldeVan.Waf.BsActionControllers.LoggedProductData
{
    using SeldeVan.Waf.BsActionControllers.Common;

    public class LoggedProductDataController
        :ApplicationControllerBase
    {
        public LoggedProductDataController()
        {

        }
    }
}
