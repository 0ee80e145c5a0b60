using System;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.ApciDbUpdate.Core.ProductService
{
    /// <summary>
    /// Provides services to subscribe and unsubscribe to product status events.
    /// </summary>
    public interface IProductServiceStatusManager : IProductServiceStatusClient, IDisposable
    {
        event EventHandler<StatusChangedEventArgs> StatusChangedEventHandler;
        event EventHandler ChannelFault;

        /// <summary>
        /// Subscribes to product status events
        /// </summary>
        /// <returns>
        /// Returns <c>true</c> if the process of subscribing to product status events was successful; otherwise, <c>false</c>.
        /// </returns>
        bool Subscribe();
    }
}
