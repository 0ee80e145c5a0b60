using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.VehicleCom.SaeJ1939.Lamps
{
    /// <summary>
    /// Protect lamp, bits 1-2 of the lamp bytes
    /// </summary>
    internal class ProtectLamp : J1939Lamp
    {
        public ProtectLamp(byte[] data)
        {
            Tracer.TraceVerboseEntered();
            this._active = (data[0] & 0x03) == 1;
            this._flashStatus = this.GetFlashStatus(data[1] & 0x03);
            Tracer.TraceVerboseLeaving();
        }
    }
}
