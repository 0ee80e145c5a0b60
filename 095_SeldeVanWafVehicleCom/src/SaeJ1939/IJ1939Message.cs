namespace SeldeVan.Waf.VehicleCom.SaeJ1939
{
	/// <summary>
	/// Received J1939 message: time stamp, sender address, PGN, error flag, acknowledgement status
	/// and response data.
	/// </summary>
	public interface IJ1939Message
	{
		int TimeStamp { get; }

		byte SourceAddress { get; }

		int PGN { get; }

		bool Error { get; }

		J1939Acknowledge AcknowledgeStatus { get; }

		J1939MessageData Response { get; }
	}
}
