/*
 * Holds two emission-level label strings as constants.
 */
namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain
{
	public class EmissionLevelType
	{
		public const string US13 = "US10 + OBD2013";
		public const string US14 = "US14 + OBD2014";
	}
}
