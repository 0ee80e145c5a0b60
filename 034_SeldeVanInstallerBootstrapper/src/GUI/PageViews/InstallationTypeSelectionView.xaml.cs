using System.Windows.Controls;

namespace SeldeVan.Installer.GUI.PageViews
{
    public partial class InstallationTypeSelectionView : UserControl
    {
        public InstallationTypeSelectionView()
        {
            InitializeComponent();
        }
    }
}
