/*
 * Wraps a list of J1939 calibrations with an error list and answers lookups by node id. The string
 * indexer, the public GetEnumerator and Fill throw NotSupportedException. Items are reachable by
 * index and by enumeration only through the ICalibrationResults and IEnumerable<ICalibration>
 * interfaces.
 */
using SeldeVan.Baf.Utility.Tracing;
using System;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.VehicleCom.Common.Error;
using SeldeVan.Waf.VehicleCom.Results;

namespace SeldeVan.Waf.VehicleCom.Protocols.SAEJ939.Results
{
    public class J1939CalibrationResults : Common.GenericResultsWithErrors<J1939Calibration, FaultException>, ICalibrationResults
    {
        internal J1939CalibrationResults(List<J1939Calibration> calibrationList) : base(calibrationList)
        {
            Tracer.TraceVerboseEntered();
            errors = new List<FaultException>();
            Tracer.TraceVerboseLeaving();
        }

        internal J1939CalibrationResults(List<J1939Calibration> calibrationList, List<FaultException> exList) : base(calibrationList, exList)
        {
            Tracer.TraceVerboseEntered();
            // A null error list is replaced by an empty one, so errors is set after either
            // constructor.
            errors = exList ?? new List<FaultException>();
            Tracer.TraceVerboseLeaving();
        }

        public bool Contains(Entities.INodeId nodeId)
        {
            // True when at least one calibration has an equal NodeId; the search stops at the
            // first match.
            return base.list.FirstOrDefault(c => c.NodeId.Equals(nodeId)) != null;
        }

        #region Obsolete

        public new Entities.ICalibration this[string doid]
        {
            get { throw new System.NotSupportedException(); }
        }

        Entities.ICalibration ICalibrationResults.this[int index]
        {
            get { return base.list[index]; }
        }

        /// <summary>
        /// A foreach over a variable typed as this class binds to this method and throws, so
        /// iterate through IEnumerable&lt;ICalibration&gt; instead.
        /// </summary>
        public new IEnumerator<J1939Calibration> GetEnumerator()
        {
            throw new System.NotSupportedException();
        }

        #endregion

        #region IEnumerable<ICalibration> Members

        IEnumerator<Entities.ICalibration> IEnumerable<Entities.ICalibration>.GetEnumerator()
        {
            return base.list.Cast<Entities.ICalibration>().GetEnumerator();
        }

        #endregion IEnumerable Members

        #region ICalibrationResults Members


        public void Fill(Entities.IVehicle vehicle)
        {
            throw new NotSupportedException();
        }

        #endregion
    }
}
