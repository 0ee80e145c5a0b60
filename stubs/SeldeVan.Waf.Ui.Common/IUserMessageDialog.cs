/*
 * Stand-in for SeldeVan.Waf.Ui.Common.IUserMessageDialog / IUserMessageDialogExtended (the maker's UI
 * framework): a modal user message; the answer is true/false by the button pressed, null if closed.
 */
using System.Windows;
using SeldeVan.Baf.Utility.Interfaces.UserMessage;

namespace SeldeVan.Waf.Ui.Common
{
    public interface IUserMessageDialog
    {
        bool? ShowDialog(UserMessageType messageType, string header, string message, IButtonDefinition buttons);

        bool? ShowDialog(UserMessageType messageType, string header, string message, IButtonDefinition buttons, Window owner);
    }

    public interface IUserMessageDialogExtended : IUserMessageDialog
    {
        bool? ShowDialog(UserMessageType messageType, string header, string message, IButtonDefinition buttons, string details, string code, Window owner);
    }
}
