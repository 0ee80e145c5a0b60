/*
 * Mutable description of one node in a session. It holds a LatNodeId subclass instance as its
 * identifier, plus type text, serial number and timestamp. It also has main hardware and software,
 * plus lists of sub-hardware, software, data components and data patches. Every list starts null.
 */
namespace SeldeVan.Waf.LoggedProductData.Domains.LATDomain
{
	using System;
	using System.Collections.Generic;

    /// <summary>
    /// This Class defines the LatNode class 
    /// </summary>
    public class LatNode
    {
        //Public Properties
        public LatNodeId NodeId { get; set; }
        public string TypeDescription { get; set; }
        public string SerialNumber { get; set; }
        public DateTime Timestamp { get; set; }               
        public Hardware MainHardware { get; set; }
        public List<Hardware> SubHardware { get; set; }
        public Software MainSoftware { get; set; }
        public List<Software> SoftwareList { get; set; }
        public List<DataComponent> DataComponentList { get; set; }
        public List<DataComponent> DataPatchList { get; set; }
    }
}
