namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter
{
    /// <summary>A string value that holds a password.</summary>
    internal interface IPasswordValue : IStringValue
    {
    }
}
