/*
 * Wraps a list of J1939 nodes with any errors. It answers whether a node id is present, copies the
 * nodes into a vehicle, and gives indexed access through INodeResults.
 */
using SeldeVan.Baf.Utility.Tracing;
using System;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.VehicleCom.Common.Error;
using SeldeVan.Waf.VehicleCom.Entities;
using SeldeVan.Waf.VehicleCom.Results;

namespace SeldeVan.Waf.VehicleCom.Protocols.SAEJ939.Results
{
    internal class J1939NodeResults : Common.GenericResultsWithErrors<J1939Node, FaultException>, INodeResults
    {
        internal J1939NodeResults(List<J1939Node> nodeList) : base(nodeList)
        {
            Tracer.TraceVerboseEntered();
            errors = new List<FaultException>();
            Tracer.TraceVerboseLeaving();
        }

        internal J1939NodeResults(List<J1939Node> nodeList, List<FaultException> exList) : base(nodeList, exList)
        {
            Tracer.TraceVerboseEntered();
            errors = exList ?? new List<FaultException>();
            Tracer.TraceVerboseLeaving();
        }

        #region INodeResults Members

        public bool Contains(INodeId nodeId)
        {
            Tracer.TraceVerboseEntered();

            // Compares each node's Id; an empty list gives false.
            var result = base.list.Any(x => x.Id.Equals(nodeId));

            Tracer.TraceVerboseLeaving();

            return result;
        }

        public void Fill(IVehicle vehicle)
        {
            Tracer.TraceVerboseEntered();

            foreach (var item in base.list)
            {
                // Appends every node to the vehicle's node collection in list order without
                // checking what is already there.
                vehicle.Nodes.Add(item);
            }

            Tracer.TraceVerboseLeaving();
        }

        INode INodeResults.this[int index]
        {
            get
            {
                // An index outside the list throws.
                return base.list[index];
            }
        }

        #endregion
    }
}
