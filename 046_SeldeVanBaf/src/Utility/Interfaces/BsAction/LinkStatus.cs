namespace SeldeVan.Baf.Utility.Interfaces.BsAction
{
	/// <summary>
	/// Defines the different possible link states,
	/// </summary>
	public enum LinkStatus
	{
		/// <summary>
		/// Link should be enabled.
		/// </summary>
		Enabled,

		/// <summary>
		/// Link should be disabled.
		/// </summary>
		Disabled,

		/// <summary>
		/// Link status should not be changed.
		/// </summary>
		NoChange,
	}
}
