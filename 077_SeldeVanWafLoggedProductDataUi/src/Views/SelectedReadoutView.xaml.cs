using System;
using System.Windows;
using SeldeVan.Waf.LoggedProductData.Ui.Presenters;

namespace SeldeVan.Waf.LoggedProductData.Ui.Views
{
    /// <summary>
    /// The dialog where the nodes of a selected readout are ticked; closes when the view model asks.
    /// </summary>
    public partial class SelectedReadoutView : Window
    {
        public SelectedReadoutView(ISelectedReadoutViewModel viewModel)
        {
            if (viewModel == null)
            {
                throw new ArgumentNullException("viewModel");
            }

            InitializeComponent();
            DataContext = viewModel;
            viewModel.Close += (sender, e) => Close();
        }
    }
}
