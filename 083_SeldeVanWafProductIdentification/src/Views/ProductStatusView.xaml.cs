namespace SeldeVan.Waf.ProductIdentification.Ui.Views
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows.Controls;

    using SeldeVan.Waf.ProductIdentification.Ui.ViewModels;

    /// <summary>
    /// A view that shows the status of the Product.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class ProductStatusView : UserControl
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProductStatusView"/> class.
        /// </summary>
        /// <param name="productStatusViewModel">The product status view model.</param>
        public ProductStatusView(IProductStatusViewModel productStatusViewModel)
        {
            this.DataContext = productStatusViewModel;
            productStatusViewModel.SubscribeToProductPropertyChange();
            this.InitializeComponent();
        }
    }
}
