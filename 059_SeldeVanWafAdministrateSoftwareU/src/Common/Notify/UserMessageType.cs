namespace SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify
{
	/// <summary>
	/// Defines the different types of user messages.
	/// </summary>
	public enum UserMessageType
	{
		Information,
		Confirmation,
		Warning,
		Error,
		Authorization
	}
}
