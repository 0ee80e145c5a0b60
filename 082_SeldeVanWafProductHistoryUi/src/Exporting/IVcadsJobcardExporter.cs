namespace SeldeVan.Waf.ProductHistory.Ui.Exporting
{
    using System.Collections.Generic;

    using SeldeVan.Waf.ProductHistory.Services;

    /// <summary>
    /// The provider of the VCADS jobcard exporting.
    /// </summary>
    internal interface IVcadsJobcardExporter
    {
        /// <summary>
        /// Exports the VCADS jobcards for the given sessions.
        /// </summary>
        /// <param name="sessions">The sessions for which the jobcard should be exported.</param>
        /// <returns>The list of the filename with full path in which the VCADS jobcards are exported to</returns>
        IList<string> ExportVcadsJobcardsFor(IEnumerable<ProductSession> sessions);
    }
}
