using System;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.VehicleCom.Entities;
using SeldeVan.Waf.VehicleCom.Protocols.SAEJ939;

namespace SeldeVan.Waf.VehicleCom.SaeJ1939.Faults
{
    /// <summary>
    /// This structure is an J1939 implementation of a fault id
    /// </summary>
    public struct J1939FaultId : IFaultId
    {
        /// <summary> Failure Mode Identifier </summary>
        private byte _fmi;

        /// <summary> The fault identifier </summary>
        private int _identifier;

        /// <summary>
        /// Construct based on SPN address
        /// and failure mode identifier
        /// </summary>
        /// <param name="fmi">Failure mode identifier</param>
        /// <param name="identifier">Fault identifier</param>
        public J1939FaultId(byte fmi, int identifier)
        {
            Tracer.TraceVerboseEntered();
            this._fmi = fmi;
            this._identifier = identifier;
            Tracer.TraceVerboseLeaving();
        }

        /// <summary> Failure Mode Identifier </summary>
        public byte Fmi
        {
            get { return this._fmi; }
        }

        public int Identifier
        {
            get { return this._identifier; }
        }

        /// <summary>
        /// Equivalent to J1939 DTC
        /// </summary>
        public override string ToString()
        {
            return String.Format("{0} FMI:{1}", this._identifier, this._fmi);
        }

    }
}
