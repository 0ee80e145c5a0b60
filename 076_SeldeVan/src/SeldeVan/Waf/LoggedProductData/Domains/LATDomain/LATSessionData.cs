/*
 * Mutable container for one session: dump type, user, client, product, client and product
 * timestamps, node list and readout version. With no constructor, NodeList and the other
 * references start null and both timestamps start at DateTime.MinValue until assigned.
 */
namespace SeldeVan.Waf.LoggedProductData.Domains.LATDomain
{
	using System;
	using System.Collections.Generic;

	using SeldeVan.Waf.LoggedProductData.Domains.LATDomain.Common;

    /// <summary>
    /// This class defines a LATT session data class 
    /// </summary>
    public class LATSessionData
    {        
        //Public Properties
        public DumpType DumpType { get; set; }
        public LatUser User { get; set; }
        public LatClient Client { get; set; }
        public LatProduct Product { get; set; }
        public DateTime TimeStampClient { get; set; }        
        public DateTime TimeStampProduct { get; set; }
        public List<LatNode> NodeList { get; set; }
        public ReadoutVersion ReadoutVersion { get; set; }       
    }
}
