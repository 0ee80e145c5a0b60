using System.Diagnostics.CodeAnalysis;
using System.Windows;

namespace SeldeVan.Waf.ProductIdentification.Ui.Views
{
    /// <summary>Reminds the user that a remote software download is pending for the product.</summary>
    [ExcludeFromCodeCoverage]
    public partial class PendingRemoteSoftwareDownloadReminderView : IDialog
    {
        public PendingRemoteSoftwareDownloadReminderView()
        {
            InitializeComponent();
        }

        private void OnOkButtonClick(object sender, RoutedEventArgs args)
        {
            DialogResult = true;
            Close();
        }
    }
}
