/*
 * Maps a local four-value message type onto the shared user message dialog, picking the dialog
 * type and button set, and returns the dialog's nullable result. Both public overloads pass
 * MessageBoxResult.None as the default button, so the default action always resolves to Positive.
 */
using System.Windows;
using SeldeVan.Baf.Utility.Interfaces.UserMessage;
using SeldeVan.Waf.Ui.Common;
using SeldeVan.Waf.Ui.Common.Entities.UserMessage;

namespace SeldeVan.Waf.ReportingService.UI.Views
{
    public static class WafMessageBox
    {
        public static bool? Show(MessageType messageType, string message)
        {
            return PrepareAndShowMessage(messageType, message, string.Empty, MessageBoxResult.None);
        }

        public static bool? Show(MessageType messageType, string message, string caption)
        {
            return PrepareAndShowMessage(messageType, message, caption, MessageBoxResult.None);
        }
        private static bool? PrepareAndShowMessage(MessageType messageType, string message, string title, MessageBoxResult defaultButton)
        {
            //if user does not specify title
            if (string.IsNullOrEmpty(title))
            {
                // Null becomes empty, so the dialog never receives a null title. An empty title
                // stays empty.
                title = string.Empty;
            }

            UserMessageType type;
            IButtonDefinition buttons = null;
            var defAction = GetDefaultAction(defaultButton);

            // Only questions get Yes/No buttons with a chosen default action. Every other type
            // gets a single Close button, and any value outside the four listed falls through to
            // Info.
            if (messageType == MessageType.Question)
            {
                type = UserMessageType.Question;
                buttons = new YesNoButtonDefinition(defAction);
            }
            else if (messageType == MessageType.Error)
            {
                type = UserMessageType.Error;
                buttons = ButtonDefinition.Close;
            }
            else if (messageType == MessageType.Warning)
            {
                type = UserMessageType.Warning;
                buttons = ButtonDefinition.Close;
            }
            else
            {
                type = UserMessageType.Info;
                buttons = ButtonDefinition.Close;
            }
            bool? response = UserMessageDialog.Show(type, title, message, buttons);
            return response;
        }

        /// <summary>
        /// Returns the type of default action button to use.
        /// </summary>
        /// <param name="defaultButton">The button that should be the default one.</param>
        /// <returns>Negative for Cancel or No, otherwise Positive.</returns>
        private static DefaultAction GetDefaultAction(MessageBoxResult defaultButton)
        {
            // Cancel and No map to Negative, and every other value maps to Positive. Example:
            // None, which both overloads pass, gives Positive.
            if (defaultButton == MessageBoxResult.Cancel || defaultButton == MessageBoxResult.No)
            {
                return DefaultAction.Negative;
            }

            return DefaultAction.Positive;
        }
        public enum MessageType
        {
            /// <summary>
            /// The values are explicit. Any number outside these four is shown as information.
            /// </summary>
            Question = 0,
            Information = 1,
            Warning = 2,
            Error = 3,
        }
    }

}
