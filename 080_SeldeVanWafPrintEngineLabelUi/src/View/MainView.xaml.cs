/*
 * The engine label creation screen, bound to its view model.
 */
using System.Windows.Controls;
using SeldeVan.Waf.PrintEngineLabel.Ui.ViewModel;

namespace SeldeVan.Waf.PrintEngineLabel.Ui.View
{
    public partial class MainView : UserControl
    {
        public MainView(IMainViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
