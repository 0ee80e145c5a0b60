using System;
using System.Xml.Serialization;

namespace LogCollectorDomain.Model.DomainLayer.ValueObjects.Chassis
{
    /// <summary>
    /// ChassisSeriesKdftgs.xml of the product profile.
    /// </summary>
    [Serializable]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class ChassisSeriesKdftgs
    {
        [XmlElement("ChassisSeriesKdftg")]
        public ChassisSeriesKdftgsChassisSeriesKdftg[] Items { get; set; }
    }

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ChassisSeriesKdftgsChassisSeriesKdftg
    {
        [XmlAttribute]
        public string ChassisSeries { get; set; }

        [XmlAttribute]
        public string Kdftg { get; set; }
    }
}
