/*
 * Shows a modal download window bound to a DownloadDialogViewModel and turns its outcome into a
 * boolean result. The view model drives the window through three events. A finished download
 * closes it with true. A close request closes it with or without confirmation. A space error opens
 * a message box whose answer goes back to the view model. Any close that still counts as
 * cancelling, including the window's own close button, first asks the user to confirm and is
 * stopped on a no. Shared flags record whether closing is a cancel, whether the download finished,
 * and what ShowDialog returns.
 */
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Services;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Resources;
using SeldeVan.Waf.AdministrateSoftware.Ui.ViewModels;
using SeldeVan.Waf.Ui.Common;
using System.Windows;
using SeldeVan.Waf.Ui.Common.Entities.UserMessage;
using SeldeVan.Baf.Utility.Interfaces.UserMessage;
using SeldeVan.Waf.Utility.Ui;
using SeldeVan.Baf.Utility.Interfaces;
using System.ComponentModel;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Views.Controls
{
    public partial class DownloadDialog : Window, IDialogService
    {
        private SeldeVan.Waf.Ui.Common.UserMessageDialog cancelDownloadingDialog;
        /// <summary>
        /// Starts true so that closing the window by hand asks for confirmation; only the view
        /// model's Close event with false or a finished download clears it.
        /// </summary>
        private bool isCancelling = true;
        private bool downloadFinished;
        private bool dialogReturnValue;

        public DownloadDialog()
        {
            InitializeComponent();
            Icon = Images.GetImageSource(Utility.Ui.Images.IconType.Download);
            Closing += OnClosing;
        }

        /// <summary>
        /// Throws InvalidCastException unless dataContext is a DownloadDialogViewModel. Blocks
        /// until the window closes, then returns dialogReturnValue, which stays false unless the
        /// download finished.
        /// </summary>
        public bool ShowDialog(object dataContext)
        {
            if (Owner == null)
            {
                Owner = Application.Current.MainWindow;
                WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }

            Topmost = false;
            var downloadDialogViewModel = (DownloadDialogViewModel)dataContext;
            downloadDialogViewModel.DownloadFinished += ViewModelOnDownloadFinished;
            downloadDialogViewModel.InsufficientSpaceErrorOccurred += ShowInsufficientSpaceDialog;
            downloadDialogViewModel.Close += isCancel =>
            {
                isCancelling = isCancel;
                CloseDialog();
            };
            DataContext = downloadDialogViewModel;
            ShowDialog();
            return dialogReturnValue;
        }

        public void CloseDialog()
        {
            // Dispatcher.Invoke runs Close on the window's own thread, so the view model's events
            // can call this from another thread.
            Dispatcher.Invoke(Close);
        }

        private void ViewModelOnDownloadFinished()
        {
            downloadFinished = true;
            // A confirmation prompt may still be open when the download ends; closing it lets
            // Cancel resume and see downloadFinished.
            if (cancelDownloadingDialog != null)
            {
                cancelDownloadingDialog.CloseDialog();
            }

            dialogReturnValue = true;
            isCancelling = false;
            CloseDialog();
        }

        private void OnClosing(object sender, CancelEventArgs args)
        {
            if (isCancelling && !Cancel())
            {
                args.Cancel = true;
            }
        }

        private bool Cancel()
        {
            var isCanceled = ShowCancelDownloadingDialog();
            // The download can finish while the prompt is open; then the window closes with true
            // whatever the user answered.
            if (downloadFinished)
            {
                dialogReturnValue = true;
            }
            else
            {
                if (!isCanceled)
                {
                    return false;
                }

                var viewModel = (DownloadDialogViewModel)DataContext;
                // The view model's Cancel is skipped when IsIswIncluded is true, yet the window
                // still closes with false.
                if (!viewModel.IsIswIncluded)
                {
                    viewModel.Cancel();
                }

                dialogReturnValue = false;
            }

            return true;
        }

        private bool ShowCancelDownloadingDialog()
        {
            cancelDownloadingDialog = new SeldeVan.Waf.Ui.Common.UserMessageDialog
            {
                Owner = this
            };
            var result = cancelDownloadingDialog.ShowDialog(
                UserMessageType.Question,
                UiTexts.hdrCancelDownloading,
                UiTexts.msgCancelDownloading,
                new YesNoButtonDefinition(SeldeVan.Baf.Utility.Interfaces.UserMessage.DefaultAction.Button1));
            // A null result, as when the prompt closes without a choice, counts as no.
            return result != null && (bool)result;
        }

        private bool ShowInsufficientSpaceDialog()
        {
            var errorDialog = new SeldeVan.Waf.Ui.Common.UserMessageDialog
            {
                Owner = this
            };
            var result = errorDialog.ShowDialog(
                UserMessageType.Error,
                UiTexts.hdrNotEnoughSpace,
                UiTexts.msgNotEnoughSpace,
                new TwoCustomButtonsDefinition(SeldeVan.Baf.Utility.Interfaces.UserMessage.DefaultAction.Button1, UiTexts.fcnRetry, UiTexts.fcnClose));
            // This value is the return value of the InsufficientSpaceErrorOccurred handler, so the
            // view model gets the user's answer; null counts as false.
            return result != null && (bool)result;
        }
    }
}
