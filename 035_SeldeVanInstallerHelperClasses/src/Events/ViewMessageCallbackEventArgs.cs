using System;

namespace SeldeVan.Installer.HelperClasses.Events
{
    /// <summary>
    /// Asks the view to show a message; the view passes the user's answer to Callback.
    /// </summary>
    public class ViewMessageCallbackEventArgs<T> : EventArgs
    {
        public ViewMessageCallbackEventArgs(string message, string caption, Action<T> callback)
        {
            Message = message;
            Caption = caption;
            Callback = callback;
        }

        public string Message { get; private set; }

        public string Caption { get; private set; }

        public Action<T> Callback { get; private set; }
    }
}
