/*
 * Dialog view that adds a ShowDialog overload taking the import results to display.
 */
using System.Collections.Generic;
using SeldeVan.Waf.ProductHistory.Ui.Domain;

namespace SeldeVan.Waf.ProductHistory.Ui.Views
{
    internal interface IImportResultDetailsDialogView : IDialog
    {
        /// <summary>
        /// Returns void, unlike IDialog.ShowDialog, so the outcome must be read from DialogResult
        /// afterwards.
        /// </summary>
        void ShowDialog(IList<ImportResult> results);
    }
}
