/*
 * One freeze-frame parameter with its name, code and unit, plus a string-keyed map of snapshot
 * values.
 */
using System;
using System.Collections.Generic;

namespace SeldeVan.Waf.ProductHistory.Ui.Domain
{
    internal class FreezeFrame
    {
        public String ParameterName { get; set; }
        public String ParameterCode { get; set; }
        public String Unit { get; set; }
        public Dictionary<String, String> Snapshots { get { return snapshots; } set { snapshots = value; } }


        Dictionary<String, String> snapshots = new Dictionary<string,string>();
        /// <summary>
        /// Returns null for a key not in Snapshots instead of throwing. If Snapshots was set to
        /// null, the lookup itself throws.
        /// </summary>
        public String this[String str] { get { return Snapshots.ContainsKey(str) ? Snapshots[str] : null; } }
    }
}
