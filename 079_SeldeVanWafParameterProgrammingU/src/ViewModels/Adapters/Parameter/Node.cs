/*
 * Copies a domain node's id and names into a view-model node, putting a localized text and a space
 * before the short name when the node is a Tea2NodeAdapter.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter
{
    using ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.Nodes;
    using ParameterProgramming.Ui.Common.Resources;
    using Domains = SeldeVan.Waf.ParameterProgramming.Ui.Domains;

    internal class Node : INode
    {
        public string Name { get; private set; }

        public string Code { get; private set; }

        public string ShortName { get; private set; }

        public string FullName { get; private set; }

        public Node(Domains.Parameter.INode node)
        {
            Code = node.Id;
            // Example: a short name "X" on a Tea2NodeAdapter becomes the resource text, a space
            // and "X"; any other node keeps "X".
            ShortName = string.Format("{0}{1}",
                node is Tea2NodeAdapter ? string.Format("{0} ", UiTexts.strMid) : string.Empty,
                node.ShortName);
            Name = node.Name;
            FullName = node.FullName;
        }
    }
}
