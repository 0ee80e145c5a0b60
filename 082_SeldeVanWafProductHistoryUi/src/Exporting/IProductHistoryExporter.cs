namespace SeldeVan.Waf.ProductHistory.Ui.Exporting
{
    using SeldeVan.Waf.ProductHistory.Services;
    using SeldeVan.Waf.ProductHistory.Ui.Domain;

    /// <summary>
    /// The provider of the product history exporting.
    /// </summary>
    internal interface IProductHistoryExporter
    {
        /// <summary>
        /// Exports the history for the given product.
        /// </summary>
        /// <param name="product">The product.</param>
        /// <param name="currentSession">The current session.</param>
        /// <param name="toFile">The file name including path to export to.</param>
        void ExportHistoryFor(ProductIdentification product, ProductSession currentSession, string toFile);
    }
}
