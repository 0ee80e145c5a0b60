/*
 * Binds the chassis-id creation view to a ChangeChassisIdViewModel and, when that view model
 * raises ConfirmUpdateCommandExecuted, calls CloseParentWindow with true on this view.
 */
using SeldeVan.Waf.ProductIdentification.Ui.ViewModels;
using SeldeVan.Waf.Common.ExtensionMethods;
using SeldeVan.Waf.ProductIdentification.Ui.Views.Controls;

namespace SeldeVan.Waf.ProductIdentification.Ui.Views
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Interaction logic for CreateChassisIdView.xaml
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class CreateChassisIdView
    {
        public CreateChassisIdView(ChangeChassisIdViewModel changeChassisIdViewModel)
        {
            this.DataContext = changeChassisIdViewModel;

            // The lambda captures this view, so the view model holds a reference to the view for
            // as long as this subscription stands.
            changeChassisIdViewModel.ConfirmUpdateCommandExecuted += (s, a) =>
            {
                this.CloseParentWindow(true);
            };

            InitializeComponent();
        }
    }
}
