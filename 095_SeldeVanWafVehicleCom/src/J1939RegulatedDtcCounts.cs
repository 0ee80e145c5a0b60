namespace SeldeVan.Waf.VehicleCom
{
	using System;

	/// <summary> The J1939 regulatory dtccounts.</summary>
	[Flags]
	public enum J1939RegulatedDtcCounts
	{
		/// <summary>An enum constant representing the emission pending option.</summary>
		EmissionPending = 0,
		/// <summary>An enum constant representing the pending option.</summary>
		Pending = 1,
		/// <summary>An enum constant representing the emission active option.</summary>
		EmissionActive = 2,
		/// <summary>An enum constant representing the emission previously active option.</summary>
		EmissionPreviouslyActive = 3,
		/// <summary>An enum constant representing the emission permanent option.</summary>
		EmissionPermanent = 4,
	}
}
