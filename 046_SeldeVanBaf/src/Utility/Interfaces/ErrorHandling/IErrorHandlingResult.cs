namespace SeldeVan.Baf.Utility.Interfaces.ErrorHandling
{
	/// <summary>
	/// Defines the interface of the message result that is returned from the
	/// shell MessageHandler.
	/// </summary>
	public interface IErrorHandlingResult
	{
		/// <summary>
		/// Gets the dialog result.
		/// </summary>
		/// <value>The dialog result.</value>
		bool DialogResult { get; }

		/// <summary>
		/// Gets a value indicating whether MessageHandler [has handled this exception].
		/// </summary>
		/// <value><c>true</c> if handled; otherwise, <c>false</c>.</value>
		bool Handled { get; }
	}
}
