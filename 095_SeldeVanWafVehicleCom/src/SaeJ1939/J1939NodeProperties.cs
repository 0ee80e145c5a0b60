namespace SeldeVan.Waf.VehicleCom.SaeJ1939
{
	using System;

	/// <summary>
	/// Bit flags that choose which captions a node request fills in.
	/// </summary>
	[Flags]
	public enum J1939NodeProperties
	{
		NoCaptions = 0,
		MidCaption = 1,
		PartCaptions = 2,
		VinCaptions = 4,
		/// <summary>
		/// AllCaptions is 7, which is 1 | 2 | 4.
		/// </summary>
		AllCaptions = 7
	}
}
