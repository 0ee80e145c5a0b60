namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Value
{
    /// <summary>A value stored in a template (primitive or complex).</summary>
    public interface ITemplateValue
    {
    }
}
