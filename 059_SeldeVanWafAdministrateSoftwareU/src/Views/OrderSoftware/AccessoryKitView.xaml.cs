/*
 * Code-behind for a WPF user control that only loads the layout and bindings defined in its XAML.
 */
namespace SeldeVan.Waf.AdministrateSoftware.Ui.Views.OrderSoftware
{
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for AccessoryKitView.xaml
    /// </summary>
    public partial class AccessoryKitView : UserControl
    {
        public AccessoryKitView()
        {
            this.InitializeComponent();
        }
    }
}
