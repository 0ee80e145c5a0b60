/*
 * Narrows the primitive template value to a settable string.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Value
{
    public interface IStringTemplateValue : IPrimitiveTemplateValue
    {
        new string Value { get; set; }
    }
}
