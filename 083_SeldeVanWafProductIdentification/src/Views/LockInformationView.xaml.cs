/*
 * Hosts the lock information view and uses the supplied ILockInformationViewModel as its data
 * context, assigned after the XAML is loaded.
 */
namespace SeldeVan.Waf.ProductIdentification.Ui.Views
{
    using System.Diagnostics.CodeAnalysis;
    using SeldeVan.Waf.ProductIdentification.Ui.ViewModels;

    /// <summary>
    /// Interaction logic for LockInformationView.xaml
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class LockInformationView
    {
        public LockInformationView(ILockInformationViewModel viewModel)
        {
            InitializeComponent();

            DataContext = viewModel;
        }
    }
}
