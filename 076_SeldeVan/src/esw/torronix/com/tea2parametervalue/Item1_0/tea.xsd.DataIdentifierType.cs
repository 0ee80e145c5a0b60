/*
 * Typed wrapper for an identifier element with three children in schema order: a required
 * Identifier token, then an optional CaptionRef number and an optional Caption text. It follows
 * the same pattern as CaptionType. A static constructor builds the shared child-type map and
 * sequence content model once, properties parse child text on read and validate it on write, and
 * the IXMetaData members expose this metadata to the library. MetaDataIdentifierType derives from
 * this class and reuses its properties and its child map.
 */
namespace esw.torronix.com.tea2parametervalue.Item1_0 {
    using System.Collections.Generic;
    using System.Xml.Schema;
    using System.Xml.Linq;
    using System.Xml;
    using Xml.Schema.Linq;
    
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class DataIdentifierType : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Shared child-name-to-type map for all instances, and for MetaDataIdentifierType through
        /// the inherited interface implementation.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Sequence model of the three children, built once in the static constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Cast from XML
        /// Namespace: http://esw.torronix.com/tea2parametervalue/1_0
        /// Element: DataIdentifierType
        /// </summary>
        public static explicit operator DataIdentifierType(XElement xe) {
            // Binds an existing XElement to this wrapper with the type manager from the
            // esw.torronix.com.value.Item1_0 namespace.
            return XTypedServices.ToXTypedElement<DataIdentifierType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Constructor to create a typed element
        /// </summary>
        static DataIdentifierType() {
            // Creating the dictionary first matters: BuildElementDictionary only calls Add on it.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The order here is Identifier, CaptionRef, Caption; keep it in step with the
            // dictionary entries and the property set.
            contentModel = new SequenceContentModelEntity(
                        new NamedContentModelEntity(XName.Get("Identifier", "http://esw.torronix.com/tea2parametervalue/1_0")), 
                        new NamedContentModelEntity(XName.Get("CaptionRef", "http://esw.torronix.com/tea2parametervalue/1_0")), 
                        new NamedContentModelEntity(XName.Get("Caption", "http://esw.torronix.com/tea2parametervalue/1_0")));
        }
        
        /// <summary>
        /// Default constructor for DataIdentifierType
        /// </summary>
        public DataIdentifierType() {
        }
        
        /// <summary>
        /// Gets or sets the Identifier element.
        /// </summary>
        public string Identifier {
            get {
                XElement element = GetElement(XName.Get("Identifier", "http://esw.torronix.com/tea2parametervalue/1_0"));
                // Reads the child as an XSD token string.
                return XTypedServices.ParseValue<System.String>(element, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Token).Datatype);
            }
            set {
                // Writes are checked against IdentifierType.TypeDefinition, a token of 1 to 100
                // characters matching [a-zA-Z_][a-zA-Z0-9_]*, so "speed_1" passes and "1speed"
                // fails.
                SetElementWithValidation(XName.Get("Identifier", "http://esw.torronix.com/tea2parametervalue/1_0"), value, "Identifier", IdentifierType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Gets or sets the CaptionRef element. (Optional)
        /// </summary>
        public decimal? CaptionRef {
            get {
    			XElement element = GetElement(XName.Get("CaptionRef", "http://esw.torronix.com/tea2parametervalue/1_0"));
                // A missing CaptionRef child yields null before any parsing, which is what makes
                // this property optional where CaptionType.CaptionRef is a plain decimal.
                if ((element == null)) {
                    return null;
                }
                return XTypedServices.ParseValue<System.Decimal>(element, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NonNegativeInteger).Datatype);
            }
            set {
                // The nullable value goes to SetElementWithValidation as it is, together with the
                // nonNegativeInteger validator.
                SetElementWithValidation(XName.Get("CaptionRef", "http://esw.torronix.com/tea2parametervalue/1_0"), value, "CaptionRef", CaptionRefType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Gets or sets the Caption element. (Optional)
        /// </summary>
        public string Caption {
            get {
                XElement element = GetElement(XName.Get("Caption", "http://esw.torronix.com/tea2parametervalue/1_0"));
                // Parsed as an XSD normalizedString, matching CaptionTextType on the write side.
                return XTypedServices.ParseValue<System.String>(element, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NormalizedString).Datatype);
            }
            set {
                SetElementWithValidation(XName.Get("Caption", "http://esw.torronix.com/tea2parametervalue/1_0"), value, "Caption", CaptionTextType.TypeDefinition);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName IXMetaData.SchemaName {
            get {
                // Reported as this type's schema name; MetaDataIdentifierType re-implements this
                // member to give its own.
                return XName.Get("DataIdentifierType", "http://esw.torronix.com/tea2parametervalue/1_0");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Fragment: a named schema type, not a document root.
                return SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Clone this instance
        /// </summary>
        public override XTypedElement Clone() {
            // The copy comes back as XTypedElement; cast it to the concrete type.
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Build the static dictionary containing the children elements
        /// </summary>
        private static void BuildElementDictionary() {
            // One entry per child, mirroring the three names of the content model. CaptionRef maps
            // to decimal even though its property is decimal?.
            localElementDictionary.Add(XName.Get("Identifier", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(string));
            localElementDictionary.Add(XName.Get("CaptionRef", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(decimal));
            localElementDictionary.Add(XName.Get("Caption", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(string));
        }
        
        Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
