/*
 * Plain record of one DTC clean-up: when it ran, the machine time, engine hours as text, and the
 * affected control units as a single string.
 */
using System;

namespace SeldeVan.Waf.ProductHistory.Ui.Domain
{
    internal class DtcCleanUpInformation
    {
        public DateTime CleanUpTime { get; set; }
        public DateTime MachineTime { get; set; }
        public string EngineHours { get; set; }
        public string AffectedControlUnits { get; set; }
    }
}
