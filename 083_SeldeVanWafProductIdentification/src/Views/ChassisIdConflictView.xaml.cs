/*
 * Code-behind for the chassis id conflict view, which shares ChangeChassisIdViewModel with the
 * change dialog. The confirm handler is subscribed before the XAML loads, and this view sets no
 * initial focus.
 */
#region

using System.Windows;
using System.Windows.Controls;
using SeldeVan.Waf.Common.ExtensionMethods;
using SeldeVan.Waf.ProductIdentification.Ui.ViewModels;

#endregion

namespace SeldeVan.Waf.ProductIdentification.Ui.Views {
    /// <summary>
    ///     Interaction logic for ChassisIdConflictView.xaml
    /// </summary>
    public partial class ChassisIdConflictView {
        public ChassisIdConflictView(ChangeChassisIdViewModel changeChassisIdViewModel) {
            DataContext = changeChassisIdViewModel;
            changeChassisIdViewModel.ConfirmUpdateCommandExecuted += (s, a) => this.CloseParentWindow(true);
            InitializeComponent();
        }
    }
}
