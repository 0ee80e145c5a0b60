using System;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Security
{
    /// <summary>
    /// Provides services to subscribe and unsubscribe to APCI security service events.
    /// </summary>
    public interface ISecurityServiceExtendedManager : ISecurityServiceCallback, IDisposable
    {
        event EventHandler<LoginFinishedEventArgs> LoginFinishedEventHandler;
        event EventHandler<LogoutEventArgs> LogoutEventHandler;
        event EventHandler ChannelFault;

        /// <summary>
        /// Subscribes to APCI security service events
        /// </summary>
        /// <returns>
        /// Returns <c>true</c> if the process of subscribing to APCI security events was successful; otherwise, <c>false</c>.
        /// </returns>
        bool Subscribe();
    }
}
