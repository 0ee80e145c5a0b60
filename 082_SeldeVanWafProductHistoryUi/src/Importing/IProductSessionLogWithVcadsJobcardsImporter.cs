namespace SeldeVan.Waf.ProductHistory.Ui.Importing
{
    /// <summary>
    /// Imports one kind of file: A product session log file, with the VCADS Pro job cards packed beside it.
    /// </summary>
    internal interface IProductSessionLogWithVcadsJobcardsImporter : IFileImporter
    {
    }
}
