namespace SeldeVan.Waf.ProductHistory.Ui.Exporting
{
    using System.Collections.Generic;

    using SeldeVan.Waf.ProductHistory.Services;

    /// <summary>
    /// The provider of the exporting of the replay data files.
    /// </summary>
    internal interface IReplayDataFilesExporter
    {
        /// <summary>
        /// Exports the replay data files for the given vehicle sessions.
        /// </summary>
        /// <param name="sessions">The vehicle sessions of the session.</param>
        /// <param name="toFile">The file name including path to export to.</param>
        void ExportReplayDataFilesFor(IEnumerable<ProductSession> sessions, string toFile);
    }
}
