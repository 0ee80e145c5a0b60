namespace SeldeVan.Baf.Utility.Interfaces.Login
{
	/// <summary>
	/// Signature of the event handler that is fired when the connection state changes.
	/// </summary>
	/// <param name="sender">The sender.</param>
	/// <param name="e">The event arguments.</param>
	public delegate void ConnectionStateChangedEventHandler(object sender, ConnectionStateChangedEventArgs e);
}
