using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace SeldeVan.Waf.ProductIdentification.Ui.Views.Controls
{
    /// <summary>
    /// Software and data components of a control unit, product against central (rows: Module, Physical, Central).
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class SoftwareComponentGridControl : UserControl
    {
        public SoftwareComponentGridControl()
        {
            InitializeComponent();
        }
    }
}
