using System;
using System.Security.Permissions;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify
{
    /// <summary>
    /// Base class for message event arguments.
    /// </summary>
    [HostProtection(SecurityAction.LinkDemand, SharedState = true)]
    public abstract class MessageEventArgs : EventArgs
    {
        /// <summary>
        /// This property can be set by the subscriber of the message event. Its value is returned 
        /// by the Extensions.SendMessage method. This can be used in event handlers.
        /// </summary>
        public bool? ReturnOption { get; set; }
    }
}
