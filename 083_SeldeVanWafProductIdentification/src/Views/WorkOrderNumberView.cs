/*
 * Binds the work-order number form to the given view model. It closes the parent window with true
 * once the view model raises ConfirmUpdateCommandExecuted, and focuses the text box when the view
 * is built.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;
using SeldeVan.Waf.Common.ExtensionMethods;
using SeldeVan.Waf.ProductIdentification.Ui.ViewModels;

namespace SeldeVan.Waf.ProductIdentification.Ui.Views
{
    [ExcludeFromCodeCoverage]
    public partial class WorkOrderNumberView : UserControl
    {
        public WorkOrderNumberView(IWorkOrderNumberViewModel workOrderNumberVM)
        {
            InitializeComponent();

            this.DataContext = workOrderNumberVM;

            // The handler ignores its sender and arguments, so any raise of the event closes the
            // window.
            workOrderNumberVM.ConfirmUpdateCommandExecuted += (s, a) => { this.CloseParentWindow(true); };

            WorkOrderNumberTextBox.Focus();
        }
    }
}
