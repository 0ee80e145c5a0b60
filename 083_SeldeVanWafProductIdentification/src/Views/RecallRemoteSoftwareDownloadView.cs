/*
 * A Yes/No dialog that shows the given nodes. The collection becomes the DataContext for the
 * bindings, and a large call-back image fills the image element. Yes sets DialogResult to true and
 * No sets it to false before closing.
 */
using System.Collections.ObjectModel;
using System.Windows;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.Utility.Ui;
namespace SeldeVan.Waf.ProductIdentification.Ui.Views
{
    public partial class RecallRemoteSoftwareDownloadView : IDialog
    {
        public RecallRemoteSoftwareDownloadView(ObservableCollection<INode> nodes)
        {
            InitializeComponent();
            DataContext = nodes;
            image.Source = SeldeVan.Waf.Utility.Ui.Images.GetImageSource(SeldeVan.Waf.Utility.Ui.Images.ImageTypeLarge.CallBack);
        }

        private void YesButtonOnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void NoButton_OnClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
    }
}
