namespace SeldeVan.Waf.VehicleCom.SaeJ1939.Readiness
{
  /// <summary>
  /// Pairs an OBD compliance code with its caption.
  /// </summary>
  public struct ObdComplianceStruct
	{
		public int Code;

		public string Caption;
	}
}
