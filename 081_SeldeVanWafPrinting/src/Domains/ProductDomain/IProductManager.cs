/*
 * Gives the selected product (null when none or on failure).
 */
using SeldeVan.Waf.Printing.Domains.ProductDomain.Entities;

namespace SeldeVan.Waf.Printing.Domains.ProductDomain
{
	public interface IProductManager
	{
		IProduct GetSelectedProduct();
	}
}
