namespace SeldeVan.Baf.Utility.Interfaces.TargetModule
{
	using System;

	/// <summary>
	/// Signature of the event handler used by target modules.
	/// </summary>
	/// <param name="sender">The sender.</param>
	/// <param name="e">The event arguments.</param>
	public delegate void EventHandler(object sender, EventArgs e);

	/// <summary>
	/// Defines a target module to the UI Action Service.
	/// </summary>
	public interface ITargetModule
	{
		/// <summary>
        /// Gets message header text.
        /// </summary>
        string Title { get; }

        /// <summary>
        /// Defines the Close event, which is fired when the target window is closed.
        /// </summary>
        event EventHandler Close;

		/// <summary>
		/// Gets if the module should be hidden when starting in
		/// network accessible mode.
		/// </summary>
		bool Hide { get; }

		/// <summary>
		/// Method to be called when TargetForm is loaded.
		/// </summary>
		void TargetFormIsLoaded();
	}
}
