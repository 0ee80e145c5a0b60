/*
 * Versions of the RP1210 adapter standard, numbered implicitly 0 to 2.
 */
namespace SeldeVan.Waf.VehicleCom.Common.Enums
{
	public enum Rp1210StandardType
	{
		/// <summary>
		/// RP1210A is 0, so it is the default value of this type.
		/// </summary>
		RP1210A = 0,
		RP1210B,
		RP1210C,
	}
}
