namespace SeldeVan.Waf.ProductHistory.Ui.Importing
{
    using SeldeVan.Waf.ProductHistory.Ui.Domain;

    /// <summary>
    /// The provider of the importing of files.
    /// </summary>
    internal interface IFileImporter
    {
        /// <summary>
        /// Determines whether the importer can import the specified file.
        /// </summary>
        /// <param name="sourceFile">The file that should be imported.</param>
        /// <returns>
        ///   <c>true</c> if the importer can import the specified file; otherwise, <c>false</c>.
        /// </returns>
        bool CanImport(string sourceFile);

        /// <summary>
        /// Imports the specified file.
        /// </summary>
        /// <param name="sourceFile">The file that should be imported.</param>
        /// <returns>The result of the import..</returns>
        ImportResult ImportFrom(string sourceFile);
    }
}
