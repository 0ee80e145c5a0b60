/*
 * Carries a data context object and a dialog message type for a message event. Both are fixed in
 * the constructor, while the inherited ReturnOption stays settable so the subscriber can answer.
 */
using System.Security.Permissions;


namespace SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify
{
    /// <summary>
    /// Contains properties describing an dialog message event.
    /// </summary>
    [HostProtection(SecurityAction.LinkDemand, SharedState = true)]
    public class DialogMessageEventArgs : MessageEventArgs
    {
        public DialogMessageEventArgs(object dataContext, DialogMessageType dialogMessageType)
        {
            DataContext = dataContext;
            DialogMessageType = dialogMessageType;
        }

        public object DataContext { get; private set; }

        public DialogMessageType DialogMessageType { get; private set; }
    }
}
