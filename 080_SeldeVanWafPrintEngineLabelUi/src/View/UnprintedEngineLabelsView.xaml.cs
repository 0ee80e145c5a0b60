/*
 * The unprinted engine labels screen, bound to its view model.
 */
using System.Windows.Controls;
using SeldeVan.Waf.PrintEngineLabel.Ui.ViewModel;

namespace SeldeVan.Waf.PrintEngineLabel.Ui.View
{
    public partial class UnprintedEngineLabelsView : UserControl
    {
        public UnprintedEngineLabelsView(IUnprintedLabelsViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
