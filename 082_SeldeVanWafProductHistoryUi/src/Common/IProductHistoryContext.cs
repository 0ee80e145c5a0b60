namespace SeldeVan.Waf.ProductHistory.Ui.Common
{
    using SeldeVan.Waf.ProductHistory.Services;
    using SeldeVan.Waf.ProductHistory.Ui.Domain;

    /// <summary>
    /// The provider of the context in which the Product History application is running.
    /// </summary>
    internal interface IProductHistoryContext
    {
        /// <summary>
        /// Gets or sets the product for which the history is shown.
        /// </summary>
        /// <value>The product identification.</value>
        ProductIdentification ProductIdentification { get; set; }

        /// <summary>
        /// Gets or sets the current session.
        /// </summary>
        /// <value>The product session.</value>
        ProductSession ProductSession { get; set; }
    }
}
