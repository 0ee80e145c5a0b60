namespace SeldeVan.Waf.ProductHistory.Ui.Domain.Events
{
    using System;
    using System.Collections.Generic;

    using SeldeVan.Waf.ProductHistory.Services;

    /// <summary>
    /// An event that fires on completion of the SearchSessionsAsync service method.
    /// </summary>
    internal class SearchSessionsAsyncFinishedEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the product sessions.
        /// </summary>
        public IList<ProductSession> ProductSessions { get; set; }
    }    
}
