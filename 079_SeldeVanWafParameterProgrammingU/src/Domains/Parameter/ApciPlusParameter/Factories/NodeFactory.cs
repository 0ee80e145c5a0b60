/*
 * Wraps a logical node in an adapter chosen by the runtime type of its NodeId. A Tea2NodeId gets a
 * Tea2 adapter and a Tea2PlusNodeId gets a Tea2Plus adapter.
 */
using System;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.Nodes;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Factories
{
  internal sealed class NodeFactory : INodeFactory
  {
    public INode Create(LogicalNode node)
    {
      if (node == null)
      {
        throw new ArgumentNullException("node");
      }

      if (node.NodeId is Tea2NodeId)
      {
        return new Tea2NodeAdapter(node);
      }

      if (node.NodeId is Tea2PlusNodeId)
      {
        return new Tea2PlusNodeAdapter(node);
      }

      // Reached when the NodeId is neither id type. The message embeds the node's ToString output.
      throw new InvalidOperationException(string.Format("Unknown node architecture {0}", node));
    }
  }
}
