namespace SeldeVan.Waf.ProductHistory.Ui.Domain.Events
{
    using System;
    using System.Collections.Generic;

    using SeldeVan.Waf.ProductHistory.Services;

    /// <summary>
    /// An event that fires on completion of the GetRecentSessionsAsync  service method.
    /// </summary>
    internal class GetRecentSessionsAsyncFinishedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the product sessions.
        /// </summary>
        public IList<ProductSession> ProductSessions { get; set; }
    }    
}
