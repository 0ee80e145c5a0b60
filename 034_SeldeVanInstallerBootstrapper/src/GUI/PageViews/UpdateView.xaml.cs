using System.Windows.Controls;

namespace SeldeVan.Installer.GUI.PageViews
{
    public partial class UpdateView : UserControl
    {
        public UpdateView()
        {
            InitializeComponent();
        }
    }
}
