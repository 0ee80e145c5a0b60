/*
 * Adds nothing beyond a parameterless constructor, so all behavior comes from
 * ApplicationControllerBase.
 */
using SeldeVan.Waf.BsActionControllers.Common;

namespace SeldeVan.Waf.BsActionControllers.ApciDbUpdate
{
    public class ApciDbUpdateController : ApplicationControllerBase
    {
        public ApciDbUpdateController()
            : base()
        {
        }
    }
}
