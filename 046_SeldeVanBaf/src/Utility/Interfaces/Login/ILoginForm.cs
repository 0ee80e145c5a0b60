namespace SeldeVan.Baf.Utility.Interfaces.Login
{
	using System.Windows.Forms;

	/// <summary>
	/// Interface that LoginForms has to implement.
	/// </summary>
	public interface ILoginForm
	{
		/// <summary>
		/// Prepare the LoginForm for logging in.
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
		Form Owner { get; set; }

		/// <summary>
		/// Show the dialog.
		/// </summary>
		/// <returns>The dialog result.</returns>
		DialogResult ShowDialog();
	}
}
