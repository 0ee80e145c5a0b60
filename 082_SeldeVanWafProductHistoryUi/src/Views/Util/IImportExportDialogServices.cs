/*
 * Groups the import and export dialogs. A prepare dialog returns the chosen file name or names. A
 * progress dialog then runs around the callback that does the work.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using SeldeVan.Waf.ProductHistory.Ui.Domain;

namespace SeldeVan.Waf.ProductHistory.Ui.Views.Util
{
    internal interface IImportExportDialogServices
    {
        string ShowPrepareForExportDialog(string suggestedFileName);
        void ShowExportingDialog(Action exportCallback);

        /// <summary>
        /// Returns an array, so one import can take several files, while export takes a single
        /// name.
        /// </summary>
        string[] ShowPrepareForImportDialog();
        void ShowImportingDialog(Action importCallback);

        void ShowImportResultDetailsDialog(IList<ImportResult> results);
    }
}
