/*
 * Holds one fixed domain limit: at most three selected nodes.
 */
namespace SeldeVan.Waf.AdministrateSoftware.Ui.Domains
{
	public static class BusinessRules
	{
		public const int MaxNumberOfSelectedNodes = 3;
	}
}
