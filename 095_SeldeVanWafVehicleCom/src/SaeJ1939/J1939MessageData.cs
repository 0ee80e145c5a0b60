using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.VehicleCom.SaeJ1939
{
    /// <summary>
    /// Encapsulation of J1939 message data
    /// </summary>
    public class J1939MessageData
    {
        /// <summary> Message data buffer </summary>
        private byte[] _data;

        /// <summary> 
        /// If response has a requested PGN inside,
        /// it is stored in this variable
        /// </summary>  
        private int _reqPgn;

        /// <summary> Message with data </summary>
        public byte[] Data
        {
            get { return this._data; }
        }

        /// <summary> Requested PGN </summary>
        public int RequestedPGN
        {
            get { return this._reqPgn; }
            set { this._reqPgn = value; }
        }

        /// <summary>
        /// Construct based in a message data
        /// </summary>
        /// <param name="data">Bytes of a message</param>
        public J1939MessageData(byte[] data)
        {
            Tracer.TraceVerboseEntered();
            this._data = data;
            Tracer.TraceVerboseLeaving();
        }
    }

}
