/*
 * Error sources, matching the ESW, PS and PPS exception code enums.
 */
namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
	public enum ErrorType
	{
		ESW,
		PS,
		PPS
	}
}
