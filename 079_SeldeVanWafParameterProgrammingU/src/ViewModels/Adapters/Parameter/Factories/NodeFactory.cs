/*
 * Caches one Node wrapper per domain node, matching on the wrapper's Code against the source's Id,
 * so repeated requests return the same object.
 */
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;

namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter.Factories
{
    class NodeFactory : INodeFactory
    {
        /// <summary>
        /// Never cleared, so cached wrappers live as long as this factory.
        /// </summary>
        private readonly List<INode> nodes = new List<INode>();

        public INode CreateNode(SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.INode source)
        {
            // Linear scan; throws if two cached wrappers share a Code.
            INode node = nodes.SingleOrDefault(n => n.Code == source.Id);
            if(node == null)
            {
                node = new Node(source);
                this.nodes.Add(node);
            }
            return node;
        }
    }
}
