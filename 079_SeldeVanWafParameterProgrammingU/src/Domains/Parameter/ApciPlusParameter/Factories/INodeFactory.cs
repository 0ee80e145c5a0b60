/*
 * Turns a product service logical node into the domain node interface.
 */
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Factories
{
    internal interface INodeFactory
    {
        INode Create(LogicalNode node);
    }
}
