/*
 * Routes exceptions and plain messages to user dialogs and returns the dialog result.
 * Show(Exception) picks a path by exception type. An adapter problem leads to a diagnosis prompt,
 * warning and information exceptions use the message overloads, and the other kinds go to the
 * shared ErrorHandler. Every message overload ends in PrepareAndShowMessage. It maps the local
 * MessageType to a UserMessageType and a button set, clears any mouse cursor override while
 * UserMessageDialog is shown, and then restores it.
 */
using System;
using System.Windows;
using System.Windows.Input;
using SeldeVan.Baf.Utility.ExceptionManagement;
using SeldeVan.Baf.Utility.Interfaces.UserMessage;
using SeldeVan.Waf.Ui.Common;
using SeldeVan.Waf.Ui.Common.Entities.UserMessage;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Exceptions;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain.Exceptions;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.ProductIdentification.Ui.Views
{
    public static class MessageView
    {
        /// <summary>
        /// The question variants get Yes/No buttons. Warning, Information and any other value get a
        /// single Close button.
        /// </summary>
        public enum MessageType
        {
            Information,
            Warning,
            Question,
            InformationQuestion,
            WarningQuestion
        }

        public static bool? Show(Exception ex)
        {
            // The exception is traced here because this branch does not go through ErrorHandler.
            // The user then gets a yes/no diagnosis prompt instead of an error dialog.
            if (ex is AdapterNotConnectedException)
            {
                Tracer.TraceException(ex);
                return DiagnoseAdapterProblem();
            }
            if (ex is UserWarningException)
            {
                return MessageView.Show(MessageType.Warning, ex.Message, ((UserWarningException)ex).MessageHeader);
            }
            else if (ex is UserErrorException)
            {
                return ErrorHandler.Instance.HandleException(ex, ((UserErrorException)ex).MessageHeader, ex.Message).DialogResult;
            }
            else if (ex is UserNotAuthorizedForRMIProductException || ex is UserNotAuthorizedForProductException || ex is PartnerNotAuthorizedException)
            {
                // These three kinds are cast to UserAuthorizationException to read their header.
                // They are tested before the general UserAuthorizationException branch, which is
                // why they get a Close button and the NotAuthorized message type. If the branches
                // were swapped, they would get the plain handling below.
                return ErrorHandler.Instance.HandleException(ex, ((UserAuthorizationException)ex).MessageHeader, ex.Message, new CloseButtonDefinition(), UserMessageType.NotAuthorized).DialogResult;
            }
            else if (ex is UserAuthorizationException)
            {
                return ErrorHandler.Instance.HandleException(ex, ((UserAuthorizationException)ex).MessageHeader, ex.Message).DialogResult;
            }
            else if (ex is UserInformationException)
            {
                return MessageView.Show(MessageType.Information, ex.Message, ((UserInformationException)ex).MessageHeader);
            }
            else
            {
                // Any other exception, including one of none of the listed kinds, goes to
                // ErrorHandler with only the exception object.
                return ErrorHandler.Instance.HandleException(ex).DialogResult;
            }


        }

        public static bool? Show(MessageType messageType, string message)
        {
            // Uses no header and OK as the default button, which GetDefaultAction maps to Primary.
            return PrepareAndShowMessage(messageType, message, string.Empty, MessageBoxResult.OK);
        }

        public static bool? Show(MessageType messageType, string message, string header)
        {
            return PrepareAndShowMessage(messageType, message, header, MessageBoxResult.OK);
        }

        public static bool? Show(MessageType messageType, string message, string header, MessageBoxResult defaultButton)
        {
            return PrepareAndShowMessage(messageType, message, header, defaultButton);
        }

        public static bool? Show(MessageType messageType, string message, string header, Window owner)
        {
            // The only overload that passes an owner window. The others leave owner null when
            // calling UserMessageDialog.
            return PrepareAndShowMessage(messageType, message, header, MessageBoxResult.OK, owner);
        }

        /// <summary>
        /// Yes is the default button. Any result other than true (No, or the dialog closed) returns
        /// false. Otherwise the result of the follow-up information dialog is returned.
        /// </summary>
        private static bool? DiagnoseAdapterProblem()
        {
            bool? doDiagnose = MessageView.Show(MessageType.WarningQuestion, UiTexts.msgAdapterNotConnected_DiagnoseQuestion, UiTexts.msgAdapterNotConnected_DiagnoseQuestion_Hdr, MessageBoxResult.Yes);
            if (doDiagnose == true)
            { 
                return MessageView.Show(MessageType.Information, UiTexts.msgAdapterNotConnected_Diagnose, UiTexts.msgAdapterNotConnected_Diagnose_Hdr);
            }
            return false;
        }

        private static bool? PrepareAndShowMessage(MessageType messageType, string message, string header, MessageBoxResult defaultButton, Window owner = null)
        {
            UserMessageType requestedMessageType;
            IButtonDefinition buttonDefinition = null;
            // Computed for every type, but only the Yes/No button definitions use it.
            DefaultAction defaultAction = GetDefaultAction(defaultButton);
            switch (messageType)
            {
                case MessageType.Question:
                    requestedMessageType = UserMessageType.Question;
                    buttonDefinition = new YesNoButtonDefinition(defaultAction);
                    break;

                case MessageType.Warning:
                    requestedMessageType = UserMessageType.Warning;
                    buttonDefinition = ButtonDefinition.Close;
                    break;

                case MessageType.WarningQuestion:
                    requestedMessageType = UserMessageType.Warning;
                    buttonDefinition = new YesNoButtonDefinition(defaultAction);
                    break;

                case MessageType.InformationQuestion:
                    requestedMessageType = UserMessageType.Information;
                    buttonDefinition = new YesNoButtonDefinition(defaultAction);
                    break;
                default:
                    requestedMessageType = UserMessageType.Information;
                    buttonDefinition = ButtonDefinition.Close;
                    break;
            }

            // The current override, such as a busy cursor set while work runs, is kept and cleared
            // so the dialog shows the normal pointer. It is put back once the dialog returns.
            var currentMouseCursor = Mouse.OverrideCursor;
            Mouse.OverrideCursor = null;

            var result = UserMessageDialog.Show(requestedMessageType, header, message, buttonDefinition, owner);

            Mouse.OverrideCursor = currentMouseCursor;

            return result;
        }

        /// <summary>
        /// Cancel or No gives Secondary, and every other value, including Yes, OK and None, gives
        /// Primary. For example, DiagnoseAdapterProblem passes Yes and gets Primary.
        /// </summary>
        private static DefaultAction GetDefaultAction(MessageBoxResult defaultButton)
        {
            if (defaultButton == MessageBoxResult.Cancel || defaultButton == MessageBoxResult.No)
            {
                return DefaultAction.Secondary;
            }
            return DefaultAction.Primary;
        }
    }
}
