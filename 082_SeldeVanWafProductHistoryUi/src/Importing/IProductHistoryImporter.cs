namespace SeldeVan.Waf.ProductHistory.Ui.Importing
{
    /// <summary>
    /// Imports one kind of file: A product history archive (manifest, product session logs and replay data) exported by ProductHistoryExporter.
    /// </summary>
    internal interface IProductHistoryImporter : IFileImporter
    {
    }
}
