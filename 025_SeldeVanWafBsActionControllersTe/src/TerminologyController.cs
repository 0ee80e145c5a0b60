/*
 * Defines TerminologyController as an ApplicationControllerBase subclass that adds only an empty
 * constructor.
 */
using SeldeVan.Waf.BsActionControllers.Common;

namespace SeldeVan.Waf.BsActionControllers.Terminology
{
    public class TerminologyController : ApplicationControllerBase
    {
        public TerminologyController()
        {
        }
    }
}
