/*
 * Declares a controller deriving from ApplicationControllerBase, adding nothing beyond an empty
 * constructor.
 */
using SeldeVan.Waf.BsActionControllers.Common;

namespace SeldeVan.Waf.BsActionControllers.GradeX.Diagnostics
{
    public class DiagnosticsController: ApplicationControllerBase
    {
        public DiagnosticsController()
        {

        }
    }
}
