/*
 * A settable double template value that carries the unit id and the unit caption.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Value
{
    public interface IDoubleTemplateValue : IPrimitiveTemplateValue
    {
        new double Value { get; set; }
        string UnitId { get; }
        string UnitCaption { get; }        
    }
}
