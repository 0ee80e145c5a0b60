/*
 * Declares a controller that adds nothing to its base class except an empty public constructor.
 */
using SeldeVan.Waf.BsActionControllers.Common;

namespace SeldeVan.Waf.BsActionControllers.Fst
{
    public class FstController : ApplicationControllerBase
    {
        public FstController()
        {
        }
    }
}
