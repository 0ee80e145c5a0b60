namespace SeldeVan.Baf.Utility.Interfaces.Login
{
	/// <summary>
	/// Operations handled from and by the login manager.
	/// </summary>
	public interface ILoginManager
	{
		/// <summary>
		/// Tells if the central network is available.
		/// </summary>
		bool CentralNetworkAvailable { get; }

		/// <summary>
		/// Tells if the local network is avaiable.
		/// </summary>
		bool NetworkAvailable { get; }

        /// <summary>
        /// Tells if help is available.
        /// </summary>
        bool HelpAvailable { get; }

        /// <summary>
        /// Get current application name.
        /// </summary>
        string ApplicationName { get; }

		#region Properties

		/// <summary>
		/// Gets config User id.
		/// </summary>
		string ConfigUserId { get; }

        /// <summary>
        /// Gets user's password status.
        /// </summary>
		bool IsPasswordExpiringSoon { get; }

		/// <summary>
		/// Gets days remaining before the password expires.
		/// </summary>
		int DaysToPasswordExpiry { get; }

		#endregion

		#region Methods

		/// <summary>
		/// Login offline.
		/// </summary>
		/// <param name="userId">The user id.</param>
		/// <returns>LoginResponse object.</returns>
		LoginResponse LoginOffline(string userId);

		/// <summary>
		/// Login online.
		/// </summary>
		/// <param name="userId">The user id.</param>
		/// <param name="password">The password.</param>
		/// <param name="synchronizeCentralData">
		///  Determines whether or not central data
		/// should be synchronized during login.
		/// </param>
		/// <returns>LoginResponse object.</returns>
		LoginResponse LoginOnline(string userId, string password, bool synchronizeCentralData);

		/// <summary>
		/// Login online.
		/// </summary>
		/// <param name="userId">The user id.</param>
		/// <param name="password">The password.</param>
		/// <param name="synchronizeCentralData">
		///  Determines whether or not central data
		/// should be synchronized during login.
		/// </param>
		/// <param name="authenticationMethod">The method to be used for authentication</param>
		/// <returns>LoginResponse object.</returns>
		LoginResponse LoginOnline(string userId, string password, bool synchronizeCentralData, AuthenticationMethod authenticationMethod);

		/// <summary>
		/// Connect current user.
		/// </summary>
		/// <param name="password">The password.</param>
		/// <returns>True if user has been connected.</returns>               
		bool ConnectCurrentUser(string password);

		/// <summary>
		/// Connect current user.
		/// </summary>
		/// <param name="password">The password.</param>
		/// <param name="authenticationMethod">The method to be used for authentication</param>
		/// <returns>True if user has been connected.</returns>
		bool ConnectCurrentUser(string password, AuthenticationMethod authenticationMethod);

		/// <summary>
		/// Find authenticationmethod for a user
		/// </summary>
		/// <param name="userId">The userId to find method for</param>
		AuthenticationMethod GetAuthenticationMethod(string userId);

		/// <summary>
		/// Show help file.
		/// </summary>
		void ShowHelp();

        /// <summary>
        /// Show login help file.
        /// </summary>
        void ShowLoginHelp();

		/// <summary>
		/// Change Password for current user
		/// </summary>
		/// <param name="userId">The user id.</param>
		/// <param name="oldPassword">The old password.</param>
		/// <param name="newPassword">The new password.</param>
		/// <returns>True if password has been changed.</returns>
		bool ChangePassword(string userId, string oldPassword, string newPassword);

        #endregion

		/// <summary>
		/// Occurs when connection state changed.
		/// </summary>
		event ConnectionStateChangedEventHandler ConnectionStateChanged;
	}
}
