namespace SeldeVan.Waf.VehicleCom.SaeJ1939
{
	using System;

	/// <summary>
	/// Each fault category is its own bit, so a request can select any mix of them.
	/// </summary>
	[Flags]
	public enum J1939FaultProperties
	{
		NoFault = 0,
		Active = 1,
		PreviouslyActive = 2,
		Pending = 4,
		EmissionActive = 8,
		EmissionPending = 16,
		EmissionPreviouslyActive = 32,
		EmissionPermanent = 64,
		/// <summary>
		/// AllFaults is 127, the sum 1+2+4+8+16+32+64 of every category bit.
		/// </summary>
		AllFaults = 127,
	}
}
