/*
 * A template value built from items, where each item has an identifier and its own template value,
 * so values can nest.
 */
using System.Collections.Generic;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Value
{
    public interface IComplexTemplateValue : ITemplateValue
    {
        IEnumerable<IComplexTemplateValueItem> Items { get; }        
    }

    public interface IComplexTemplateValueItem
    {
        string Identifier { get; }
        ITemplateValue Value { get; }
    }
}
