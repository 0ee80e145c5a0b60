/*
 * Holds the last applied checksum and check time, which ProductProfileMetaDataHandler writes as
 * XML.
 */
using System;

namespace SeldeVan.Teltetec.ProductProfileValidater.Domain
{
    [Serializable()]
    public class CurrentConfiguration
    {
        public string CheckSum { get; set; }
        public DateTime LastCheck { get; set; }
    }
}
