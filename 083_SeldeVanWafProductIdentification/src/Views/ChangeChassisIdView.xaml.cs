/*
 * Code-behind for the chassis id change dialog. It binds the view model, passes true to the
 * CloseParentWindow extension when the view model raises ConfirmUpdateCommandExecuted, and gives
 * the OK button keyboard focus.
 */
#region

using System.Windows;
using System.Windows.Controls;
using SeldeVan.Waf.Common.ExtensionMethods;
using SeldeVan.Waf.ProductIdentification.Ui.ViewModels;

#endregion

namespace SeldeVan.Waf.ProductIdentification.Ui.Views {
    /// <summary>
    ///     Interaction logic for ChangeChassisIdView.xaml
    /// </summary>
    public partial class ChangeChassisIdView {
        public ChangeChassisIdView(ChangeChassisIdViewModel changeChassisIdViewModel) {
            DataContext = changeChassisIdViewModel;
            InitializeComponent();
            changeChassisIdViewModel.ConfirmUpdateCommandExecuted += (s, a) => this.CloseParentWindow(true);
            // This must follow InitializeComponent, which creates OkButton.
            OkButton.Focus();
        }
    }
}
