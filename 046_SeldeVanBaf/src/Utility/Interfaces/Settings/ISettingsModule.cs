namespace SeldeVan.Baf.Utility.Interfaces.Settings
{
	using System;

	/// <summary>
	/// Defines a settings module.
	/// </summary>
	public interface ISettingsModule
	{
		/// <summary>
		/// This event should be raised by the module as soon
		/// as the changes to the settings are made.
		/// </summary>
		event EventHandler Changes;

		/// <summary>
		/// Gets whether this instance can send the change event.
		/// </summary>
		bool CanSendChangeEvent { get; }

		/// <summary>
		/// Gets the module title.
		/// </summary>
		string Caption { get; }

		/// <summary>
		/// Gets whether the change in this module requires a
		/// restart of the application.
		/// </summary>
		bool ChangesRequireRestart { get; }

		/// <summary>
		/// Applies the changes made to the settings.
		/// </summary>
		/// <returns>True for successful operation</returns>
		bool ApplyChanges();

        /// <summary>
        /// Cancels all changes made locally in this instance.
        /// </summary>
        void Cancel();
    }
}
