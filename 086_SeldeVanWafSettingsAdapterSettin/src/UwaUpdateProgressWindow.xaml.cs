/*
 * Shows a modal firmware update window that refuses to close until the update reports that it is
 * finished. The public constructor chains to the private one, which loads the XAML, sets the owner
 * and icons and registers the window with the modal helper. It then binds the progress view model
 * and closes the window when that model raises UpdateFinished. Every close path, including the one
 * started by that event, goes through CanClose, so the view model must report IsFinished before it
 * raises UpdateFinished.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using SeldeVan.Waf.Settings.AdapterSettings.ViewModels;
using SeldeVan.Waf.Utility.Ui;

namespace SeldeVan.Waf.Settings.AdapterSettings
{
    /// <summary>
    /// Firmware Update Window donor creation is allowed only when there is a firmware update found.
    /// Since we don't want to create the window until we find a firmware update
    /// access to the constructor is limited.
    /// </summary>
    [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix", Justification = "WPF Window")]
    [SuppressMessage("Microsoft.Naming", "CA1711:IdentifiersShouldNotHaveIncorrectSuffix", Justification = "WPF Window")]
    internal partial class UwaUpdateProgressWindow : Window
    {
        private UwaUpdateProgressWindow()
        {
            InitializeComponent();

            Owner = Application.Current.MainWindow;
            Icon = Images.GetImageSource(Images.IconType.Torronix);
            WarningIcon.Source = Images.GetImageSource(Images.ImageTypeMedium.Warning);

            // The window is registered before DataContext is set, so CanClose returns false until
            // the view model is bound.
            ModalWindowHelper.SingletonInstance.AddWindow(this, true, CanClose);
        }

        public UwaUpdateProgressWindow(IFirmwareUpdateProgressViewModel viewModel)
            : this()
        {
            if (viewModel == null)
            {
                throw new ArgumentNullException("viewModel");
            }

            viewModel.UpdateFinished += (s, a) => Close();

            DataContext = viewModel;
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Cancels any close, whether from the user or from the UpdateFinished handler, while
            // the bound model is missing or its IsFinished is not true.
            e.Cancel = !CanClose();
            base.OnClosing(e);
        }

        private void CanClose(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CanClose();
        }

        private void OnClose(object sender, ExecutedRoutedEventArgs e)
        {
            Close();
        }

        private bool CanClose()
        {
            return this.DataContext is IFirmwareUpdateProgressViewModel && ((IFirmwareUpdateProgressViewModel)this.DataContext).IsFinished == true;
        }
    }
}
