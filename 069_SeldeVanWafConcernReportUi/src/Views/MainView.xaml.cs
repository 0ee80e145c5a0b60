using System.Windows.Controls;
using SeldeVan.Waf.ConcernReport.Ui.ViewModels;

namespace SeldeVan.Waf.ConcernReport.Ui.Views
{
    /// <summary>
    /// The concern report form on its view model; unloading the form disposes the view model, which aborts a
    /// running error package collection.
    /// </summary>
    public partial class MainView : UserControl
    {
        public MainView()
        {
            InitializeComponent();
            var viewModel = new MainViewModel();
            DataContext = viewModel;
            Unloaded += (sender, args) => viewModel.Dispose();
        }
    }
}
