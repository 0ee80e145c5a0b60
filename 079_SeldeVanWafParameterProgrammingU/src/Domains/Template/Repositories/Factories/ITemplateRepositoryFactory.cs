using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Authorization;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Repositories.Default;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template.Repositories.Factories
{
    internal interface ITemplateRepositoryFactory
    {
        ITemplateRepository Create();
    }
}
