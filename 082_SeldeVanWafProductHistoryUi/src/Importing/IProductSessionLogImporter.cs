namespace SeldeVan.Waf.ProductHistory.Ui.Importing
{
    using System.Collections.Generic;

    using SeldeVan.Waf.ProductHistory.Ui.Domain;

    /// <summary>
    /// The product session log importer.
    /// </summary>
    internal interface IProductSessionLogImporter
    {
        /// <summary>
        ///     Imports the product session logs from the specified source files.
        /// </summary>
        /// <param name="sourceFiles">
        ///     The source files.
        /// </param>
        /// <param name="importResult">
        ///     The import result.
        /// </param>
        void ImportProductSessionLogsFrom(IEnumerable<string> sourceFiles, ImportResult importResult);
    }
}
