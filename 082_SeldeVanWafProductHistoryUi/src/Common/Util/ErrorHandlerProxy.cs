/*
 * Implements IErrorHandler by forwarding every HandleException overload unchanged to
 * ErrorHandler.Instance and returning its result. This puts the static singleton behind an
 * interface that can be injected.
 */
using System;
using SeldeVan.Baf.Utility.ExceptionManagement;
using SeldeVan.Baf.Utility.Interfaces.ErrorHandling;
using SeldeVan.Baf.Utility.Interfaces.UserMessage;

namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util
{
    internal class ErrorHandlerProxy : IErrorHandler
    {
        /// <summary>
        /// The singleton is fetched on the first HandleException call, not when the proxy is built,
        /// and the same instance serves every later call. Lazy's default mode also makes that first
        /// fetch thread-safe.
        /// </summary>
        private readonly Lazy<IErrorHandler> errorHandler = new Lazy<IErrorHandler>(() => ErrorHandler.Instance);

        #region IErrorHandler Members

        /// <summary>
        /// The overloads differ only in which of header, message, details, button definition and
        /// message type they pass on. None of them adds, checks or changes an argument.
        /// </summary>
        public IErrorHandlingResult HandleException(Exception ex)
        {
            return errorHandler.Value.HandleException(ex);
        }

        public IErrorHandlingResult HandleException(Exception ex, UserMessageType userMessageType)
        {
            return errorHandler.Value.HandleException(ex, userMessageType);
        }

        public IErrorHandlingResult HandleException(Exception ex, string header, string message)
        {
            return errorHandler.Value.HandleException(ex, header, message);
        }

        public IErrorHandlingResult HandleException(Exception ex, string header, string message, string details)
        {
            return errorHandler.Value.HandleException(ex, header, message, details);
        }

        public IErrorHandlingResult HandleException(Exception ex, string header, string message, IButtonDefinition buttonDefition)
        {
            return errorHandler.Value.HandleException(ex, header, message, buttonDefition);
        }

        public IErrorHandlingResult HandleException(Exception ex, string header, string message, string details, IButtonDefinition buttonDefition)
        {
            return errorHandler.Value.HandleException(ex, header, message, details, buttonDefition);
        }

        public IErrorHandlingResult HandleException(Exception ex, string header, string message, UserMessageType userMessageType)
        {
            return errorHandler.Value.HandleException(ex, header, message, userMessageType);
        }

        public IErrorHandlingResult HandleException(Exception ex, string header, string message, string details, UserMessageType userMessageType)
        {
            return errorHandler.Value.HandleException(ex, header, message, details, userMessageType);
        }

        public IErrorHandlingResult HandleException(Exception ex, string header, string message, IButtonDefinition buttonDefition, UserMessageType userMessageType)
        {
            return errorHandler.Value.HandleException(ex, header, message, buttonDefition, userMessageType);
        }

        /// <summary>
        /// Widest overload, taking all five optional pieces at once. The exception is passed
        /// through as given, with no null check here.
        /// </summary>
        public IErrorHandlingResult HandleException(Exception ex, string header, string message, string details, IButtonDefinition buttonDefition, UserMessageType userMessageType)
        {
            return errorHandler.Value.HandleException(ex, header, message, details, buttonDefition, userMessageType);
        }

        #endregion
    }
}
