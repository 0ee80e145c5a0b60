/*
 * Node lock stages: none, ordered, delivered, confirmed.
 */
namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
	public enum NodeLockStatusEnum
	{
		None,
		Ordered,
		Delivered,
		Confirmed
	}
}
