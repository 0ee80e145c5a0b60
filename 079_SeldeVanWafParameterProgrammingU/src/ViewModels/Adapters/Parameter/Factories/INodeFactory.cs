/*
 * Factory contract that maps a domain node to the view-model adapter INode of the same name.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter.Factories
{
    internal interface INodeFactory
    {
        INode CreateNode(Domains.Parameter.INode source);
    }
}
