using System.Windows.Controls;

namespace SeldeVan.Installer.GUI.PageViews
{
    public partial class ClupServiceModeView : UserControl
    {
        public ClupServiceModeView()
        {
            InitializeComponent();
        }
    }
}
