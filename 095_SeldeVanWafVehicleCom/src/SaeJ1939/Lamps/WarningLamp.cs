using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.VehicleCom.SaeJ1939.Lamps
{
    /// <summary>
    /// Amber warning lamp, bits 3-4 of the lamp bytes
    /// </summary>
    internal class WarningLamp : J1939Lamp
    {
        public WarningLamp(byte[] data)
        {
            Tracer.TraceVerboseEntered();
            this._active = ((data[0] >> 2) & 0x03) == 1;
            this._flashStatus = this.GetFlashStatus((data[1] >> 2) & 0x03);
            Tracer.TraceVerboseLeaving();
        }
    }
}
