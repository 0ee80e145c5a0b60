namespace SeldeVan.Baf.Utility.Interfaces.LogCollector
{
	/// <summary>
	/// IServiceHostController interface.
	/// </summary>
	public interface IServiceHostController
	{
		#region Methods

		/// <summary>
		/// Starts all service hosts.
		/// </summary>
		void StartAllServiceHosts();

		/// <summary>
		/// Stops all service hosts.
		/// </summary>
		void StopAllServiceHosts();

		#endregion
	}
}
