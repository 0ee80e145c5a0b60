/*
 * Modal warning window exposed through IDialogService. ShowDialog attaches it to an owner, sets
 * the data context and blocks. Its command handlers either close it or open one business service
 * and close another before closing. Both command types are always executable, so the commands are
 * never disabled.
 */
using System.Windows;
using System.Windows.Input;
using SeldeVan.Baf.Utility;
using SeldeVan.Waf.AdministrateSoftware.Ui.Common.Services;
using SeldeVan.Waf.AdministrateSoftware.Ui.ViewModels;
using SeldeVan.Waf.Utility.Ui;
using UiActionControl = SeldeVan.Baf.Utility.Utilities.UiActionControl;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Views.Controls
{
    /// <summary>
    /// Interaction logic for WrongTechnologyDialog.xaml
    /// </summary>
    public partial class WrongTechnologyDialog : IDialogService
    {
        public WrongTechnologyDialog()
        {
            InitializeComponent();
            this.Icon = Images.GetImageSource(Images.IconType.Main);
            this.WarningIcon.Source = Images.GetImageSource(Images.ImageTypeLarge.Warning);
        }

        private void CanClose(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void OnClose(object sender, ExecutedRoutedEventArgs e)
        {
            this.Close();
        }

        private void OpenCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        /// <summary>
        /// Asks UiActionControl to open the business service named "R003_VPRO_ASW" and close the
        /// one named "R003_AS", using the identifiers as they stand. It then closes the dialog.
        /// </summary>
        private void OpenExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            UiActionControl actionControl = new UiActionControl();
            actionControl.OpenBusinessService("R003_VPRO_ASW", true);
            actionControl.CloseBusinessService("R003_AS");
            this.Close();
        }

        /// <summary>
        /// Applies the given data context and blocks until the window is closed. It returns true no
        /// matter how the dialog was closed.
        /// </summary>
        public bool ShowDialog(object dataContext)
        {
            if (this.Owner == null)
            {
                this.Owner = Application.Current.MainWindow;
                this.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }

            this.Topmost = false;
            this.DataContext = dataContext;

            this.ShowDialog();
            return true;
        }

        public void CloseDialog()
        {
            this.Close();
        }
    }
}
