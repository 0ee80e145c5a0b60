namespace SeldeVan.Waf.VehicleCom.SaeJ1939
{
	/// <summary>
	/// Acknowledgement state of a J1939 request.
	/// </summary>
	public enum J1939Acknowledge
	{
		/// <summary>
		/// NA is 0, so it is the default when no acknowledgement is set.
		/// </summary>
		NA = 0,
		ACK = 1,
		NACK = 2
	}
}
