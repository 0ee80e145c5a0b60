namespace SeldeVan.Waf.Login.Ui.Views
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;

    using SeldeVan.Baf.Utility.Interfaces.UserMessage;
    using SeldeVan.Waf.Ui.Common;
    using SeldeVan.Waf.Ui.Common.Entities.UserMessage;
    using SeldeVan.Waf.Login.Ui.Common.Resources;
    using SeldeVan.Waf.Ui.Common.Views;

    /// <summary>
    /// Message box
    /// </summary>
    public static class WafMessageBox
    {
        public enum MessageType
        {
            Authorization,
            Question,
            Information,
            Warning,
            Error
        }

        /// <summary>
        /// Shows the specified exception.
        /// </summary>
        /// <param name="ex">The exception.</param>
        /// <param name="owner">The owner.</param>
        /// <returns>result or null...</returns>
        public static bool? Show(Exception ex, Window owner)
        {
            var caption = UiTexts.strError;

            return Show(ex, caption, owner);
        }

        /// <summary>
        /// Shows the specified exception.
        /// </summary>
        /// <param name="ex">The exception.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="owner">The owner.</param>
        /// <returns>result or null...</returns>
        public static bool? Show(Exception ex, string caption, Window owner)
        {
            var buttons = new List<string>();
            buttons.Add(UiTexts.strOk);

            return UserMessageDialog.Show(UserMessageType.Error, caption, ex.Message, ButtonDefinition.Close, UserMessageDialog.ExceptionToString(ex), owner);
        }

        /// <summary>
        /// Show message
        /// </summary>
        /// <param name="messageType">type of message</param>
        /// <param name="message">message string</param>
        /// <param name="owner">owner window</param>
        /// <returns>result or null...</returns>
        public static bool? Show(WafMessageBox.MessageType messageType, string message, Window owner)
        {
            return WafMessageBox.Show(messageType, message, null, owner);
        }

        /// <summary>
        /// Shows the specified message.
        /// </summary>
        /// <param name="messageType">Type of the message.</param>
        /// <param name="message">The message.</param>
        /// <param name="header">The header.</param>
        /// <param name="owner">The owner.</param>
        /// <returns>result or null...</returns>
        public static bool? Show(WafMessageBox.MessageType messageType, string message, string header, Window owner)
        {
            return PrepareAndShowMessage(messageType, message, header, owner);
        }

        /// <summary>
        /// Prepares the and show message.
        /// </summary>
        /// <param name="messageType">Type of the message.</param>
        /// <param name="message">The message.</param>
        /// <param name="header">The header.</param>
        /// <param name="owner">The owner.</param>
        /// <returns>result or null...</returns>
        private static bool? PrepareAndShowMessage(WafMessageBox.MessageType messageType, string message, string header, Window owner)
        {
            UserMessageType umt;
            switch (messageType)
            {
                case WafMessageBox.MessageType.Authorization:
                    umt = UserMessageType.Lock;
                    break;
                case WafMessageBox.MessageType.Question:
                    umt = UserMessageType.Question;
                    break;
                case WafMessageBox.MessageType.Error:
                    umt = UserMessageType.Error;
                    break;
                case WafMessageBox.MessageType.Warning:
                    umt = UserMessageType.Warning;
                    break;
                default:
                    umt = UserMessageType.Information;
                    break;
            }

            IButtonDefinition buttonDefinition = (umt == UserMessageType.Question) ? ButtonDefinition.YesNo : ButtonDefinition.Close;

            return UserMessageDialog.Show(umt, header, message, buttonDefinition, owner);
        }
    }
}
