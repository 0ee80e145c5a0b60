namespace SeldeVan.Baf.Utility.Interfaces.UiAction
{
	using System.Collections.Generic;
	using System.Windows.Media;

	/// <summary>
	/// Signature of the event handler that is fired from the target module when the login is finished.
	/// </summary>
	/// <param name="applicationStarting">True’ when the event is fired when the 
	/// application is starting up, False the event is fired when user logon is 
	/// finished because of ‘Connect user’ or ‘Switch user’.</param>
	public delegate void LoginFinishedEventHandler(bool applicationStarting);

	/// <summary>
	/// IUiActionControl interface.
	/// </summary>
	public interface IUiActionControl
	{
		/// <summary>
		/// Connects the current user.
		/// </summary>
		/// <param name="async">if set to <c>true</c> [async].</param>
		void ConnectCurrentUser(bool async);

		/// <summary>
		/// Connects the current user.
		/// </summary>
		/// <param name="async">Start on the background thread.</param>
		/// <param name="topmost">Used to specify if login form shoul be topmost or not.</param>
		void ConnectCurrentUser(bool async, bool topmost);

		/// <summary>
		/// Disconnects the current user.
		/// </summary>
		/// <param name="async">if set to <c>true</c> [async].</param>
		void DisconnectCurrentUser(bool async);

		/// <summary>
		/// Sets the current scope message.
		/// </summary>
		/// <param name="message">The message.</param>
		void SetCurrentScopeMessage(List<string> message);

		/// <summary>
		/// Sets the current scope status.
		/// </summary>
		/// <param name="imageSource">The image source.</param>
		/// <param name="message">The message.</param>
		/// <param name="toolTip">The tool tip.</param>
		void SetCurrentScopeStatus(ImageSource imageSource, string message, string toolTip);

		/// <summary>
		/// Current context is updated
		/// </summary>
		void CurrentContextIsUpdated();

		/// <summary>
		/// Opens the business service.
		/// </summary>
		/// <param name="applicationId">The application id.</param>
		/// <param name="reload">if set to <c>true</c> [reload].</param>
		/// <returns>True if business service is open</returns>
		bool OpenBusinessService(string applicationId, bool reload);

		/// <summary>
		/// Opens the business service.
		/// </summary>
		/// <param name="applicationId">The application id.</param>
		/// <param name="reload">if set to <c>true</c> [reload].</param>
		/// <param name="methodToExecute">The method to execute.</param>
		/// <param name="methodInputData">The method input data.</param>
		/// <returns>True if business service is open</returns>
		bool OpenBusinessService(string applicationId, bool reload, 
			string methodToExecute, string methodInputData);

		/// <summary>
		/// Closes the business service.
		/// </summary>
		/// <param name="applicationId">The application id.</param>
		/// <returns>True if business service is closed, false if not.</returns>
		bool CloseBusinessService(string applicationId);

		/// <summary>
		/// Opens the settings window.
		/// </summary>
		/// <param name="moduleIds">The module ids.</param>
		/// <param name="activeModuleId">The active module id.</param>
		void OpenSettingsWindow(List<string> moduleIds, string activeModuleId);

		/// <summary>
		/// Shows help.
		/// </summary>
		/// <param name="helpShortcutId">The help shortcut id.</param>
		void ShowHelp(string helpShortcutId);

		/// <summary>
		/// Gets a value indicating whether this instance is help available.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is help available; otherwise, <c>false</c>.
		/// </value>
		bool IsHelpAvailable { get; }

		/// <summary>
		/// Gets a value indicating whether this instance is available.
		/// </summary>
		/// <value>
		/// <c>true</c> if this instance is available; otherwise, <c>false</c>.
		/// </value>
		bool IsAvailable { get; }

		/// <summary>
		/// Gets the name of the application.
		/// </summary>
		/// <value>
		/// The name of the application.
		/// </value>
		string ApplicationName { get; }

		/// <summary>
		/// Gets the application id.
		/// </summary>
		/// <value>
		/// The application id.
		/// </value>
		string ApplicationId { get; }
		
        /// <summary>
		/// Gets the business services.
		/// </summary>
		/// <returns>List of BusinessServices.</returns>
		IList<BusinessService> GetBusinessServices();

        /// <summary>
        /// Gets the business service with the given application id.
        /// </summary>
        /// <param name="appId">The application id.</param>
        /// <returns>The BusinessService.</returns>
        BusinessService GetBusinessServiceById(string appId);

        /// <summary>
		/// Occurs when login is finished.
		/// </summary>
		event LoginFinishedEventHandler LoginFinished;
	}
}
