namespace SeldeVan.Baf.Utility.Interfaces.LogCollector
{
	/// <summary>
	/// LogSettings interface.
	/// </summary>
	public interface ILogSettings
	{
		#region Properties

		/// <summary>
		/// Gets a value indicating whether this instance is log level default.
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance is log level default; otherwise, <c>false</c>.
		/// </value>
		bool IsLogLevelDefault { get; }

		#endregion

		#region Methods

		/// <summary>
		/// Saves this instance.
		/// </summary>
		void Save();

		/// <summary>
		/// Resets the log level to default.
		/// </summary>
		void ResetLogLevelToDefault();

		#endregion
	}
}
