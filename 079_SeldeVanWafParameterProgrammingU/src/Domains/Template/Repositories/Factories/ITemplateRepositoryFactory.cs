/*
 * Creates a template repository without any arguments.
 */
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Authorization;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Repositories.Factories
{
    internal interface ITemplateRepositoryFactory
    {
        ITemplateRepository Create();
    }
}
