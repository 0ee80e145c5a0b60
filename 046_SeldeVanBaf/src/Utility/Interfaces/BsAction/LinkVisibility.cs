namespace SeldeVan.Baf.Utility.Interfaces.BsAction
{
	/// <summary>
	/// Defines the different possible link visibilities,
	/// </summary>
	public enum LinkVisibility
	{
		/// <summary>
		/// Link should be visible.
		/// </summary>
		Visible,

		/// <summary>
		/// Link should be hidden.
		/// </summary>
		Hidden,

		/// <summary>
		/// Link visibility should not be changed.
		/// </summary>
		NoChange,
	}
}
