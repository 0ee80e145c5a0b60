using SeldeVan.Waf.BsActionControllers.Common;

namespace SeldeVan.Waf.BsActionControllers.VcadsPro {
	/// <summary>
	/// Application controller for VCADSPro
	/// </summary>
	public class VcadsProController : ApplicationControllerBase
	{
        /// <summary>
        /// Constructor
        /// </summary>
        public VcadsProController()
        {
            //default constructor
        }
    }
}
