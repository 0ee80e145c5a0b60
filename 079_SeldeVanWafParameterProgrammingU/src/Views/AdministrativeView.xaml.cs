namespace SeldeVan.Waf.ParameterProgramming.Ui.Views
{
    internal partial class AdministrativeView
    {
    }
}
