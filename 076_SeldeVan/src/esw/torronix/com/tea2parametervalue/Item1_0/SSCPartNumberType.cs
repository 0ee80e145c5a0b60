/*
 * Wraps an element with simple text content, two unqualified attributes (stage and issue) and no
 * child elements. TypedValue reads the text as xs:normalizedString and writes it through
 * validation. The attribute properties read and write stage as xs:token and issue as
 * xs:normalizedString. The IXMetaData members report the schema name, origin, shared type manager
 * and default content model to the Xml.Schema.Linq runtime.
 */
namespace esw.torronix.com.tea2parametervalue.Item1_0 {
    using System = global::System;

    [global::System.Diagnostics.DebuggerNonUserCode()]
    public class SSCPartNumberType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        public static explicit operator SSCPartNumberType(global::System.Xml.Linq.XElement xe) {
            // Wraps an existing XElement through the value 1_0 type manager, the one TypeManager
            // also returns.
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<SSCPartNumberType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }

        public SSCPartNumberType() {
        }

        public string TypedValue {
            get {
                // Untyped is the wrapped XElement itself, and its text content is parsed as
                // xs:normalizedString.
                global::System.Xml.Linq.XElement element = base.Untyped;
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NormalizedString).Datatype);
            }
            set {
                // Validation uses TorronixPartNumberType.TypeDefinition rather than a validator
                // declared in this class, so any change to that type's rules changes what this
                // setter accepts.
                base.SetValueWithValidation(value, "TypedValue", TorronixPartNumberType.TypeDefinition);
            }
        }

        public string stage {
            get {
                global::System.Xml.Linq.XAttribute attr = this.Attribute(global::System.Xml.Linq.XName.Get("stage", ""));
                // Under XSD rules, an xs:token value is whitespace-collapsed, while issue below,
                // as xs:normalizedString, only has tabs and line breaks turned into spaces.
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Token).Datatype);
            }
            set {
                this.SetAttribute(global::System.Xml.Linq.XName.Get("stage", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Token).Datatype);
            }
        }

        public string issue {
            get {
                global::System.Xml.Linq.XAttribute attr = this.Attribute(global::System.Xml.Linq.XName.Get("issue", ""));
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NormalizedString).Datatype);
            }
            set {
                this.SetAttribute(global::System.Xml.Linq.XName.Get("issue", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NormalizedString).Datatype);
            }
        }

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("SSCPartNumberType", "http://esw.torronix.com/tea2parametervalue/1_0");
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
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<SSCPartNumberType>(this);
        }

        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // With no child elements to order, the runtime's default content model is returned.
            return global::Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
