/*
 * XmlSerializer classes of the generic value schema (http://esw.torronix.com/value/1_0): a Value element holding one
 * Boolean, String, Enum or Scalar element. Other value kinds of the schema are not read here; the converter keeps
 * such documents as raw XML.
 */
using System.Text;
using System.Xml.Serialization;

namespace SeldeVan.Waf.Common.ValueRecord.Conversion.Xml.Generic
{
    public static class Namespaces
    {
        public const string Value = "http://esw.torronix.com/value/1_0";
    }

    [XmlType(Namespace = Namespaces.Value)]
    [XmlRoot("Value", Namespace = Namespaces.Value, IsNullable = false)]
    public class Value
    {
        [XmlElement("Boolean", typeof(BooleanValueType))]
        [XmlElement("String", typeof(StringValueType))]
        [XmlElement("Enum", typeof(EnumValueType))]
        [XmlElement("Scalar", typeof(ScalarValueType))]
        public object Item { get; set; }

        public virtual string Serialize(Encoding encoding)
        {
            return XmlDocumentSerializer.Serialize(this, encoding);
        }

        public static Value Deserialize(string xml)
        {
            return XmlDocumentSerializer.Deserialize<Value>(xml);
        }
    }

    [XmlType(Namespace = Namespaces.Value)]
    public class BooleanValueType : IBooleanValueType
    {
        [XmlText]
        public bool Value { get; set; }
    }

    [XmlType(Namespace = Namespaces.Value)]
    public class StringValueType : IStringValueType
    {
        [XmlText]
        public string Value { get; set; }
    }

    [XmlType(Namespace = Namespaces.Value)]
    public class EnumValueType : IEnumValueType
    {
        [XmlElement(Order = 0)]
        public string Value { get; set; }

        [XmlElement(Order = 1)]
        public DataIdentifierType Name { get; set; }

        DataIdentifierType IEnumValueType.Identifier
        {
            get { return Name; }
        }
    }

    [XmlType(Namespace = Namespaces.Value)]
    public class DataIdentifierType
    {
        [XmlElement(Order = 0)]
        public string CaptionRef { get; set; }

        [XmlElement(Order = 1)]
        public string Caption { get; set; }

        [XmlElement(Order = 2)]
        public string Identifier { get; set; }
    }

    [XmlType(Namespace = Namespaces.Value)]
    public class ScalarValueType : IScalarValueType
    {
        [XmlAttribute]
        public string unit { get; set; }

        [XmlAttribute]
        public string unitGlobalDataRef { get; set; }

        [XmlText]
        public string Value { get; set; }
    }
}
