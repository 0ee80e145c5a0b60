using System.Windows.Controls;

namespace SeldeVan.Installer.GUI.PageViews
{
    public partial class ErrorView : UserControl
    {
        public ErrorView()
        {
            InitializeComponent();
        }
    }
}
