using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.VehicleCom.SaeJ1939.Faults
{
    /// <summary>
    /// This class implements an J1939 DTC
    /// </summary>
    public class J1939Dtc
    {
        /// <summary> Suspect Parameter Number </summary>
        int _spn;

        /// <summary> Failure Mode Identifier </summary>
        byte _fmi;

        /// <summary> Suspect Parameter Number Conversion Method </summary>
        byte _spnCm;

        /// <summary> DTC Occurrence Counter </summary>
        byte _occCounter;

        /// <summary>
        /// Construct based in an address of a J1939 message data
        /// </summary>
        /// <param name="pgnData">Bytes of a J1939 message data</param>
        public J1939Dtc(byte[] pgnData)
        {
            Tracer.TraceVerboseEntered();
            this._spn = pgnData[0] + (pgnData[1] << 8) + ((pgnData[2] >> 5) << 16);
            this._fmi = (byte)(pgnData[2] & 0x1F);
            this._spnCm = (byte)(pgnData[3] >> 7);
            this._occCounter = (byte)(pgnData[3] & 0x7F);
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Contruct based in the DTC parameters
        /// </summary>
        /// <param name="spn">Supect Parameter Number</param>
        /// <param name="fmi">Failure Mode Identifier</param>
        /// <param name="spnCm">Supect Parameter Number Conversion Method</param>
        /// <param name="occCounter">DTC Occurrence Counter</param>
        public J1939Dtc(int spn, byte fmi, byte spnCm, byte occCounter)
        {
            Tracer.TraceVerboseEntered();
            this._spn = spn;
            this._fmi = fmi;
            this._spnCm = spnCm;
            this._occCounter = occCounter;
            Tracer.TraceVerboseLeaving();
        }

        #region SPN
        public int SPN
        {
            get { return this._spn; }
        }
        #endregion

        #region FMI
        public byte FMI
        {
            get { return this._fmi; }
        }
        #endregion

        #region Counter
        public byte Counter
        {
            get { return this._occCounter; }
        }
        #endregion


        #region CM
        /// <summary>
        /// Conversion Method Interpretation
        /// </summary>
        public byte ConvertMethod
        {
            get { return this._spnCm; }
        }
        #endregion

    }
}
