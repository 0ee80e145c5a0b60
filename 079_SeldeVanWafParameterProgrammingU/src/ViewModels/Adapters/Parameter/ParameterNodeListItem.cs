/*
 * Pairs one node with the parameter list item for that node; both references are stored as given.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter
{
    internal class ParameterNodeListItem : IParameterNodeListItem
    {
        public INode Node { get; private set; }

        public IParameterListItem Parameter { get; private set; }

        internal ParameterNodeListItem(INode node, IParameterListItem parameter)
        {
            this.Node = node;
            this.Parameter = parameter;
        }
    }
}
