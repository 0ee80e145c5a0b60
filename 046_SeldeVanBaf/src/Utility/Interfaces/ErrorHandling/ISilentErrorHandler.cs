namespace SeldeVan.Baf.Utility.Interfaces.ErrorHandling
{
	using System;
	using SeldeVan.Baf.Utility.Interfaces.UserMessage;

	/// <summary>
	/// Defines the interface of the ISilentErrorHandler.
	/// </summary>
	public interface ISilentErrorHandler : IErrorHandlerExtended
	{
		/// <summary>
		/// Handles the exception and silence error handler.
		/// </summary>
		/// <param name="ex">An Exception that should be handled.</param>
		/// <param name="userMessageType">Type of the message to the user.</param>
		/// <returns>An instance of an IErrorHandlingResult.</returns>
		IErrorHandlingResult HandleExceptionAndSilenceErrorHandler(Exception ex,
			UserMessageType userMessageType);
	}
}
