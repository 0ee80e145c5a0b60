/*
 * Wraps a list of J1939 readiness entries with errors and answers lookups by node id. The string
 * indexer, the public GetEnumerator and Fill throw NotSupportedException, so indexing and
 * enumeration work only through the IReadinessResults and IEnumerable<IReadiness> interfaces.
 */
using SeldeVan.Baf.Utility.Tracing;
using System;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.VehicleCom.Common.Error;
using SeldeVan.Waf.VehicleCom.Results;

namespace SeldeVan.Waf.VehicleCom.Protocols.SAEJ939.Results
{
    public class J1939ReadinessResults : Common.GenericResultsWithErrors<J1939Readiness, FaultException>, IReadinessResults
    {
        internal J1939ReadinessResults(List<J1939Readiness> readinessList) : base(readinessList)
        {
            Tracer.TraceVerboseEntered();
            errors = new List<FaultException>();
            Tracer.TraceVerboseLeaving();
        }

        internal J1939ReadinessResults(List<J1939Readiness> readinessList, List<FaultException> exList) : base(readinessList, exList)
        {
            Tracer.TraceVerboseEntered();
            // A null error list becomes an empty one.
            errors = exList ?? new List<FaultException>();
            Tracer.TraceVerboseLeaving();
        }

        public bool Contains(Entities.INodeId nodeId)
        {
            // True when any entry's NodeId equals the given id.
            return base.list.FirstOrDefault(f => f.NodeId.Equals(nodeId)) != null;
        }

        #region Obsolete

        public Entities.IReadiness this[string doid]
        {
            get { throw new System.NotSupportedException(); }
        }

        Entities.IReadiness IReadinessResults.this[int index]
        {
            get { return base.list[index]; }
        }

        public new IEnumerator<Entities.IReadiness> GetEnumerator()
        {
            // A foreach over a variable of this class type binds here and throws; cast to
            // IEnumerable<IReadiness> to iterate.
            throw new System.NotSupportedException();
        }

        #endregion

        #region IEnumerable<IReadiness> Members

        IEnumerator<Entities.IReadiness> IEnumerable<Entities.IReadiness>.GetEnumerator()
        {
            return base.list.Cast<Entities.IReadiness>().GetEnumerator();
        }

        #endregion IEnumerable Members

        #region IReadinessResults Members


        public void Fill(Entities.IVehicle vehicle)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
