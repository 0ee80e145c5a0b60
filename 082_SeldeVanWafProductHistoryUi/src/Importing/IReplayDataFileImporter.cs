namespace SeldeVan.Waf.ProductHistory.Ui.Importing
{
    /// <summary>
    /// Imports one kind of file: A GradeX replay data file, extracted into the replay data folder.
    /// </summary>
    internal interface IReplayDataFileImporter : IFileImporter
    {
    }
}
