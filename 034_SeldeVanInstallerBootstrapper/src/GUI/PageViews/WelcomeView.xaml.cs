using System.Windows.Controls;

namespace SeldeVan.Installer.GUI.PageViews
{
    public partial class WelcomeView : UserControl
    {
        public WelcomeView()
        {
            InitializeComponent();
        }
    }
}
