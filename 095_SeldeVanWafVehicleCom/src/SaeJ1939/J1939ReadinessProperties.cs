namespace SeldeVan.Waf.VehicleCom.SaeJ1939
{
	using System;

	/// <summary>
	/// Bit flags that choose which diagnostic readiness groups to request.
	/// </summary>
	[Flags]
	public enum J1939ReadinessProperties
	{
		NoDiagnosticReadiness = 0,
		DiagnosticReadiness1 = 1,
		DiagnosticReadiness2 = 2,
		DiagnosticReadiness3 = 4,
		/// <summary>
		/// AllReadiness is 7, which is 1 | 2 | 4.
		/// </summary>
		AllReadiness = 7
	}
}
