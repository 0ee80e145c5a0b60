/*
 * A template value holding a single untyped value, which subtypes narrow.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Value
{
    public interface IPrimitiveTemplateValue : ITemplateValue
    {
        object Value { get; }
    }
}
