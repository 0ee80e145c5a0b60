/*
 * Describes a notification shown to the user: a message type, a header and message text, a default
 * option, an optional exception and whether to show details. The constructors chain so that the
 * shorter forms fill in the rest. All values are read-only after construction, while the inherited
 * ReturnOption carries the subscriber's answer back through SendMessage.
 */
using System.Security.Permissions;
using SeldeVan.Waf.AdministrateSoftware.Ui.Domains.Exceptions;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Common.Notify
{
    /// <summary>
    /// Contains properties describing an notification user message event.
    /// </summary>
    [HostProtection(SecurityAction.LinkDemand, SharedState = true)]
    public class UserMessageEventArgs : MessageEventArgs
    {
        /// <summary>
        /// The four-argument form passes a null exception, and through the next constructor
        /// showDetails becomes false.
        /// </summary>
        public UserMessageEventArgs(UserMessageType userMessageType, bool defaultOption, string header, string message) :
            this(userMessageType, defaultOption, header, message, null)
        {
        }

        /// <summary>
        /// The five-argument form keeps the given exception but sets showDetails to false.
        /// </summary>
        public UserMessageEventArgs(UserMessageType userMessageType, bool defaultOption, string header, string message,
                                    AdministrateSoftwareException exception)
            : this(userMessageType, defaultOption, header, message, exception, false)
        {
        }

        /// <summary>
        /// This is the only constructor that assigns the properties; the other forms end here.
        /// </summary>
        public UserMessageEventArgs(UserMessageType userMessageType, bool defaultOption, string header, string message,
                                    AdministrateSoftwareException exception, bool showDetails)
        {
            UserMessageType = userMessageType;
            DefaultOption = defaultOption;
            Header = header;
            Message = message;
            Exception = exception; 
            ShowDetails = showDetails;
        }

        public UserMessageType UserMessageType { get; private set; }
        public bool DefaultOption { get; private set; }
        public string Header { get; private set; }
        public string Message { get; private set; }
        public bool ShowDetails { get; private set; }
        public AdministrateSoftwareException Exception { get; private set; }
    }
}
