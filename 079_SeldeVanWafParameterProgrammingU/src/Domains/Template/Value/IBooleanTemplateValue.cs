/*
 * Narrows the primitive template value to a settable bool.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Value
{
    public interface IBooleanTemplateValue : IPrimitiveTemplateValue
    {
        new bool Value { get; set; }
    }
}
