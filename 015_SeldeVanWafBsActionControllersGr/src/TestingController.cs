/*
 * Defines a controller deriving from ApplicationControllerBase that adds only an empty
 * constructor.
 */
namespace SeldeVan.Waf.BsActionControllers.GradeX.Testing
{
    using SeldeVan.Waf.BsActionControllers.Common;

    public class TestingController : ApplicationControllerBase
    {
        public TestingController()
        {
        }
    }
}
