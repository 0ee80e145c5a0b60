/*
 * Lamp flash rates, with SLOW as the zero default.
 */
namespace SeldeVan.Waf.VehicleCom.SaeJ1939.Lamps
{
	public enum FlashStatus
	{
		SLOW = 0,
		FAST = 1,
		/// <summary>
		/// OFF is a member of this type, alongside the two flash rates.
		/// </summary>
		OFF = 2,
	}
}
