/*
 * Gives the work order number of the current product history session (null when there is none).
 */
namespace SeldeVan.Waf.Printing.Domains.ProductHistoryDomain
{
	public interface IProductHistoryManager
	{
		string GetWorkOrderNumber();
	}
}
