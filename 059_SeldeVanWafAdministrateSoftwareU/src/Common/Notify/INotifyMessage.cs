namespace SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify
{
	/// <summary>
	/// Interface for notifications.
	/// </summary>
	public interface INotifyMessage
	{
		/// <summary>
		/// Gets raised when a message has been sent.
		/// </summary>
		event MessageEventHandler MessageSent;
	}
}
