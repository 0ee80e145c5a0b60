namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter
{
    internal interface IParameterListItem : IParameterValueItem, IBindableToList
    {
        string ItemToolTip { get; }
    }
}
