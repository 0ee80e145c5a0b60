namespace SeldeVan.Waf.AdministrateSoftware.Ui.Views.AttachedProperties
{
	/// <summary>
	/// Defines different image types for user messages.
	/// </summary>
	public enum UserMessageImageType
	{
		Information,
		Confirmation,
		Warning,
		Error,
		Authorization
	}
}
