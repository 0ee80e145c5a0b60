namespace SeldeVan.Baf.Utility.Interfaces.Authorization
{
	/// <summary>
	/// Defines synchronization status codes.
	/// </summary>
	public enum SynchronizationStatusCode
	{
		/// <summary>
		/// The authorization manager has requested the Network Service Host
		/// to perform a synchronization.
		/// </summary>
		RequestPerformedSync,

		/// <summary>
		/// The authorization manager has requested the Network Service Host
		/// to perform an initial synchronization.
		/// </summary>
		RequestPerformedInit,

		/// <summary>
		/// No authorization manager was requested by the Network Service Host.
		/// </summary>
		RequestNotPerformed,

		/// <summary>
		/// The authorization manager has performed the request to the Network 
		/// Service Host and the result is that there is nothing to synchronize.
		/// </summary>
		NothingToSyncronize,

		/// <summary>
		/// The client should stop.
		/// </summary>
		StopClient,

		/// <summary>
		/// Synchronization status is unknown
		/// </summary>
		Unknown,

		// Other names the callers give the two successful results.
		Synchronized = RequestPerformedSync,
		NoChanges = NothingToSyncronize
	}
}
