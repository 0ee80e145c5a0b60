using System;
using SeldeVan.Waf.Ui.Common.Views;

namespace SeldeVan.Waf.ProductIdentification.Ui.Views
{
    public interface IMainView
    {
        bool CloseContent();

        void ShowBusy(bool busy);

        void EnableToolbar(bool isEnable);

        bool IsMainViewLoaded();

        void CursorReset();

        void CursorRestore();

        /// <summary>
        /// Find a resource in the View's resource dictionary.
        /// </summary>
        /// <param name="resource">The id of the resource to find.</param>
        /// <returns>The matched named resource.</returns>
        object FindResource(object resource);

		/// <summary>
		/// Show message.
		/// </summary>
		/// <param name="msgType">Type of the MSG.</param>
		/// <param name="header">The header.</param>
		/// <param name="message">The message.</param>
		void ShowMessage(Views.MainView.MessageType msgType, string header, string message);

		/// <summary>
		/// Show message.
		/// </summary>
		/// <param name="msgType">Type of the MSG.</param>
		/// <param name="header">The header.</param>
		/// <param name="message">The message.</param>
		/// <param name="messageId">The message identifier.</param>
		void ShowMessage(Views.MainView.MessageType msgType, string header, string message, string messageId);

        /// <summary>
        /// Shows the specified message type.
        /// </summary>
        /// <param name="messageType">Type of the message.</param>
        /// <param name="message">The message.</param>
        /// <param name="header">The header.</param>
        /// <returns>boolean</returns>
        bool? Show(Views.MessageView.MessageType messageType, string message, string header);


        /// <summary>
        /// Resets the message.
        /// </summary>
        void ResetMessage();

        /// <summary>
        /// Reset message as per message id.
        /// </summary>
        /// <param name="messageId">messageId</param>
        void ResetMessage(string messageId);

        /// <summary>
        /// Focus to main view.
        /// </summary>
        /// <returns>boolean</returns>        
        bool Focus();

        /// <summary>
        /// Shows the no product selected.
        /// </summary>
        void ShowNoProductSelected();

        void DisplaySupportInformation();

        void ResetSupportInformationMessage();
    }
}
