/*
 * Base type for one J1939 lamp. Subclasses set the on/off state and the flash status from two-bit
 * fields of the lamp bytes, and turn the raw flash field into FlashStatus through GetFlashStatus.
 * ToString renders both values as text.
 */
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.VehicleCom.SaeJ1939.Lamps
{
    public class J1939Lamp
    {
        /// <summary>
        /// Subclasses set this to true only when the lamp's two-bit status field equals 1; 0, 2 and
        /// 3 all leave the lamp off.
        /// </summary>
        protected bool _active;
        protected FlashStatus _flashStatus;

        public bool Active
        {
            get { return this._active; }
        }

        public FlashStatus FlashStatus
        {
            get { return this._flashStatus; }
        }

        /// <summary>
        /// Decode flash status into an enumeration
        /// </summary>
        /// <param name="flashStatus">Flash status read from message</param>
        /// <returns>Clearly state of flash status. SLOW, FAST or OFF</returns>
        protected FlashStatus GetFlashStatus(int flashStatus)
        {
            Tracer.TraceVerboseEntered();

            FlashStatus localFlashStatus;

            // Maps the two-bit flash field: 0 gives SLOW, 1 gives FAST and 3 gives OFF. Any other
            // value, such as 2, also falls back to SLOW.
            switch (flashStatus)
            {
                case 0:
                    localFlashStatus = FlashStatus.SLOW;
                    break;

                case 1:
                    localFlashStatus = FlashStatus.FAST;
                    break;

                case 3:
                    localFlashStatus = FlashStatus.OFF;
                    break;

                default:
                    localFlashStatus = FlashStatus.SLOW;
                    break;
            }

            Tracer.TraceVerboseLeaving();

            return localFlashStatus;
        }

        public override string ToString()
        {
            Tracer.TraceVerboseEntered();
            // Produces text such as "On, Flash: Fast" for an active lamp flashing fast, and also
            // writes that text to the information trace.
            var localStr = this._active ? "On" : "Off";

            string flashStatusDesc;
            switch (this._flashStatus)
            {
                case FlashStatus.SLOW:
                    flashStatusDesc = "Slow";
                    break;

                case FlashStatus.FAST:
                    flashStatusDesc = "Fast";
                    break;

                case FlashStatus.OFF:
                    flashStatusDesc = "Off";
                    break;

                default:
                    flashStatusDesc = "(error)";
                    break;
            };

            localStr += ", Flash: " + flashStatusDesc;
            Tracer.TraceInformation(localStr);            
            Tracer.TraceVerboseLeaving();

            return localStr;
        }

    }
}
