/*
 * WPF user control for a print header; the internal constructor binds it to a product-details view
 * model and loads that product.
 */
using System.Windows.Controls;
using SeldeVan.Waf.ProductHistory.Ui.ViewModels;

namespace SeldeVan.Waf.ProductHistory.Ui.Views.PrintFlowDocuments.Templates
{
    /// <summary>
    /// Interaction logic for PHDefaultHeaderTemplate.xaml
    /// </summary>
    public partial class PHDefaultHeaderTemplate : UserControl
    {

        public PHDefaultHeaderTemplate()
        {
            // This constructor does not set a DataContext.
            InitializeComponent();
        }
        internal PHDefaultHeaderTemplate(ProductDetailsViewViewModel model)
        {
            InitializeComponent();
            DataContext = model;
            // The product is loaded after the model becomes the DataContext, each time this
            // constructor runs.
            model.LoadProduct();
        }
    }
}
