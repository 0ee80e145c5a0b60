/*
 * Modal window that starts a phonebook download as soon as it loads and closes itself when the
 * view model reports success. It registers with the modal window helper together with CanClose,
 * which reports whether the download has finished.
 */
using System.Windows;
using SeldeVan.Waf.Settings.CentralCommunicationSettings.ViewModels;
using SeldeVan.Waf.Utility.Ui;

namespace SeldeVan.Waf.Settings.CentralCommunicationSettings
{
    public partial class DownloadPhonebook
    {
        public DownloadPhonebook()
        {
            InitializeComponent();
            ModalWindowHelper.SingletonInstance.AddWindow(this, true, this.CanClose);
        }

        public DownloadPhonebook(IDownloadPhonebookViewModel viewModel):this()
        {
            if (viewModel == null)
            {
                throw new System.ArgumentNullException("viewModel");
            }
            this.DataContext = viewModel;
            
        }

        private void OnCloseButtonClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void OnWindowLoaded(object sender, RoutedEventArgs e)
        {
            if (this.DataContext is IDownloadPhonebookViewModel)
            {
                IDownloadPhonebookViewModel viewModel = (IDownloadPhonebookViewModel)this.DataContext;
                // This is subscribed before StartDownload is called, so a success raised during
                // that call still closes the window.
                viewModel.DownloadSuccessful += (o, args) => this.Close();
                viewModel.StartDownload();
            }
        }

        private bool CanClose()
        {
            if (this.DataContext is IDownloadPhonebookViewModel)
            {
                IDownloadPhonebookViewModel viewModel = (IDownloadPhonebookViewModel)this.DataContext;
                return viewModel.IsDownloadFinished;
            }

            // Without the expected view model there is no download to wait for, so closing is
            // allowed.
            return true;
        }
    }
}
