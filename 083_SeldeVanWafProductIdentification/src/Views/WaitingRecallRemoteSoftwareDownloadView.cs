using System.Diagnostics.CodeAnalysis;

namespace SeldeVan.Waf.ProductIdentification.Ui.Views
{
    /// <summary>Shown while a remote software download is being recalled; closed by the caller when done.</summary>
    [ExcludeFromCodeCoverage]
    public partial class WaitingRecallRemoteSoftwareDownloadView : IDialog
    {
        public WaitingRecallRemoteSoftwareDownloadView()
        {
            InitializeComponent();
        }
    }
}
