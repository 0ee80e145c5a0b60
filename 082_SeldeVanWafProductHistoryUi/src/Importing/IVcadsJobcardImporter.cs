namespace SeldeVan.Waf.ProductHistory.Ui.Importing
{
    using System.Collections.Generic;

    using SeldeVan.Waf.ProductHistory.Ui.Domain;

    /// <summary>
    /// The VCADS jobcard importer.
    /// </summary>
    internal interface IVcadsJobcardImporter
    {
        /// <summary>
        /// Imports the VCADS jobcards from the specified source files.
        /// </summary>
        /// <param name="sourceFiles">The source files.</param>
        /// <param name="importResult">The import result.</param>
        void ImportVcadsJobcardsFrom(IEnumerable<string> sourceFiles, ImportResult importResult);
    }
}
