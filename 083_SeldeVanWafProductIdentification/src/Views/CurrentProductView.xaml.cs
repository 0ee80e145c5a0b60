/*
 * Shows the presenter's current product: the constructor gives the presenter's CurrentProduct
 * object to the details grid and four labels as their data context, so their XAML bindings read
 * from it.
 */
using System.Windows.Controls;
using SeldeVan.Waf.ProductIdentification.Ui.Presenters;

namespace SeldeVan.Waf.ProductIdentification.Ui.Views
{
    /// <summary>
    /// CurrentProductView
    /// </summary>
    public partial class CurrentProductView : UserControl
    {
        private IMainViewPresenter mainViewPresenter;

        public CurrentProductView(IMainViewPresenter mainViewPresenter)
        {
            this.mainViewPresenter = mainViewPresenter;
            // InitializeComponent has to run before the DataContext assignments because it creates
            // the named elements they use.
            InitializeComponent();
            DetailsGrid.DataContext = this.mainViewPresenter.CurrentProduct;
            CompanyLabel.DataContext = this.mainViewPresenter.CurrentProduct;
            ElectricalArchitectureLabel.DataContext = this.mainViewPresenter.CurrentProduct;
            ProductCategoryLabel.DataContext = this.mainViewPresenter.CurrentProduct;
            ModelLabel.DataContext = this.mainViewPresenter.CurrentProduct;
        }
    }
}
