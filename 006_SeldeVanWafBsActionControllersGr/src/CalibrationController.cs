/*
 * Declares a controller that adds nothing of its own beyond ApplicationControllerBase.
 */
using SeldeVan.Waf.BsActionControllers.Common;

namespace SeldeVan.Waf.BsActionControllers.GradeX.Calibration
{
    public class CalibrationController : ApplicationControllerBase
    {
        #region construction

        /// <summary>
        /// Empty body; construction only runs the base parameterless constructor.
        /// </summary>
        public CalibrationController()
        {
        }

        #endregion
    }

}
