/*
 * WPF code-behind for a user control that adds no logic beyond loading the content its XAML markup
 * defines.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Controls;

namespace SeldeVan.Waf.ProductIdentification.Ui.Views.Controls
{
    /// <summary>
    /// Interacts with logic for HardwareComponentGridControl.xaml
    /// </summary>
    [ExcludeFromCodeCoverage]
    public partial class HardwareComponentGridControl : UserControl
    {
        public HardwareComponentGridControl()
        {
            // Builds the XAML-declared element tree; nothing in the control is usable until this
            // runs.
            InitializeComponent();
        }
    }
}
