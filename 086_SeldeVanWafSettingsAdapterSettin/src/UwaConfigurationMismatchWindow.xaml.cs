/*
 * Code-behind for a warning dialog about an adapter configuration mismatch, bound to an
 * IUwaConfigurationMismatchViewModel. The private constructor loads the XAML and icons. The public
 * constructor rejects a null view model, subscribes to RaiseClose so the view model can close the
 * dialog, and then sets it as DataContext. The Cancel button closes the dialog directly.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SeldeVan.Waf.Settings.AdapterSettings.ViewModels;
using SeldeVan.Waf.Utility.Ui;

namespace SeldeVan.Waf.Settings.AdapterSettings
{
    /// <summary>
    /// Interaction logic for UwaConfigurationMismatchWindow.xaml
    /// </summary>
    internal partial class UwaConfigurationMismatchWindow 
    {
        private UwaConfigurationMismatchWindow()
        {
            InitializeComponent();
            Icon = Images.GetImageSource(Images.IconType.Configure);
            ConfirmationIcon.Source = Images.GetImageSource(Images.ImageTypeLarge.WarningExclamationMark);
        }

        public UwaConfigurationMismatchWindow(IUwaConfigurationMismatchViewModel viewModel)
            : this()
        {
            if (viewModel == null)
            {
                throw new ArgumentNullException(nameof(viewModel));
            }

            viewModel.RaiseClose += (s, a) => { Close(); };
            DataContext = viewModel;
        }

        private void OnCancelButtonClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
