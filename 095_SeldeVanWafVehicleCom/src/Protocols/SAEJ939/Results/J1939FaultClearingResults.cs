/*
 * Result of a fault clearing run: the nodes that acknowledged plus any errors, with lookup by node
 * id, access by index and enumeration as INode.
 */
using SeldeVan.Baf.Utility.Tracing;
using System;
using System.Collections.Generic;
using SeldeVan.Waf.VehicleCom.Common.Error;
using SeldeVan.Waf.VehicleCom.Entities;
using SeldeVan.Waf.VehicleCom.Results;

namespace SeldeVan.Waf.VehicleCom.Protocols.SAEJ939.Results
{
    internal class J1939FaultClearingResults : Common.GenericResultsWithErrors<J1939Node, FaultException>, IFaultClearingResults
    {
        internal J1939FaultClearingResults(List<J1939Node> nodeList) : base(nodeList)
        {
            Tracer.TraceVerboseEntered();
            errors = new List<FaultException>();
            Tracer.TraceVerboseLeaving();
        }

        internal J1939FaultClearingResults(List<J1939Node> nodeList, List<FaultException> exList) : base(nodeList, exList)
        {
            Tracer.TraceVerboseEntered();
            // A null error list is replaced by an empty one.
            errors = exList ?? new List<FaultException>();
            Tracer.TraceVerboseLeaving();
        }

        #region IFaultClearingResults Members

        public bool Contains(Entities.INodeId nodeId)
        {
            Tracer.TraceVerboseEntered();
            var result = false;

            foreach (var item in base.list)
            {
                // Matches on each node's Id and stops at the first equal entry; an empty list
                // gives false.
                if (item.Id.Equals(nodeId))
                {
                    result = true;
                    break;
                }
            }

            Tracer.TraceVerboseLeaving();

            return result;
        }

        public Entities.INode this[int index]
        {
            get
            {
                // Indexes straight into the node list, so an index outside 0 to Count - 1 throws.
                return base.list[index];
            }
        }

        public new IEnumerator<Entities.INode> GetEnumerator()
        {
            // Enumerates a converted copy, so changes to the node list after this call do not
            // affect the running enumeration.
            var itemList = list.ConvertAll<Entities.INode>(delegate (J1939Node item) { return item; });
            return itemList.GetEnumerator();
        }

        #endregion
    }
}
