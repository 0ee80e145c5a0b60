namespace SeldeVan.Waf.ParameterProgramming.Ui.Views.Services
{
    /// <summary>
    /// Defines methods to show message- or dialog-like user input request.
    /// </summary>
    internal interface IImportExportDialogService
    {
        /// <summary>
        /// Shows a save dialog which allows the user to select the path and the name of a local import/export file.
        /// </summary>
        /// <param name="defaultFileName">Default filename contains the product name and telephone number. If no telephone number available empty string is passed.</param>
        /// <returns>Selected file name.</returns>
        string ShowExportDialog(string defaultFileName);

        /// <summary>
        /// Shows an open dialog which allows the user to select the path and the name of a local import/export file.
        /// </summary>
        /// <returns>Selected file name.</returns>
        string ShowImportDialog();
    }
}
