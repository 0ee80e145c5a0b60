namespace SeldeVan.Baf.Utility.Interfaces.ErrorHandling
{
	using System;
	using SeldeVan.Baf.Utility.Interfaces.UserMessage;

	/// <summary>
	/// Defines the interface of the IErrorHandler.
	/// </summary>
	public interface IErrorHandler
	{
		/// <summary>
		/// Handles the exception with a default message and a default user message type.
		/// </summary>
		/// <param name="ex">An Exception that should be handled.</param>
		/// <returns>An instance of an IErrorHandlingResult</returns>
		IErrorHandlingResult HandleException(Exception ex);

		/// <summary>
		/// Handles the exception with the given user message type.
		/// </summary>
		/// <param name="ex">An Exception that should be handled.</param>
		/// <param name="userMessageType">Type of the message to the user.</param>
		/// <returns>An instance of an IErrorHandlingResult</returns>
		IErrorHandlingResult HandleException(Exception ex,
			UserMessageType userMessageType);

		/// <summary>
		/// Handles the exception.
		/// </summary>
		/// <param name="ex">An Exception that should be handled.</param>
		/// <param name="header">Message header</param>
		/// <param name="message">Message to the user</param>
		/// <returns>An instance of an IErrorHandlingResult</returns>
		IErrorHandlingResult HandleException(Exception ex, string header, 
			string message);

		/// <summary>
		/// Handles the exception.
		/// </summary>
		/// <param name="ex">An Exception that should be handled.</param>
		/// <param name="header">Message header</param>
		/// <param name="message">Message to the user</param>
		/// <param name="details">Additional details</param>
		/// <returns>An instance of an IErrorHandlingResult</returns>
		IErrorHandlingResult HandleException(Exception ex,
			string header, string message, string details);

		/// <summary>
		/// Handles the exception.
		/// </summary>
		/// <param name="ex">An Exception that should be handled.</param>
		/// <param name="header">Message header</param>
		/// <param name="message">Message to the user</param>
		/// <param name="buttonDefition">Label button definition</param>
		/// <returns>An instance of an IErrorHandlingResult</returns>
		IErrorHandlingResult HandleException(Exception ex,
			string header, string message, IButtonDefinition buttonDefition);

		/// <summary>
		/// Handles the exception.
		/// </summary>
		/// <param name="ex">An Exception that should be handled.</param>
		/// <param name="header">Message header</param>
		/// <param name="message">Message to the user</param>
		/// <param name="details">Additional details</param>
		/// <param name="buttonDefition">Label button definition</param>
		/// <returns>An instance of an IErrorHandlingResult</returns>
		IErrorHandlingResult HandleException(Exception ex, string header,
			string message, string details, IButtonDefinition buttonDefition);

		/// <summary>
		/// Handles the exception.
		/// </summary>
		/// <param name="ex">An Exception that should be handled.</param>
		/// <param name="header">Message header</param>
		/// <param name="message">Message to the user</param>
		/// <param name="userMessageType">Type of the message to the user.</param>
		/// <returns>An instance of an IErrorHandlingResult</returns>
		IErrorHandlingResult HandleException(Exception ex,
			string header, string message, UserMessageType userMessageType);

		/// <summary>
		/// Handles the exception.
		/// </summary>
		/// <param name="ex">An Exception that should be handled.</param>
		/// <param name="header">Message header</param>
		/// <param name="message">Message to the user</param>
		/// <param name="details">Additional details</param>
		/// <param name="userMessageType">Type of the message to the user.</param>
		/// <returns>An instance of an IErrorHandlingResult</returns>
		IErrorHandlingResult HandleException(Exception ex, string header,
			string message, string details, UserMessageType userMessageType);

		/// <summary>
		/// Handles the exception.
		/// </summary>
		/// <param name="ex">An Exception that should be handled.</param>
		/// <param name="header">Message header</param>
		/// <param name="message">Message to the user</param>
		/// <param name="buttonDefition">Label button definition</param>
		/// <param name="userMessageType">Type of the message to the user.</param>
		/// <returns>An instance of an IErrorHandlingResult</returns>
		IErrorHandlingResult HandleException(Exception ex, string header,
			string message, IButtonDefinition buttonDefition, UserMessageType userMessageType);

		/// <summary>
		/// Handles the exception.
		/// </summary>
		/// <param name="ex">An Exception that should be handled.</param>
		/// <param name="header">Message header</param>
		/// <param name="message">Message to the user</param>
		/// <param name="details">Additional details</param>
		/// <param name="buttonDefition">Label button definition</param>
		/// <param name="userMessageType">Type of the message to the user.</param>
		/// <returns>An instance of an IErrorHandlingResult</returns>
		IErrorHandlingResult HandleException(Exception ex, 
			string header, string message, string details,
			IButtonDefinition buttonDefition, UserMessageType userMessageType);
	}
}
