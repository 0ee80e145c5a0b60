/*
 * Shows a status view model as the window's DataContext with the standard icon. A Close command
 * that is always enabled simply closes the window.
 */
using System;
using System.Windows;
using System.Windows.Input;
using SeldeVan.Waf.Settings.AdapterSettings.ViewModels;
using SeldeVan.Waf.Utility.Ui;

namespace SeldeVan.Waf.Settings.AdapterSettings
{
    /// <summary>
    /// Interaction logic for UwaStatusWindow.xaml
    /// </summary>
    partial class UwaStatusWindow
    {
        public UwaStatusWindow(IUwaStatusViewModel viewModel)
        {
            if (viewModel == null)
                throw new ArgumentNullException("viewModel");

            this.InitializeComponent();
            this.DataContext = viewModel;
            this.Icon = Images.GetImageSource(Images.IconType.TorronixSymbol);
        }

        /// <summary>
        /// Always reports true, so the Close command is never disabled.
        /// </summary>
        private void CanClose(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void OnClose(object sender, ExecutedRoutedEventArgs e)
        {
            this.Close();
        }
    }
}
