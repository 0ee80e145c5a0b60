/*
 * Builds a NodeCaptionLookup for a chassis and a set of node IDs, passing on the factory's service
 * factory.
 */
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.ProductHistory.Ui.Proxies;
using SeldeVan.Waf.Services.Common;
using ChassisId = SeldeVan.Waf.Common.ChassisId;

namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util
{
    internal class NodeCaptionLookupFactory : INodeCaptionLookupFactory
    {
        private readonly IServiceFactory serviceFactory;

        public NodeCaptionLookupFactory(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory;
        }

        public INodeCaptionLookup Create(ChassisId chassisId, IEnumerable<NodeId> nodeIdsToLookUp)
        {
            // ToList copies the IDs when Create is called, so later changes to the source sequence
            // don't reach the request. A null sequence throws ArgumentNullException.
            return new NodeCaptionLookup(serviceFactory, chassisId, nodeIdsToLookUp.ToList());
        }
    }
}
