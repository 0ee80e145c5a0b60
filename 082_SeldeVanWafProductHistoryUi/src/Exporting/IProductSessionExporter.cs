namespace SeldeVan.Waf.ProductHistory.Ui.Exporting
{
    using System.Collections.Generic;

    using SeldeVan.Waf.ProductHistory.Services;
    using SeldeVan.Waf.ProductHistory.Ui.Domain;

    /// <summary>
    /// The provider of the product session exporting.
    /// </summary>
    internal interface IProductSessionExporter
    {
        /// <summary>
        /// Exports the given sessions for the given product.
        /// </summary>
        /// <param name="product">The product.</param>
        /// <param name="sessionsToExport">The sessions to export.</param>
        /// <param name="toDirectory">The directory to export to.</param>
        void ExportSessionsFor(ProductIdentification product, IEnumerable<ProductSession> sessionsToExport, string toDirectory);
    }
}
