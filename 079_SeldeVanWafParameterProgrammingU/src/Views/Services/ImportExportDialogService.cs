namespace SeldeVan.Waf.ParameterProgramming.Ui.Views.Services
{
    using System.Diagnostics.CodeAnalysis;
    using Microsoft.Win32;
    using SeldeVan.Waf.ParameterProgramming.Ui.Common.Resources;
    using SeldeVan.Waf.ParameterProgramming.Ui.Properties;
    using SeldeVan.Waf.ParameterProgramming.Ui.Views.Manager;

    /// <summary>
    /// Provides services to the user for import and export of a Template.
    /// </summary>
    [ExcludeFromCodeCoverage]
    internal class ImportExportDialogService : IImportExportDialogService
    {
        private readonly IViewManager viewManager;

        private readonly string filterFormat = string.Format("Template format|*.{0}", Settings.Default.TemplateStorageExtension);

        private readonly string defaultExtension = string.Format(".{0}", Settings.Default.TemplateStorageExtension);

        /// <summary>
        /// Initializes a new instance of the <see cref="ImportExportDialogService"/> class.
        /// </summary>
        /// <param name="viewManager">The view manager.</param>
        /// <exception cref="System.ArgumentNullException">When viewManager is null.</exception>
        public ImportExportDialogService(IViewManager viewManager)
        {
            if (viewManager == null)
            {
                throw new System.ArgumentNullException("viewManager");
            }

            this.viewManager = viewManager;
        }

        /// <summary>
        /// Shows the export Dialog.
        /// </summary>
        /// <param name="defaultFileName">The default file name.</param>
        /// <returns>The selected file name.</returns>
        public string ShowExportDialog(string defaultFileName)
        {
            var dialog = new SaveFileDialog()
            {
                AddExtension = true,
                Filter = this.filterFormat,
                DefaultExt = this.defaultExtension,
                OverwritePrompt = true,
                Title = UiTexts.fcnExport,
                FileName = defaultFileName
            };

            return this.ShowDialog(dialog);
        }

        /// <summary>
        /// Shows the import dialog.
        /// </summary>
        /// <returns>The selected file name.</returns>
        public string ShowImportDialog()
        {
            var dialog = new OpenFileDialog()
            {
                AddExtension = true,
                Filter = this.filterFormat,
                DefaultExt = this.defaultExtension,
                Title = UiTexts.fcnImport,
                Multiselect = false
            };

            return this.ShowDialog(dialog);
        }

        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <param name="dialog">The dialog.</param>
        /// <returns>The selected file name.</returns>
        private string ShowDialog(FileDialog dialog)
        {
            if (!dialog.ShowDialog(this.viewManager.ActiveWindow).Value)
            {
                return string.Empty;
            }

            return dialog.FileName;
        }
    }
}
