/*
 * Event data carrying only the product id passed to its constructor, read-only after construction.
 */
using System;

namespace SeldeVan.TechTool.BusinessOrchestrator.Proxies.ProductService
{
    /// <summary>
    /// Product update event arguments.
    /// </summary>
    public class ProductUpdateEventArgs : EventArgs
    {
        public ProductUpdateEventArgs(string productId)
        {
            ProductId = productId;
        }

        public string ProductId { get; private set; }
    }
}
