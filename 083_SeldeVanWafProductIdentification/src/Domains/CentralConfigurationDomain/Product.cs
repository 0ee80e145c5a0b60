/*
 * Result record for a registration-number lookup, filled by GetProducts: country, model and a
 * ChassisId built from the raw series and number.
 */
namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.CentralConfigurationDomain
{
	public class Product
	{
		private ChassisId chassisId;

		public Product(string chassisSeries, string chassisNumber, string country, string model)
		{
			this.chassisId = new ChassisId(chassisSeries, chassisNumber);
			this.Country = country;
			this.Model = model;
		}

		public string Country { get; private set; }
		public string Model { get; private set; }
		public ChassisId ChassisId
		{
			get { return this.chassisId; }
		}
	}
}
