/*
 * Code-behind for a WPF user control that only loads the layout and bindings defined in its XAML.
 */
namespace SeldeVan.Waf.AdministrateSoftware.Ui.Views.OrderSoftware
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for LanguageView.xaml
    /// </summary>
    public partial class LanguageView : UserControl
    {
        public LanguageView()
        {
            this.InitializeComponent();
        }
    }
}
