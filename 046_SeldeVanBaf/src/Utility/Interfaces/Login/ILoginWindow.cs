namespace SeldeVan.Baf.Utility.Interfaces.Login
{
	using System.Windows;

	/// <summary>
	/// Interface that all Login Window has to implement.
	/// </summary>
	public interface ILoginWindow
	{
		/// <summary>
		/// Prepare the LoginWindow for logging in.
		/// </summary>
		/// <param name="loginManager">The login manager.</param>
		/// <param name="applicationIsStarting">
		/// True when applications is starting uo and no login before.
		/// </param>
		void PrepareToLogin(ILoginManager loginManager, bool applicationIsStarting);

		/// <summary>
		/// Prepares to connect user.
		/// </summary>
		/// <param name="loginManager">The login manager.</param>
		/// <param name="userId">The user id.</param>
		void PrepareToConnectUser(ILoginManager loginManager, string userId);

		/// <summary>
		/// Gets or sets the owner.
		/// </summary>
		/// <value>
		/// The owner.
		/// </value>
		Window Owner { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [topmost].
		/// </summary>
		/// <value>
		/// <c>true</c> if [topmost]; otherwise, <c>false</c>.
		/// </value>
		bool Topmost { get; set; }

		/// <summary>
		/// Show the window as dialog.
		/// </summary>
		/// <returns>The dialog result.</returns>
		bool? ShowDialog();
	}
}
