/*
 * Produces a template value from a parameter.
 */
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Value.Factories
{
    internal interface ITemplateValueFactory
    {
        ITemplateValue CreateTemplateValue(IParameter source);
    }
}
