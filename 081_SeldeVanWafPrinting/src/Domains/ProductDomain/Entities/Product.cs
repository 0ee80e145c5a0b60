/*
 * The selected product, filled from the product service's cached product information.
 */
using SeldeVan.Waf.Common;

namespace SeldeVan.Waf.Printing.Domains.ProductDomain.Entities
{
	public class Product : IProduct
	{
		public string ProductId { get; set; }

		public string Vin { get; set; }

		public ChassisId ChassisId { get; set; }

		public string Model { get; set; }

		public string RegNumber { get; set; }

		public string Company { get; set; }

		public override string ToString()
		{
			return string.Format("{0} ({1})", ChassisId, ProductId);
		}
	}
}
