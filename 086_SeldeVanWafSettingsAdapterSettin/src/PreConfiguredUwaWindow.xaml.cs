/*
 * Code-behind for a warning dialog about a preconfigured adapter, shown with a large exclamation
 * icon and driven by an IPreConfiguredUwaViewModel. The view model closes the dialog through
 * RaiseClose. It can also request a nested UwaConfigurationWindow through OpenUwaConfiguration,
 * which opens modally. The Cancel button closes the dialog directly.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SeldeVan.Baf.Ui.Common.Helpers;
using SeldeVan.Waf.Settings.AdapterSettings.ViewModels;
using SeldeVan.Waf.Utility.Ui;

namespace SeldeVan.Waf.Settings.AdapterSettings
{
    /// <summary>
    /// Interaction logic for PreConfiguredUwaWindow.xaml
    /// </summary>
    internal partial class PreConfiguredUwaWindow 
    {
        public PreConfiguredUwaWindow()
        {
            InitializeComponent();
            Icon = Images.GetImageSource(Images.IconType.Configure);
            ConfirmationIcon.Source = Images.GetImageSource(Images.ImageTypeLarge.WarningExclamationMark);
        }

        /// <summary>
        /// Chains to the parameterless constructor, so the XAML and icons are ready before a null
        /// view model is rejected, its events are wired and it becomes the DataContext.
        /// </summary>
        public PreConfiguredUwaWindow(IPreConfiguredUwaViewModel viewModel) 
            : this()
        {
            if (viewModel == null)
            {
                throw new ArgumentNullException(nameof(viewModel));
            }

            viewModel.RaiseClose += (sender, args) => { Close(); };
            viewModel.OpenUwaConfiguration += OnOpenUwaConfiguration;
            DataContext = viewModel;
        }

        private void OnOpenUwaConfiguration(object sender, IUwaConfigurationViewModel viewModel)
        {
            UwaConfigurationWindow window = new UwaConfigurationWindow(viewModel);
            // The Window returned by FindVisualParent becomes the owner of the nested window, and
            // ShowDialog blocks here until that window closes.
            window.Owner = this.FindVisualParent<Window>();
            window.ShowDialog();
        }

        private void OnCancelButtonClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
