namespace SeldeVan.Waf.ProductHistory.Ui.Domain.Events
{
    using System;
    using System.Collections.Generic;

    using SeldeVan.Waf.ProductHistory.Services;

    internal class StopDownloadSessionProgressUpdateEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the product sessions.
        /// </summary>
        public IList<ProductSession> ProductSessions { get; set; }
    }
}
