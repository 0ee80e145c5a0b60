using System.Diagnostics.CodeAnalysis;
using SeldeVan.Waf.ParameterProgramming.Ui.Common.Resources;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Views.UserControls
{
    /// <summary>The control units (nodes) of the parameter shown in the details view.</summary>
    [ExcludeFromCodeCoverage]
    internal partial class ParameterControlUnitsUserControl
    {
        public ParameterControlUnitsUserControl()
        {
            this.InitializeComponent();
            this.ParameterControlUnitsHeaderTextBlock.Text = UiTexts.hdrParameterControlUnits;
        }
    }
}
