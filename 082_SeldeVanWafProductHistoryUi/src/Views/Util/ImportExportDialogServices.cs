/*
 * The file dialogs and waits of the product history import and export: a save dialog for the
 * export archive, an open dialog (several files) for the import, the import or export itself run
 * with the wait cursor, and the import results dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Microsoft.Win32;
using SeldeVan.Waf.ProductHistory.Ui.Domain;

namespace SeldeVan.Waf.ProductHistory.Ui.Views.Util
{
    internal class ImportExportDialogServices : IImportExportDialogServices
    {
        private const string ExportFilter = "Product history (*.zip)|*.zip";
        private const string ImportFilter = "Product history files (*.zip;*.psl;*.rpd)|*.zip;*.psl;*.rpd|All files (*.*)|*.*";

        private readonly IDialogFactory dialogFactory;

        public ImportExportDialogServices(IDialogFactory dialogFactory)
        {
            this.dialogFactory = dialogFactory;
        }

        public string ShowPrepareForExportDialog(string suggestedFileName)
        {
            var dialog = new SaveFileDialog { FileName = suggestedFileName, Filter = ExportFilter, AddExtension = true, OverwritePrompt = true };
            return dialog.ShowDialog() == true ? dialog.FileName : null;
        }

        public void ShowExportingDialog(Action exportCallback)
        {
            RunWithWaitCursor(exportCallback);
        }

        public string[] ShowPrepareForImportDialog()
        {
            var dialog = new OpenFileDialog { Filter = ImportFilter, Multiselect = true, CheckFileExists = true };
            return dialog.ShowDialog() == true ? dialog.FileNames : new string[0];
        }

        public void ShowImportingDialog(Action importCallback)
        {
            RunWithWaitCursor(importCallback);
        }

        public void ShowImportResultDetailsDialog(IList<ImportResult> results)
        {
            dialogFactory.Create<IImportResultDetailsDialogView>().ShowDialog(results);
        }

        private static void RunWithWaitCursor(Action callback)
        {
            Mouse.OverrideCursor = Cursors.Wait;
            try
            {
                callback();
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }
    }
}
