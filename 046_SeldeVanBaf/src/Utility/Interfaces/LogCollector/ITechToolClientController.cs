namespace SeldeVan.Baf.Utility.Interfaces.LogCollector
{
	using System;

	/// <summary>
	/// ITechToolClientController interface.
	/// </summary>
	public interface ITechToolClientController
	{
		/// <summary>
		/// Runs the tech tool as non admin.
		/// </summary>
		void RunTechToolAsNonAdmin();

		/// <summary>
		/// Kills the tech tool.
		/// </summary>
		void KillTechTool();

		/// <summary>
		/// Waits for tech tool to exit.
		/// </summary>
		/// <param name="timeout">The timeout.</param>
		/// <returns>True for successful operation</returns>
		bool WaitForTechToolToExit(TimeSpan timeout);
	}
}
