/*
 * Wraps a parameter element that holds one Value child plus two unqualified attributes,
 * schemaVersion and parameterCode. Callers cast an XElement in, then Value, parameterCode and the
 * schemaVersion setter read or write that XML directly. The static constructor fills the
 * child-name dictionary and the sequence content model once. The IXMetaData members pass these,
 * the schema name and the shared type manager to the Xml.Schema.Linq runtime.
 */
namespace esw.torronix.com.tea2parametervalue.Item1_0 {
    using System = global::System;

    [global::System.Diagnostics.DebuggerNonUserCode()]
    public class ParameterType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static string schemaVersionFixedValue = "1.0";

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();

        static ParameterType() {
            BuildElementDictionary();
            // The sequence names Value as its only member. contentModel has no initializer, so
            // this is its only write.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Value", "http://esw.torronix.com/tea2parametervalue/1_0"))});
        }

        public static explicit operator ParameterType(global::System.Xml.Linq.XElement xe) {
            // Uses the value 1_0 type manager, the same one that TypeManager reports.
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<ParameterType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }

        public ParameterType() {
        }

        public ValueType Value {
            get {
                // Value is looked up by its qualified name in the tea2parametervalue 1_0
                // namespace; an unqualified Value element would not match.
                global::System.Xml.Linq.XElement element = this.GetElement(global::System.Xml.Linq.XName.Get("Value", "http://esw.torronix.com/tea2parametervalue/1_0"));
                return ((ValueType)(element));
            }
            set {
                this.SetElement(global::System.Xml.Linq.XName.Get("Value", "http://esw.torronix.com/tea2parametervalue/1_0"), value);
            }
        }

        public string schemaVersion {
            get {
                // Returns the constant rather than the attribute. For example, an element parsed
                // with schemaVersion="2.0" still reads "1.0" here.
                return schemaVersionFixedValue;
            }
            set {
                // Setting "1.0" writes the attribute. Setting "1.1" throws
                // LinqToXsdFixedValueException and leaves the attribute unchanged. A null value
                // throws from the Equals call itself.
                if ((value.Equals(schemaVersionFixedValue) == false)) {
                    throw new global::Xml.Schema.Linq.LinqToXsdFixedValueException(value, schemaVersionFixedValue);
                }
                // The empty namespace makes the attribute unqualified, as with parameterCode.
                this.SetAttribute(global::System.Xml.Linq.XName.Get("schemaVersion", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        public string parameterCode {
            get {
                global::System.Xml.Linq.XAttribute attr = this.Attribute(global::System.Xml.Linq.XName.Get("parameterCode", ""));
                // Reads the unqualified parameterCode attribute as xs:string. Unlike
                // schemaVersion, no fixed value is enforced, so any string can be written.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(global::System.Xml.Linq.XName.Get("parameterCode", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("ParameterType", "http://esw.torronix.com/tea2parametervalue/1_0");
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }

        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<ParameterType>(this);
        }

        private static void BuildElementDictionary() {
            // Value is the only registered child, mapped to ValueType. It must match the content
            // model and the property's XName.
            localElementDictionary.Add(global::System.Xml.Linq.XName.Get("Value", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(ValueType));
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;

        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
