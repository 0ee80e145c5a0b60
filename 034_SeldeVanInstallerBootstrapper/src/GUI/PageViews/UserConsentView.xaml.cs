using System.Windows.Controls;

namespace SeldeVan.Installer.GUI.PageViews
{
    public partial class UserConsentView : UserControl
    {
        public UserConsentView()
        {
            InitializeComponent();
        }
    }
}
