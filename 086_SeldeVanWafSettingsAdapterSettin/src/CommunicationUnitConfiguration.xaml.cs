/*
 * Code-behind for a WPF configuration window bound to an ICommunicationUnitConfigurationViewModel.
 * The window closes itself when the view model raises Close. On its first activation it asks the
 * view model to run its adapter mismatch check.
 */
using System;
using System.Windows;
using SeldeVan.Waf.Settings.AdapterSettings.ViewModels;
using SeldeVan.Waf.Utility.Ui;

namespace SeldeVan.Waf.Settings.AdapterSettings
{
    /// <summary>
    /// Interaction logic for CommunicationUnitConfiguration.xaml
    /// </summary>
    public partial class CommunicationUnitConfiguration
    {
        public CommunicationUnitConfiguration(ICommunicationUnitConfigurationViewModel viewModel)
        {
            if (viewModel == null)
            {
                throw new ArgumentNullException(nameof(viewModel));
            }

            InitializeComponent();
            DataContext = viewModel;
            Icon = Images.GetImageSource(Images.IconType.Configure);
            viewModel.Close += OnClose;
            Activated += OnActivated;
        }

        private void OnClose(object sender, EventArgs e)
        {
            Close();
        }

        private void OnActivated(object sender, EventArgs e)
        {
            // Unsubscribing first makes the check run only on the first activation, not every time
            // the window regains focus.
            Activated -= OnActivated;

            if (this.DataContext is ICommunicationUnitConfigurationViewModel viewModel)
            {
                viewModel.RunAdapterMismatchCheck();
            }
        }
    }
}
