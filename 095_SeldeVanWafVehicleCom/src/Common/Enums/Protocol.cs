/*
 * Bit flags for the bus protocols a connection or node can use.
 */
namespace SeldeVan.Waf.VehicleCom.Common.Enums
{
	using System;

	/// <summary>
	/// Each protocol is its own power of two, so values combine; for example ISO15765 | SAEJ1939 is
	/// 5, and NotDefined (0) means none.
	/// </summary>
	[Flags]
	public enum Protocol
	{
		NotDefined = 0,
		ISO15765 = 1,
		SAEJ1587 = 2,
		SAEJ1939 = 4,
	}
}
