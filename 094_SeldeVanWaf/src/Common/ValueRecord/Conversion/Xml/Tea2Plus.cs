/*
 * XmlSerializer classes of the TEA2+ parameter value schema (http://esw.torronix.com/parametervalue/2_1): a Parameter
 * element with a schemaVersion attribute and a Value element of the generic value schema.
 */
using System.Xml.Serialization;

namespace SeldeVan.Waf.Common.ValueRecord.Conversion.Xml.Tea2Plus
{
    [XmlType(Namespace = Namespace)]
    [XmlRoot("Parameter", Namespace = Namespace, IsNullable = false)]
    public class ParameterType
    {
        public const string Namespace = "http://esw.torronix.com/parametervalue/2_1";

        [XmlElement("Value")]
        public Generic.Value Value { get; set; }

        [XmlAttribute]
        public string schemaVersion { get; set; }

        [XmlAttribute]
        public string parameterCode { get; set; }

        public static ParameterType Deserialize(string xml)
        {
            return XmlDocumentSerializer.Deserialize<ParameterType>(xml);
        }
    }
}
