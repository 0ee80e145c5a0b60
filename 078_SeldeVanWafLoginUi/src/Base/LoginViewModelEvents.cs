/*
 * What the login view model asks of its window: view commands (close, focus, dialog result, enable, reset),
 * message boxes (a message, an exception, or a yes/no question whose answer comes back), and the display of one
 * legal message (contract or warning view) whose acceptance comes back.
 */
using System;
using System.Windows.Controls;
using SeldeVan.Waf.Login.Ui.Views;

namespace SeldeVan.Waf.Login.Ui.Base
{
    public enum VMCommand
    {
        Close,
        SetFocus,
        DialogResult,
        Refresh,
        Hide,
        Enabled,
        Reset,
        CentralConnectionStateChanged
    }

    public enum MsgType
    {
        Message,
        Exception,
        YesNoMessageReplay
    }

    public class CommandEvent : EventArgs
    {
        public CommandEvent(VMCommand command, string commandItem = null, bool boolValue = false)
        {
            Command = command;
            CommandItem = commandItem;
            BoolValue = boolValue;
        }

        public VMCommand Command { get; private set; }

        public string CommandItem { get; private set; }

        public bool BoolValue { get; private set; }
    }

    public class MessageBoxEvent : EventArgs
    {
        public MsgType Type { get; set; }

        public WafMessageBox.MessageType MessageType { get; set; }

        public string Message { get; set; }

        public string Header { get; set; }

        public Exception Ex { get; set; }
    }

    public class CheckOneLegalMessageEvent : EventArgs
    {
        public CheckOneLegalMessageEvent(UserControl view)
        {
            View = view;
        }

        public UserControl View { get; private set; }
    }

    public delegate void ShowMessageBoxEventHandler(object sender, MessageBoxEvent e, out bool yesNoMessageReplay);

    public delegate void CheckOneLegalMessageEventHandler(object sender, CheckOneLegalMessageEvent e, out bool replay);
}
