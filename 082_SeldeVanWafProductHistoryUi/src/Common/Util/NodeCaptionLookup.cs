/*
 * Turns node IDs into display captions using central node data fetched from the product service
 * with a single GetNodeCaptionsTask. The fetch is wrapped in Lazy and runs on the first lookup,
 * not at construction; any failure leaves an empty list. LookUpNodeCaptionFor picks a search by
 * the kind of node ID, finds a matching central node and formats its caption. When no chassis was
 * given, no data came back or no node matches, the node ID's own text is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.ProductHistory.Ui.Proxies;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductService.Services.SystemTasks;
using SeldeVan.Waf.Services.Common;
using ChassisId = SeldeVan.Waf.Common.ChassisId;

namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util
{
    internal class NodeCaptionLookup : INodeCaptionLookup
    {
        /// <summary>
        /// A Tea2Plus description equal to this value after trimming is left out of the caption.
        /// </summary>
        private const string ProductSessionDefaultValue = "N/A";

        private readonly IServiceFactory serviceFactory;
        private readonly Lazy<IList<CentralNode>> centralNodes;

        public NodeCaptionLookup(IServiceFactory serviceFactory, ChassisId chassisId, List<NodeId> nodeIds)
        {
            this.serviceFactory = serviceFactory;
            // With no chassis ID, centralNodes stays null, and every lookup falls back to the node
            // ID text without calling the service.
            if (HasChassisId(chassisId))
            {
                centralNodes = new Lazy<IList<CentralNode>>(() => CreateCentralNodeDictionary(chassisId, nodeIds));
            }
        }

        // For testability purpose
        public NodeCaptionLookup(IServiceFactory serviceFactory, Lazy<IList<CentralNode>> centralNodes)
        {
            this.serviceFactory = serviceFactory;
            this.centralNodes = centralNodes;
        }

        private bool HasChassisId(ChassisId chassisId)
        {
            return chassisId != null;
        }

        private IList<CentralNode> CreateCentralNodeDictionary(ChassisId chassisId, List<NodeId> nodeIds)
        {
            var systemRequest = CreateGetNodeCaptionsTaskRequest(nodeIds, chassisId);

            // Errors reported in the response are thrown by ExecuteSystemRequest and, like service
            // faults, end in the empty list. Because Lazy caches that list, a failed fetch is not
            // retried.
            try
            {
                var systemResponse = ExecuteSystemRequest(systemRequest);
                // The request holds one task, so its response is read at index 0 and cast to
                // GetNodeCaptionsResponse.
                var nodeCaptionResponse = (GetNodeCaptionsResponse)systemResponse.TaskResponseList[0];

                return nodeCaptionResponse.CentralNodes;
            }
            catch (System.Exception)
            {
                // ignore, and return empty
                return new List<CentralNode>();
            }
        }

        private static SystemRequest CreateGetNodeCaptionsTaskRequest(IList<NodeId> nodesToLookup, ChassisId chassisId)
        {
            // The request takes the services' own ChassisId type, so number and series are copied
            // into one.
            var newChassisId = new Waf.Services.Common.ChassisId()
            {
                ChassisNumber = chassisId.ChassisNumber,
                ChassisSeries = chassisId.ChassisSeries
            };

            return new SystemRequest
            {
                TaskList = new List<Task>
                       {
                           new GetNodeCaptionsTask
                               {
                                   Id = Guid.NewGuid().ToString(),
                                   ChassisId = newChassisId,
                                   NodeIds = nodesToLookup
                               }
                       }
            };
        }

        private SystemResponse ExecuteSystemRequest(SystemRequest systemRequest)
        {
            var serviceProxy = serviceFactory.GetProductService().Proxy;
            var systemResponse = serviceProxy.ExecuteSystemRequest(systemRequest);

            // An error on the whole response is checked before the error on the first task
            // response. Both become ApplicationException with the error's description.
            if (systemResponse.Error != null)
            {
                throw new ApplicationException(systemResponse.Error.Description);
            }

            if (systemResponse.TaskResponseList[0].Error != null)
            {
                throw new ApplicationException(systemResponse.TaskResponseList[0].Error.Description);
            }

            return systemResponse;
        }

        #region INodeCaptionLookup Members

        public string LookUpNodeCaptionFor(NodeId nodeId)
        {
            var nodeIdString = nodeId.ToString();

            // Reading Value here runs the service call on the first lookup. An empty list means
            // there is no data, so the ID text is returned.
            if (centralNodes == null || centralNodes.Value.Count == 0)
            {
                return nodeIdString;
            }

            // The checks run Tea2Plus, then J1939, then Tea2. The J1939 check comes before Tea2
            // and the Tea2 search skips J1939 central nodes, so each kind is matched only against
            // its own kind.
            var tea2PlusNodeId = nodeId as Tea2PlusNodeId;
            if (tea2PlusNodeId != null)
            {
                var foundNode = LookupTea2PlusCentralNode(tea2PlusNodeId);
                return LookupTea2PlusNodeCaption(foundNode, nodeIdString);
            }

            var j1939NodeId = nodeId as J1939NodeId;
            if (j1939NodeId != null)
            {
                var foundNode = LookupJ1939CentralNode(j1939NodeId);
                return LookupTea2NodeCaption(foundNode, nodeIdString);
            }

            var tea2NodeId = nodeId as Tea2NodeId;
            if (tea2NodeId != null)
            {
                var foundNode = LookupJ1587CentralNode(tea2NodeId);
                return LookupTea2NodeCaption(foundNode, nodeIdString);
            }

            return nodeIdString;
        }

        #endregion

        private CentralNode LookupTea2PlusCentralNode(Tea2PlusNodeId tea2PlusNodeId)
        {
            // A Tea2Plus node matches when the family, type and position of its node name are all
            // equal; the first match wins.
            var foundNode = centralNodes.Value.FirstOrDefault(n => n.NodeId is Tea2PlusNodeId
                && ((Tea2PlusNodeId)n.NodeId).NodeName.Family == tea2PlusNodeId.NodeName.Family
                && ((Tea2PlusNodeId)n.NodeId).NodeName.Type == tea2PlusNodeId.NodeName.Type
                && ((Tea2PlusNodeId)n.NodeId).NodeName.Position == tea2PlusNodeId.NodeName.Position);
            return foundNode;
        }

        private CentralNode LookupJ1939CentralNode(J1939NodeId j1939NodeId)
        {
            var foundNode = centralNodes.Value.FirstOrDefault(n => n.NodeId is J1939NodeId
                && ((J1939NodeId)n.NodeId).Mid == j1939NodeId.Mid);
            return foundNode;
        }

        private CentralNode LookupJ1587CentralNode(Tea2NodeId tea2NodeId)
        {
            var foundNode = centralNodes.Value.FirstOrDefault(n => n.NodeId is Tea2NodeId
                && !(n.NodeId is J1939NodeId) && ((Tea2NodeId)n.NodeId).Mid == tea2NodeId.Mid);
            return foundNode;
        }

        /// <summary>
        /// Example: caption type "A" with description "B" gives "A (B)", and a description of " N/A
        /// " or empty gives "A". An empty caption type is replaced by the node ID text.
        /// </summary>
        private string LookupTea2PlusNodeCaption(CentralNode node, string fallbackCaption)
        {
            if (node == null) return fallbackCaption;

            var type = string.IsNullOrEmpty(node.NodeCaption.Type) ? fallbackCaption : node.NodeCaption.Type;

            return string.IsNullOrEmpty(node.NodeDescription.Type) ? type :
                                                                     !node.NodeDescription.Type.Trim().Equals(ProductSessionDefaultValue)
                                                                         ? string.Format("{0} ({1})", type, node.NodeDescription.Type)
                                                                         : type;
        }

        private string LookupTea2NodeCaption(CentralNode node, string fallbackCaption)
        {
            if (node == null || node.NodeId == null) return fallbackCaption;

            var family = node.NodeCaption == null || string.IsNullOrEmpty(node.NodeCaption.Family) ? fallbackCaption : 
                                                                                               node.NodeCaption.Family;
            // The family, or the ID text when the family is missing, is followed by "SA" for a
            // J1939 node or "MID" otherwise, then the central node's NodeId as text, e.g. "F (SA
            // x)".
            return string.Format("{0} ({1} {2})",
                                     family,
                                     node.NodeId is J1939NodeId ? "SA" : "MID",
                                     node.NodeId);
        }
    }
}
