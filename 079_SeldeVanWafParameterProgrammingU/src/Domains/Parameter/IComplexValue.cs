namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter
{
    /// <summary>A value made of other values (array, struct).</summary>
    internal interface IComplexValue : IValue
    {
    }
}
