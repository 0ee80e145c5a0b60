/*
 * A controller that adds nothing to ApplicationControllerBase beyond an empty public parameterless
 * constructor.
 */
using SeldeVan.Waf.BsActionControllers.Common;

namespace SeldeVan.Waf.BsActionControllers.EisOffline
{
    public class EisOfflineController : ApplicationControllerBase
    {
        #region Public Constructors

        public EisOfflineController()
        {
        }

        #endregion Public Constructors
    }
}
