/*
 * Narrows the primitive template value to a settable integer.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Value
{
    public interface IIntegerTemplateValue : IPrimitiveTemplateValue
    {
        new int Value { get; set; }
    }
}
