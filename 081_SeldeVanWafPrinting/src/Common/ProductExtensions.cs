/*
 * Turns the product service's product into the printing library's product, and writes a chassis id
 * without padding ("FH 1234" rather than "FH     001234").
 */
using SeldeVan.Waf.Common;
using SeldeVan.Waf.Printing.Domains.ProductDomain.Entities;

namespace SeldeVan.Waf.Printing.Common
{
	internal static class ProductExtensions
	{
		public static IProduct ToDomain(this SeldeVan.Waf.ProductService.Services.Product product)
		{
			if (product == null)
			{
				return null;
			}

			var identifiers = product.ProductIdentifierValues;
			var model = product.ModelIdentifierValues;
			var chassisId = identifiers != null ? identifiers.ChassisId : null;

			return new Product
			{
				ProductId = identifiers != null ? identifiers.ProductId : null,
				Vin = identifiers != null ? identifiers.VIN : null,
				RegNumber = identifiers != null ? identifiers.RegNumber : null,
				ChassisId = chassisId != null ? new ChassisId(chassisId.ChassisSeries, chassisId.ChassisNumber) : null,
				Model = model != null ? model.Model : null,
				Company = model != null ? model.CompanyCode : null
			};
		}

		public static string ToUnpaddedString(this ChassisId chassisId)
		{
			return string.Format("{0} {1}", chassisId.ChassisSeriesUnpadded, chassisId.ChassisNumberUnpadded);
		}
	}
}
