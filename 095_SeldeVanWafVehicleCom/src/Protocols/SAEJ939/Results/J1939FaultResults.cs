/*
 * Collects J1939 faults with any errors and, optionally, lamp states keyed by a byte. Fill copies
 * the faults into a vehicle, and lookups by node id scan the list. Indexing by position and
 * enumeration as IFault go through the interfaces.
 */
using SeldeVan.Baf.Utility.Tracing;
using System;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.VehicleCom.Common.Error;
using SeldeVan.Waf.VehicleCom.Entities;
using SeldeVan.Waf.VehicleCom.Results;
using SeldeVan.Waf.VehicleCom.SaeJ1939.Faults;
using SeldeVan.Waf.VehicleCom.SaeJ1939.Lamps;

namespace SeldeVan.Waf.VehicleCom.Protocols.SAEJ939.Results
{
    public class J1939FaultResults : Common.GenericResultsWithErrors<J1939Fault, FaultException>, IFaultResults
    {
        internal J1939FaultResults(List<J1939Fault> faultList) : base(faultList)
        {
            Tracer.TraceVerboseEntered();
            errors = new List<FaultException>();
            Tracer.TraceVerboseLeaving();
        }

        internal J1939FaultResults(List<J1939Fault> faultList, Dictionary<byte, J1939Lamps> lamps)
            : base(faultList)
        {
            Tracer.TraceVerboseEntered();
            errors = new List<FaultException>();
            // The lamp map given here replaces the empty one from the field initializer. The other
            // constructors keep that empty map, so Lamps is non-null there, but here it is
            // whatever the caller passed, including null.
            this.lamps = lamps;
            Tracer.TraceVerboseLeaving();
        }

        internal J1939FaultResults(List<J1939Fault> faultList, List<FaultException> exList)
            : base(faultList, exList)
        {
            Tracer.TraceVerboseEntered();
            errors = exList ?? new List<FaultException>();
            Tracer.TraceVerboseLeaving();
        }

        #region IFaultResults Members

        public bool Contains(INodeId nodeId)
        {
            // True when some fault's NodeId equals the given id; the scan stops at the first
            // match.
            return base.list.FirstOrDefault(f => f.NodeId.Equals(nodeId)) != null;
        }

        private readonly Dictionary<byte, J1939Lamps> lamps = new Dictionary<byte, J1939Lamps>();

        public Dictionary<byte, J1939Lamps> Lamps
        {
            get { return lamps; }
        }

        public void Fill(INode node)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Appends each fault in list order to the vehicle's fault collection without removing or
        /// checking anything first, so the effect of a repeated call depends on that collection.
        /// </summary>
        public void Fill(IVehicle vehicle)
        {
            Tracer.TraceVerboseEntered();

            foreach (var item in base.list)
            {
                vehicle.Faults.Add(item);
            }

            Tracer.TraceVerboseLeaving();
        }

        #endregion

        #region IEnumerator<IFault> Members

        IEnumerator<IFault> IEnumerable<IFault>.GetEnumerator()
        {
            return base.list.Cast<IFault>().GetEnumerator();
        }

        #endregion

        #region IFaultResults Members

        /// <summary>
        /// This method is supposed to be obsolete so will not do anything meaningful.
        /// </summary>
        public new IFault this[string doid]
        {
            get { throw new System.NotSupportedException(); }
        }

        IFault IFaultResults.this[int index]
        {
            // Available only through IFaultResults; an index outside the list throws.
            get { return base.list[index]; }
        }

        #endregion
    }
}
