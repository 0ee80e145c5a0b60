using System.Diagnostics.CodeAnalysis;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Views.UserControls
{
    /// <summary>The filter bar over a parameter list; its DataContext is an IParameterFilteringViewModel.</summary>
    [ExcludeFromCodeCoverage]
    internal partial class ParameterFilteringUserControl
    {
        public ParameterFilteringUserControl()
        {
            this.InitializeComponent();
        }
    }
}
