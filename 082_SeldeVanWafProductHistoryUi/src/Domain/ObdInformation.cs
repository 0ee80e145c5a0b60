/*
 * Holds OBD summary counters plus a collection of monitor items. It splits those items into
 * continuous and non-continuous groups, and has flags saying whether each group has any entries.
 */
using System.Collections.ObjectModel;
using System.Linq;

namespace SeldeVan.Waf.ProductHistory.Ui.Domain
{
    internal class ObdInformation
    {
        public string SupportLevel { get; set; }
        public string DistanceTravelled { get; set; }
        public string EngineRunningTime { get; set; }
        public string DistanceCleared { get; set; }
        public string TimeCleared { get; set; }
        public string WarmUpsCleared { get; set; }        
        public Collection<ObdDataItem> ObdDataItems { get; set; }

        /// <summary>
        /// Both flags and both filtered sequences read ObdDataItems on each access. If it is null,
        /// the LINQ calls throw ArgumentNullException.
        /// </summary>
        public bool HasContinuous => ObdDataItems.Any(oda => oda.IsContinuous);
        public bool HasNonContinuous => ObdDataItems.Any(oda => !oda.IsContinuous);

        /// <summary>
        /// Where is deferred, so each enumeration reflects the collection's contents at that time
        /// and not at construction.
        /// </summary>
        public System.Collections.Generic.IEnumerable<ObdDataItem> ObdContinuousDataItems => ObdDataItems.Where(item => item.IsContinuous);
        public System.Collections.Generic.IEnumerable<ObdDataItem> ObdNonContinuousDataItems => ObdDataItems.Where(item => !item.IsContinuous);
    }
}
