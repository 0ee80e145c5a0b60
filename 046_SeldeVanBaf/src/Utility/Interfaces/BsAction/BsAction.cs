namespace SeldeVan.Baf.Utility.Interfaces.BsAction
{
	/// <summary>
	/// Defines possible actions to perform in client processes at BsAction invoke.
	/// </summary>
	public enum BsAction
	{
		/// <summary>
		/// No action in the target application.
		/// </summary>
		NoAction,

		/// <summary>
		/// The target application should close itself.
		/// </summary>
		Close,
	}
}
