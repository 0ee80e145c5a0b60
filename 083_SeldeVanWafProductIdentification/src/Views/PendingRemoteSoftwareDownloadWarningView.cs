/*
 * A warning dialog that can only be closed through its two buttons: OnClosing cancels every close
 * attempt until Close(bool?) sets canClose. Continue gives DialogResult true, and remind-me-later
 * gives false.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;

namespace SeldeVan.Waf.ProductIdentification.Ui.Views
{
    [ExcludeFromCodeCoverage]
    public partial class PendingRemoteSoftwareDownloadWarningView : IDialog
    {
        private bool canClose;

        public PendingRemoteSoftwareDownloadWarningView()
        {
            InitializeComponent();
            Closing += OnClosing;
        }

        private void OnClosing(object sender, CancelEventArgs args)
        {
            args.Cancel = !canClose;
        }

        private void OnContinueButtonClick(object sender, RoutedEventArgs args)
        {
            Close(true);
        }

        private void OnRemindMeLaterButtonClick(object sender, RoutedEventArgs args)
        {
            Close(false);
        }

        private void Close(bool? result)
        {
            // This flag must be set before Close() runs, or OnClosing would cancel the close.
            canClose = true;
            DialogResult = result;
            Close();
        }
    }
}
