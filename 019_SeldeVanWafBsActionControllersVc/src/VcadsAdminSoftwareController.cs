/*
 * Declares a controller that adds nothing to ApplicationControllerBase.
 */
using SeldeVan.Waf.BsActionControllers.Common;

namespace SeldeVan.Waf.BsActionControllers.VcadsAdminSoftware {
  public class VcadsAdminSoftwareController : ApplicationControllerBase {

    /// <summary>
    /// Only runs the base parameterless constructor.
    /// </summary>
    public VcadsAdminSoftwareController() {
    }
  }
}
