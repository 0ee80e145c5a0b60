namespace SeldeVan.Baf.Utility.Interfaces.ErrorHandling
{
	using System;
	using System.Windows;

	using SeldeVan.Baf.Utility.Interfaces.UserMessage;

	/// <summary>
	/// Defines the interface of the IErrorHandlerExtended.
	/// </summary>
	public interface IErrorHandlerExtended : IErrorHandler
	{
		/// <summary>
		/// Handles the exception.
		/// </summary>
		/// <param name="ex">An Exception that should be handled.</param>
		/// <param name="header">Message header</param>
		/// <param name="message">Message to the user</param>
		/// <param name="buttonDefition">Label button definition</param>
		/// <param name="userMessageType">Type of the message to the user.</param>
		/// <param name="owner">The window owner.</param>
		/// <returns>An instance of an IErrorHandlingResult</returns>
		IErrorHandlingResult HandleException(Exception ex, string header, 
			string message, IButtonDefinition buttonDefition,
			UserMessageType userMessageType, Window owner);
	}
}
