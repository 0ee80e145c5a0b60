/*
 * Holds the calibration verification number and calibration identification read from one J1939
 * node, keyed by that node's id; callers fill both values through the setters after construction.
 */
using SeldeVan.Waf.VehicleCom.Entities;
using SeldeVan.Waf.VehicleCom.SaeJ1939;
using System;

namespace SeldeVan.Waf.VehicleCom.Protocols.SAEJ939
{
    public class J1939Calibration : ICalibration
    {
        #region Fields

        private J1939NodeId _nodeId;
        private UInt32 _calibrationVerificationNumber;
        private string _calibrationIdentification;

        #endregion

        #region Properties

        public UInt32 CalibrationVerificationNumber
        {
            get { return _calibrationVerificationNumber; }
            set { _calibrationVerificationNumber = value; }
        }

        public string CalibrationIdentification
        {
            get { return _calibrationIdentification; }
            set { _calibrationIdentification = value; }
        }
        #endregion

        #region ctor

        public J1939Calibration(J1939NodeId nodeId)
        {
            Baf.Utility.Tracing.Tracer.TraceVerboseEntered();
            _nodeId = nodeId;

            // Both values start neutral, zero and an empty string, so the getters return something
            // even before they are set.
            _calibrationVerificationNumber = 0;
            _calibrationIdentification = String.Empty;
            Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();
        }
        #endregion

        #region Methods

        public object Clone()
        {
            return null;
        }

        /// <summary>
        /// The cast turns any object that is not a J1939Calibration into null, which then compares
        /// unequal. The base class here is object, so equality is by reference: two instances with
        /// the same values are still different.
        /// </summary>
        public override bool Equals(object other)
        {
            return base.Equals(other as J1939Calibration);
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
