using System.Windows.Controls;

namespace SeldeVan.Waf.ProductHistory.Ui.Common.Views.PrintFlowDocuments.Templates
{
    /// <summary>
    /// Interaction logic for PHDefaultHeader.xaml
    /// </summary>
    public partial class PHDefaultHeader : UserControl
    {
    }
}
