using System.Windows.Controls;

namespace SeldeVan.Installer.GUI.PageViews
{
    public partial class FinishedView : UserControl
    {
        public FinishedView()
        {
            InitializeComponent();
        }
    }
}
