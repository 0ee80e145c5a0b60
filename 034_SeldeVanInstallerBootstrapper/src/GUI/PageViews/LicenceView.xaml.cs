using System.Windows.Controls;

namespace SeldeVan.Installer.GUI.PageViews
{
    public partial class LicenceView : UserControl
    {
        public LicenceView()
        {
            InitializeComponent();
        }
    }
}
