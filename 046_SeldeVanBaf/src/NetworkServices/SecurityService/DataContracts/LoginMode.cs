namespace SeldeVan.Baf.NetworkServices.SecurityService.DataContracts
{
	using System.Runtime.Serialization;

	/// <summary>
	/// Login mode
	/// </summary>
	[DataContract(Namespace = "http://SeldeVan/Baf/NetworkServices/SecurityService")]
	public enum LoginMode
	{
		/// <summary>
		/// Unknown login mode
		/// </summary>
		[EnumMember]
		Unknown,

		/// <summary>
		/// User logged off login mode.
		/// </summary>
		[EnumMember]
		LoggedOff,

		/// <summary>
		/// User is logged in but not connected to the network.
		/// </summary>
		[EnumMember]
		LoggedInOffline,

		/// <summary>
		/// User is logged in and connected to the network.
		/// </summary>
		[EnumMember]
		LoggedInOnline,

		// Other names the service and its callers give the same modes (sent under the names above).
		NotLoggedInAtAll = Unknown,
		NotLoggedIn = LoggedOff,
		OfflineBasedOnPreviousSession = LoggedInOffline,
		OnlineUseCookies = LoggedInOnline,
		Online = LoggedInOnline,
		OnlineConnected = LoggedInOnline,
		R003 = LoggedInOnline
	}
}
