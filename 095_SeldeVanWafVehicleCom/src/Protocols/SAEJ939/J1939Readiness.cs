/*
 * Holds the readiness data reported by one J1939 node. This covers active and previously active
 * trouble code counts, OBD compliance, distances and warm-ups since codes were cleared or the MIL
 * came on, engine-run times, and per-monitor status. Every value is a settable property that the
 * caller fills. The node id is fixed at construction.
 */
using SeldeVan.Waf.VehicleCom.SaeJ1939;
using SeldeVan.Waf.VehicleCom.SaeJ1939.Readiness;
using SeldeVan.Waf.VehicleCom.Entities;
using System;
using System.Collections.Generic;

namespace SeldeVan.Waf.VehicleCom.Protocols.SAEJ939
{
    public class J1939Readiness : IReadiness
    {
        #region Fields
        private J1939NodeId _nodeId;
        #endregion

        #region Properties
        public string Caption { get; set; }

        public Int32 ActiveTroubleCodes { get; set; }

        public Int32 PreviouslyActiveTroubleCodes { get; set; }

        public ObdComplianceStruct ObdCompliance { get; set; }

        public Int32 DistanceTraveledMilActivated { get; set; }

        public Int32 DistanceSinceDtcsCleared { get; set; }

        public Int32 WarmupsSinceDtcsCleared { get; set; }

        public TimeSpan MinutesEngineRunMilActivated { get; set; }

        public TimeSpan TimeSinceTroubleCodesCleared { get; set; }

        public TimeSpan TimeSinceEngineStart { get; set; }

        public List<J1939MonitorStatus> MonitorsStatus { get; set; }
        #endregion
        #region ctor

        public J1939Readiness(J1939NodeId nodeId)
        {
            Baf.Utility.Tracing.Tracer.TraceVerboseEntered();
            this._nodeId = nodeId;
            // Only the monitor list is created up front, so callers can add statuses directly. The
            // other values keep their defaults (0, TimeSpan.Zero, null caption) until they are
            // assigned.
            MonitorsStatus = new List<J1939MonitorStatus>();
            Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();
        }

        #endregion

        #region Methods

        public object Clone()
        {
            return null;
        }

        /// <summary>
        /// Anything that is not a J1939Readiness becomes null and compares unequal. Otherwise
        /// object's reference equality applies.
        /// </summary>
        public override bool Equals(object other)
        {
            return base.Equals(other as J1939Readiness);
        }
        #endregion

        #region IElement Members

        public J1939NodeId NodeId
        {
            get { return _nodeId; }
        }
        #endregion
    }
}
