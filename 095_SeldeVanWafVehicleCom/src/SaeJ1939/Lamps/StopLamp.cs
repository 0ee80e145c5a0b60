using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.VehicleCom.SaeJ1939.Lamps
{
    /// <summary>
    /// Red stop lamp, bits 5-6 of the lamp bytes
    /// </summary>
    internal class StopLamp : J1939Lamp
    {
        public StopLamp(byte[] data)
        {
            Tracer.TraceVerboseEntered();
            this._active = ((data[0] >> 4) & 0x03) == 1;
            this._flashStatus = this.GetFlashStatus((data[1] >> 4) & 0x03);
            Tracer.TraceVerboseLeaving();
        }
    }
}
