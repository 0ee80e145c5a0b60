using System.Security.Permissions;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify
{
	/// <summary>
	/// Represents the method that will handle notification event.
	/// </summary>
	/// <param name="sender">The source of the event.</param>
	/// <param name="args">A <see cref="MessageEventArgs"/> that contains the event data.</param>
	[HostProtection(SecurityAction.LinkDemand, SharedState = true)]
	public delegate void MessageEventHandler(object sender, MessageEventArgs args);
}
