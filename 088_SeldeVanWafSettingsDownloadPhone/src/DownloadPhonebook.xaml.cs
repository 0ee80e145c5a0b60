/*
 * The program's start window (App.StartupUri): the phonebook download window of the central
 * communication settings, here on this program's own view model. Started by the StartupUri, it
 * creates that view model itself; the download starts when the window is loaded, and the window
 * cannot be closed until the download has finished.
 */
using System.Windows;
using SeldeVan.Waf.Settings.DownloadPhonebook.ViewModels;
using SeldeVan.Waf.Utility.Ui;

namespace SeldeVan.Waf.Settings.DownloadPhonebook
{
    public partial class DownloadPhonebook
    {
        public DownloadPhonebook()
            : this(new DownloadPhonebookViewModel())
        {
        }

        public DownloadPhonebook(IDownloadPhonebookViewModel viewModel)
        {
            if (viewModel == null)
            {
                throw new System.ArgumentNullException("viewModel");
            }
            InitializeComponent();
            ModalWindowHelper.SingletonInstance.AddWindow(this, true, this.CanClose);
            this.DataContext = viewModel;
        }

        private void OnCloseButtonClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void OnWindowLoaded(object sender, RoutedEventArgs e)
        {
            IDownloadPhonebookViewModel viewModel = (IDownloadPhonebookViewModel)this.DataContext;
            viewModel.DownloadSuccessful += (o, args) => this.Close();
            viewModel.StartDownload();
        }

        private bool CanClose()
        {
            return ((IDownloadPhonebookViewModel)this.DataContext).IsDownloadFinished;
        }
    }
}
