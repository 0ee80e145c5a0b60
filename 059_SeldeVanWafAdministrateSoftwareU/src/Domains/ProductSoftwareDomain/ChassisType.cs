/*
 * Chassis categories; Unknown is first, so a default value means Unknown.
 */
namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
	public enum ChassisType
	{
		Unknown,
		Normal,
		Development,
		Design
	}
}
