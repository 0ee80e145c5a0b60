/*
 * Delegate asking a handler to show a message with a caption, its text and a UserMessageType.
 */
using System;
using SeldeVan.Baf.Utility.Interfaces.UserMessage;

namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
{
    public delegate void ShowMessageEventHandler(Object sender, String caption,
        String message, UserMessageType type);
}
