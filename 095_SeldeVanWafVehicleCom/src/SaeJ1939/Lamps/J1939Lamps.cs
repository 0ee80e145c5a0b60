/*
 * Decodes the first two bytes of a lamp field into four lamps, each reading its own two-bit pair,
 * and keeps a copy of those two bytes.
 */
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.VehicleCom.SaeJ1939.Lamps
{
    /// <summary>
    /// Store status for the different lamps of the J1939 standard
    /// </summary>
    public class J1939Lamps
    {
        private byte[] _data;

        private MilLamp _mil;
        private StopLamp _rsl;
        private WarningLamp _awl;
        private ProtectLamp _pl;

        public J1939Lamps(byte[] data)
        {
            Tracer.TraceVerboseEntered();
            this._mil = new MilLamp(data);
            this._rsl = new StopLamp(data);
            this._awl = new WarningLamp(data);
            this._pl = new ProtectLamp(data);

            // Only the first two bytes are kept, and data must hold at least two or indexing
            // throws. Example: data[0] = 0x44 marks the malfunction indicator and amber warning
            // lamps active.
            this._data = new byte[2];
            this._data[0] = data[0];
            this._data[1] = data[1];
            Tracer.TraceVerboseLeaving();
        }

        public J1939Lamp MalfunctionIndicatorLamp
        {
            get { return this._mil; }
        }

        public J1939Lamp AmberWarningLamp
        {
            get { return this._awl; }
        }

        public J1939Lamp RedStopLamp
        {
            get { return this._rsl; }
        }

        public J1939Lamp ProtectLamp
        {
            get { return this._pl; }
        }

        public byte[] data
        {
            get { return this._data; }
        }
    }
}
