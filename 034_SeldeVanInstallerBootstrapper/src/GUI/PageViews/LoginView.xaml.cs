using System.Windows.Controls;

namespace SeldeVan.Installer.GUI.PageViews
{
    public partial class LoginView : UserControl
    {
        public LoginView()
        {
            InitializeComponent();
        }
    }
}
