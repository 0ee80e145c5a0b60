/*
 * Snapshot of one diagnostic read-out: when it was taken, engine hours and vehicle time, together
 * with its DTC and OBD record collections.
 */
using System;
using System.Collections.ObjectModel;

namespace SeldeVan.Waf.ProductHistory.Ui.Domain
{
    internal class DtcReadOutInformation
    {
        public DateTime ReadOutTime { get; set; }
        public string EngineHours { get; set; }
        public DateTime VehicleTime { get; set; }
        public Collection<DtcInformation> DtcInformations { get; set; }
        public Collection<ObdInformation> ObdInformations { get; set; }
    }
}
