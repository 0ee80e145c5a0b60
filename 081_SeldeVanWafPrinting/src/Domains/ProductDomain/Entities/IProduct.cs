/*
 * The selected product as the placeholders and the header choice read it.
 */
using SeldeVan.Waf.Common;

namespace SeldeVan.Waf.Printing.Domains.ProductDomain.Entities
{
	public interface IProduct
	{
		string ProductId { get; }

		string Vin { get; }

		ChassisId ChassisId { get; }

		string Model { get; }

		string RegNumber { get; }

		string Company { get; }
	}
}
