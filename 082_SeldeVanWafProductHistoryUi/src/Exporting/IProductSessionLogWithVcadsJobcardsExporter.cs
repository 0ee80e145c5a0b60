namespace SeldeVan.Waf.ProductHistory.Ui.Exporting
{
    using System.Collections.Generic;

    using SeldeVan.Waf.ProductHistory.Services;

    /// <summary>
    /// The provider of the exporting of the product session logs along with the VCADS jobcards.
    /// </summary>
    internal interface IProductSessionLogWithVcadsJobcardsExporter
    {
        /// <summary>
        /// Exports the product session logs along with the VCADS jobcards for the given product sessions.
        /// </summary>
        /// <param name="sessions">The sessions for which the product session logs should be exported.</param>
        /// <param name="toFile">The file name including path to export to</param>
        void ExportProductSessionLogsWithVcadsJobcardsFor(IEnumerable<ProductSession> sessions, string toFile);
    }
}
