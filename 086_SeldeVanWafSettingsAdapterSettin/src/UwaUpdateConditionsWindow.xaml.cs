/*
 * Builds a modal window owned by the application's main window and registered with the shared
 * modal helper. The window closes when the view model reports that the confirm-update command ran,
 * or through CloseAction. Alt+F4 is blocked.
 */
using System;
using System.Windows;
using System.Windows.Input;
using SeldeVan.Waf.Settings.AdapterSettings.ViewModels;
using SeldeVan.Waf.Utility.Ui;

namespace SeldeVan.Waf.Settings.AdapterSettings
{
    /// <summary>
    /// Interaction logic for UwaUpdateConditionsWindow.xaml
    /// </summary>
    public partial class UwaUpdateConditionsWindow
    {
        private UwaUpdateConditionsWindow()
        {
            this.InitializeComponent();
            this.Owner = Application.Current.MainWindow;
            this.Icon = Images.GetImageSource(Images.IconType.TorronixSymbol);
            this.WarningIcon.Source = Images.GetImageSource(Images.ImageTypeMedium.Warning);
            // The parameterless CanClose overload is passed as the helper's close check, and it
            // always allows closing.
            ModalWindowHelper.SingletonInstance.AddWindow(this, true, CanClose);
        }

        public UwaUpdateConditionsWindow(IFirmwareUpdateConditionsViewModel viewModel)
            : this()
        {
            if (viewModel == null)
                throw new ArgumentNullException("viewModel");

            // Any CloseAction the caller has already set is kept. The window's Close is assigned
            // only when none exists.
            viewModel.ConfirmUpdateCommandExecuted += (s, a) => this.Close();
            this.DataContext = viewModel;
            if (viewModel.CloseAction == null)
                viewModel.CloseAction = this.Close;
        }

        private void CanClose(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private bool CanClose()
        {
            return true;
        }

        private void OnClose(object sender, ExecutedRoutedEventArgs e)
        {
            this.Close();
        }

        private void UwaUpdateConditionsWindow_OnKeyDown_KeyDown(object sender, KeyEventArgs e)
        {
            // Alt+F4 arrives as Key.System with SystemKey F4. Marking it handled stops the
            // keyboard shortcut from closing the window.
            if (e.Key == Key.System && e.SystemKey == Key.F4)
            {
                e.Handled = true; 
            }
        }
    }
}
