/*
 * XmlSerializer classes of the TEA2 parameter value schema (http://esw.torronix.com/tea2parametervalue/1_0): a
 * Parameter element with a schemaVersion attribute and a Value element holding one String, Enum or Scalar element.
 */
using System.Xml.Serialization;

namespace SeldeVan.Waf.Common.ValueRecord.Conversion.Xml.Tea2
{
    public static class Namespaces
    {
        public const string Tea2Parameter = "http://esw.torronix.com/tea2parametervalue/1_0";
    }

    [XmlType(Namespace = Namespaces.Tea2Parameter)]
    [XmlRoot("Parameter", Namespace = Namespaces.Tea2Parameter, IsNullable = false)]
    public class ParameterType
    {
        [XmlElement("Value")]
        public ValueType Value { get; set; }

        [XmlAttribute]
        public string schemaVersion { get; set; }

        [XmlAttribute]
        public string parameterCode { get; set; }

        public static ParameterType Deserialize(string xml)
        {
            return XmlDocumentSerializer.Deserialize<ParameterType>(xml);
        }
    }

    [XmlType(Namespace = Namespaces.Tea2Parameter)]
    public class ValueType
    {
        [XmlElement("String", typeof(StringValueType))]
        [XmlElement("Enum", typeof(EnumValueType))]
        [XmlElement("Scalar", typeof(ScalarValueType))]
        public object Item { get; set; }
    }

    [XmlType(Namespace = Namespaces.Tea2Parameter)]
    public class StringValueType
    {
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(Namespace = Namespaces.Tea2Parameter)]
    public class EnumValueType
    {
        [XmlElement(Order = 0)]
        public string Value { get; set; }

        [XmlElement(Order = 1)]
        public EnumValueIdentifierType Name { get; set; }
    }

    [XmlType(Namespace = Namespaces.Tea2Parameter)]
    public class EnumValueIdentifierType
    {
        [XmlElement(Order = 0)]
        public string Caption { get; set; }

        [XmlElement(Order = 1)]
        public string EnumValueCode { get; set; }
    }

    [XmlType(Namespace = Namespaces.Tea2Parameter)]
    public class ScalarValueType
    {
        [XmlElement("Value")]
        public ScalarValueValueType Value { get; set; }
    }

    [XmlType(Namespace = Namespaces.Tea2Parameter)]
    public class ScalarValueValueType
    {
        [XmlAttribute]
        public string unit { get; set; }

        [XmlAttribute]
        public string unitGlobalDataRef { get; set; }

        [XmlAttribute]
        public string physicalDimensionDataRef { get; set; }

        [XmlText]
        public string Value { get; set; }
    }
}
