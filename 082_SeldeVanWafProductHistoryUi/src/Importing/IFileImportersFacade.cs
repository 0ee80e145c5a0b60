namespace SeldeVan.Waf.ProductHistory.Ui.Importing
{
    using System.Collections.Generic;

    using SeldeVan.Waf.ProductHistory.Ui.Domain;

    /// <summary>
    /// The provider of the import of files.
    /// </summary>
    internal interface IFileImportersFacade
    {
        /// <summary>
        /// Import the specified files.
        /// </summary>
        /// <param name="sourceFiles">The files that should be imported.</param>
        /// <returns>The results of the imports.</returns>
        IList<ImportResult> Import(IEnumerable<string> sourceFiles);
    }
}
