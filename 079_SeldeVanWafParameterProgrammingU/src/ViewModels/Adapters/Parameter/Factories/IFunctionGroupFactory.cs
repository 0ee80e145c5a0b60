/*
 * Factory contract that turns a domain parameter group into the view-model function group adapter.
 */
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter.Factories
{
    internal interface IFunctionGroupFactory
    {
        IFunctionGroup Create(IParameterGroup source);
    }
}
