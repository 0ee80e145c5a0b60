/*
 * Pairs a node with a value for that node.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter
{
    internal interface INodeValue
    {
        INode Node { get; }
        IValue Value { get; }
    }
}
