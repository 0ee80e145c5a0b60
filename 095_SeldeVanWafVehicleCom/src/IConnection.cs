namespace SeldeVan.Waf.VehicleCom
{
	using SeldeVan.Waf.VehicleCom.Common.Enums;

	/// <summary>A connection interface.</summary>
	public interface IConnection
	{
		/// <summary>Closes this object.</summary>
		void Close();

		/// <summary>Gets a value indicating whether the connected.</summary>
		/// <value>true if connected, false if not.</value>
		bool Connected { get; }

		/// <summary>Gets a value indicating whether the echo.</summary>
		/// <value>true if echo, false if not.</value>
		bool Echo { get; }

		/// <summary>Gets the size of the block timeout.</summary>
		/// <value>The size of the block timeout.</value>
		int BlockTimeout { get; }

		/// <summary>Gets the rp1210b.</summary>
		/// <value>The rp1210b.</value>
		Rp1210StandardType Rp1210B { get; }

		/// <summary>Opens this object.</summary>
		/// <returns>true if it succeeds, false if it fails.</returns>
		bool Open();

		/// <summary>Opens the given protocol.</summary>
		/// <param name="protocol">The protocol.</param>
		/// <returns>true if it succeeds, false if it fails.</returns>
		bool Open(Protocol protocol);

		/// <summary>Gets the protocol.</summary>
		/// <value>The protocol.</value>
		Protocol Protocol { get; }

		/// <summary>Gets the hardware status described by blockOnRequest.</summary>
		/// <param name="blockOnRequest">The block on request.</param>
		/// <returns>The hardware status.</returns>
		byte[] GetHardwareStatus(short blockOnRequest);

		/// <summary>Reads the detailed version.</summary>
		/// <param name="apiVersionInfo">[out] Information describing the API version.</param>
		/// <param name="dllVersionInfo">[out] Information describing the DLL version.</param>
		/// <param name="fwVersionInfo">[out] Information describing the firmware version.</param>
		void ReadDetailedVersion(out string apiVersionInfo, out string dllVersionInfo, out string fwVersionInfo);

		/// <summary>Reads the message.</summary>
		/// <param name="blockOnRead">The block on read.</param>
		/// <returns>The message.</returns>
		byte[] ReadMessage(short blockOnRead);

		/// <summary>Sends a message.</summary>
		/// <param name="clientMessage">Message describing the client.</param>
		/// <param name="messageSize">Size of the message.</param>
		/// <param name="blockOnSend">The block on send.</param>
		/// <returns>A short.</returns>
		short SendMessage(byte[] clientMessage, short messageSize, short blockOnSend);

		/// <summary>Sends a command.</summary>
		/// <param name="commandNumber">The command number.</param>
		/// <param name="clientCommand">The client command.</param>
		/// <param name="messageSize">Size of the message.</param>
		/// <returns>A short.</returns>
		short SendCommand(short commandNumber, byte[] clientCommand, short messageSize);

		/// <summary>Sets the block timeout.</summary>
		/// <param name="timeout">The timeout.</param>
		/// <returns>true if it succeeds, false if it fails.</returns>
		bool SetBlockTimeout(int timeout);

		/// <summary>Gets the error message.</summary>
		/// <param name="errorCode">The error code.</param>
		/// <returns>The error message.</returns>
		string GetErrorMsg(short errorCode);
	}
}
