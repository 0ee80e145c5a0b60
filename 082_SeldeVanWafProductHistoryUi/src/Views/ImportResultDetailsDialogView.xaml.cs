/*
 * The import results dialog (resolved from the container through the dialog factory): shows the
 * results given, sorted and with their status texts, owned by the application's main window.
 */
using System.Collections.Generic;
using System.Windows;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Waf.ProductHistory.Ui.ViewModels;

namespace SeldeVan.Waf.ProductHistory.Ui.Views
{
    internal partial class ImportResultDetailsDialogView : IImportResultDetailsDialogView
    {
        private readonly ImportResultDetailsDialogViewViewModel viewModel;

        public ImportResultDetailsDialogView(ImportResultDetailsDialogViewViewModel viewModel)
        {
            InitializeComponent();
            this.viewModel = viewModel;
            DataContext = viewModel;
        }

        public void ShowDialog(IList<ImportResult> results)
        {
            viewModel.Results = results;
            Owner = Application.Current.MainWindow;
            ShowDialog();
        }
    }
}
