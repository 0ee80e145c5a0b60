namespace SeldeVan.Waf.VehicleCom.SaeJ1939
{
	/// <summary>
	/// Key made of a node address and a PGN; as a struct with only these fields, two keys with
	/// equal values compare equal.
	/// </summary>
	public struct J1939AcknowledgeCacheKey
	{
		public byte Address;
		public int PGN;
	}
}
