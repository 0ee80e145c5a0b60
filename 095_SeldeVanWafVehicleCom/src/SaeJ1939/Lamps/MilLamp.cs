using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.VehicleCom.SaeJ1939.Lamps
{
    /// <summary>
    /// Malfunction indicator lamp, bits 7-8 of the lamp bytes
    /// </summary>
    internal class MilLamp : J1939Lamp
    {
        public MilLamp(byte[] data)
        {
            Tracer.TraceVerboseEntered();
            this._active = ((data[0] >> 6) & 0x03) == 1;
            this._flashStatus = this.GetFlashStatus((data[1] >> 6) & 0x03);
            Tracer.TraceVerboseLeaving();
        }
    }
}
