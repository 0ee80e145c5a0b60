/*
 * Bundles a release id, a seed byte array and a list of APCIDatabase items for XmlSerializer,
 * which writes the seed as base64 text under the attribute-given element names.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using SybeNia.Common.Entities.WelvolioCentral.AuthService;

namespace SybeNia.Common.Entities
{
    [XmlRoot]
    public class SynchronizationSettings
    {
        [XmlElement("ReleaseId")]
        public string ReleaseId { get; set; }
        
        [XmlElement("Seed")]
        public byte[] Seed { get; set; }
        
        [XmlArray("APCIDatabases")]
        public List<APCIDatabase> APCIDatabases { get; set; }
    }

}
