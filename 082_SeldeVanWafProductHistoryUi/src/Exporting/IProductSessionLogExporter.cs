namespace SeldeVan.Waf.ProductHistory.Ui.Exporting
{
    using System.Collections.Generic;

    using SeldeVan.Waf.ProductHistory.Services;

    /// <summary>
    /// The provider of the product session log exporting.
    /// </summary>
    internal interface IProductSessionLogExporter
    {
        /// <summary>
        /// Exports the product session logs for the given product sessions.
        /// </summary>
        /// <param name="sessions">The sessions for which the product session logs should be exported.</param>
        /// <returns>The list of the filename with full path in which the product session logs are exported to</returns>
        IList<string> ExportProductSessionLogsFor(IEnumerable<ProductSession> sessions);
    }
}
