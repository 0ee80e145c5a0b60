/*
 * One line-based connection to the GradeX tool: lines in as events, lines out through WriteLine.
 */
using System;

namespace SeldeVan.Waf.GradeXApplicationHost.Ui.Service.GradeXUi.Contract
{
    public interface IGradeXSocketConnection
    {
        event EventHandler<GradeXMessageReceivedEventArgs> MessageReceived;

        event EventHandler ConnectionDropped;

        void WriteLine(string text);

        void Close();
    }
}
