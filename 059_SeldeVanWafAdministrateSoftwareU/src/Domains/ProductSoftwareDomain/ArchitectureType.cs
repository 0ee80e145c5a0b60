/*
 * Architecture kinds with fixed numeric values; 3 has no member, Unknown is 5.
 */
namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains.ProductSoftwareDomain
{
	public enum ArchitectureType
	{
		Unknown = 5,
		Tea2Plus = 4,
		Tea2 = 2,
		Tea = 1,
		Old = 0
	}
}
