/*
 * Carries one text line read from the socket connection to the subscribers of its message event.
 */
using System;

namespace SeldeVan.Waf.GradeXApplicationHost.Ui.Service.GradeXUi
{
    public sealed class GradeXMessageReceivedEventArgs : EventArgs
    {
        public GradeXMessageReceivedEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; private set; }
    }
}
