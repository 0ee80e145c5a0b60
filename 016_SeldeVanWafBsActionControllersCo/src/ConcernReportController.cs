/*
 * Declares a controller type that adds nothing to ApplicationControllerBase.
 */
using SeldeVan.Waf.BsActionControllers.Common;

namespace SeldeVan.Waf.BsActionControllers.ConcernReport
{
	public class ConcernReportController : ApplicationControllerBase
	{
		public ConcernReportController()
		{
		}
	}
}
