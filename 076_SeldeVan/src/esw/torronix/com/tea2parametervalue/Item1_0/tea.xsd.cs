/*
 * Declares the top-level Value element and the simple-type validators used across the
 * tea2parametervalue classes. Value's content model is a choice among six children: Scalar, Array,
 * String, Enum, Axis and Matrix. Each child is a typed property, and there is also an optional
 * language attribute. Value is the only class in these files that reports SchemaOrigin.Element,
 * and the only one offering Load, Parse and Save. Each validator class cannot be instantiated and
 * holds one static SimpleTypeValidator, built from an XSD built-in type plus optional restriction
 * facets. Setters such as CaptionType.CaptionRef and DataIdentifierType.Identifier pass these
 * validators to SetElementWithValidation.
 */
namespace esw.torronix.com.tea2parametervalue.Item1_0 {
    using System.Collections.Generic;
    using System.Xml.Schema;
    using System.Xml.Linq;
    using System.Xml;
    using Xml.Schema.Linq;
    
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Value : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Shared map from each of the six child names to its generated class, exposed through
        /// IXMetaData.LocalElementsDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Choice model over the six children, built once and returned from
        /// IXMetaData.GetContentModel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Cast from XML
        /// Namespace: http://esw.torronix.com/tea2parametervalue/1_0
        /// Element: Value
        /// </summary>
        public static explicit operator Value(XElement xe) {
            // Wraps an existing XElement as a Value using the esw.torronix.com.value.Item1_0 type
            // manager.
            return XTypedServices.ToXTypedElement<Value>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Constructor to create a typed element
        /// </summary>
        static Value() {
            // The dictionary is created before BuildElementDictionary fills it; reversing these
            // two lines would make the Add calls fail on a null reference.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // A choice rather than a sequence: the schema permits one of these six children,
            // unlike the ordered sequences of CaptionType and DataIdentifierType.
            contentModel = new ChoiceContentModelEntity(
                        new NamedContentModelEntity(XName.Get("Scalar", "http://esw.torronix.com/tea2parametervalue/1_0")), 
                        new NamedContentModelEntity(XName.Get("Array", "http://esw.torronix.com/tea2parametervalue/1_0")), 
                        new NamedContentModelEntity(XName.Get("String", "http://esw.torronix.com/tea2parametervalue/1_0")), 
                        new NamedContentModelEntity(XName.Get("Enum", "http://esw.torronix.com/tea2parametervalue/1_0")), 
                        new NamedContentModelEntity(XName.Get("Axis", "http://esw.torronix.com/tea2parametervalue/1_0")), 
                        new NamedContentModelEntity(XName.Get("Matrix", "http://esw.torronix.com/tea2parametervalue/1_0")));
        }
        
        /// <summary>
        /// Default constructor for Value
        /// </summary>
        public Value() {
        }
        
        /// <summary>
        /// Constructor for optional child member: Scalar
        /// </summary>
        public Value(esw.torronix.com.tea2parametervalue.Item1_0.Scalar Scalar) : 
                this() {
            // Each single-argument constructor runs the default constructor first and then assigns
            // one alternative through its property setter, so the child is attached by SetElement.
            this.Scalar = Scalar;
        }
        
        /// <summary>
        /// Constructor for optional child member: Array
        /// </summary>
        public Value(esw.torronix.com.tea2parametervalue.Item1_0.Array Array) : 
                this() {
            this.Array = Array;
        }
        
        /// <summary>
        /// Constructor for optional child member: String
        /// </summary>
        public Value(esw.torronix.com.tea2parametervalue.Item1_0.String String) : 
                this() {
            // this.String refers to the property; the unqualified String is the parameter of the
            // same name, which shadows it inside this constructor.
            this.String = String;
        }
        
        /// <summary>
        /// Constructor for optional child member: Enum
        /// </summary>
        public Value(esw.torronix.com.tea2parametervalue.Item1_0.Enum Enum) : 
                this() {
            this.Enum = Enum;
        }
        
        /// <summary>
        /// Constructor for optional child member: Axis
        /// </summary>
        public Value(esw.torronix.com.tea2parametervalue.Item1_0.Axis Axis) : 
                this() {
            this.Axis = Axis;
        }
        
        /// <summary>
        /// Constructor for optional child member: Matrix
        /// </summary>
        public Value(esw.torronix.com.tea2parametervalue.Item1_0.Matrix Matrix) : 
                this() {
            this.Matrix = Matrix;
        }
        
        /// <summary>
        /// Gets or sets the Scalar element.
        /// </summary>
        public esw.torronix.com.tea2parametervalue.Item1_0.Scalar Scalar {
            get {
                XElement element = GetElement(XName.Get("Scalar", "http://esw.torronix.com/tea2parametervalue/1_0"));
                // The child is turned into a typed object through the explicit XElement conversion
                // defined on the Scalar class, the same mechanism as Value's own cast operator.
                return ((esw.torronix.com.tea2parametervalue.Item1_0.Scalar)(element));
            }
            set {
                // Complex children are attached with SetElement and no simple-type validator,
                // unlike the caption and identifier setters.
                SetElement(XName.Get("Scalar", "http://esw.torronix.com/tea2parametervalue/1_0"), value);
            }
        }
        
        /// <summary>
        /// Gets or sets the Array element.
        /// </summary>
        public esw.torronix.com.tea2parametervalue.Item1_0.Array Array {
            get {
                XElement element = GetElement(XName.Get("Array", "http://esw.torronix.com/tea2parametervalue/1_0"));
                // Same lookup-then-convert pattern as Scalar, using the Array class's explicit
                // conversion.
                return ((esw.torronix.com.tea2parametervalue.Item1_0.Array)(element));
            }
            set {
                SetElement(XName.Get("Array", "http://esw.torronix.com/tea2parametervalue/1_0"), value);
            }
        }
        
        /// <summary>
        /// Gets or sets the String element.
        /// </summary>
        public esw.torronix.com.tea2parametervalue.Item1_0.String String {
            get {
                XElement element = GetElement(XName.Get("String", "http://esw.torronix.com/tea2parametervalue/1_0"));
                return ((esw.torronix.com.tea2parametervalue.Item1_0.String)(element));
            }
            set {
                // Stores the String child element by its qualified name; the property type is the
                // generated String class, not System.String.
                SetElement(XName.Get("String", "http://esw.torronix.com/tea2parametervalue/1_0"), value);
            }
        }
        
        /// <summary>
        /// Gets or sets the Enum element.
        /// </summary>
        public esw.torronix.com.tea2parametervalue.Item1_0.Enum Enum {
            get {
                XElement element = GetElement(XName.Get("Enum", "http://esw.torronix.com/tea2parametervalue/1_0"));
                return ((esw.torronix.com.tea2parametervalue.Item1_0.Enum)(element));
            }
            set {
                SetElement(XName.Get("Enum", "http://esw.torronix.com/tea2parametervalue/1_0"), value);
            }
        }
        
        /// <summary>
        /// Gets or sets the Axis element.
        /// </summary>
        public esw.torronix.com.tea2parametervalue.Item1_0.Axis Axis {
            get {
                XElement element = GetElement(XName.Get("Axis", "http://esw.torronix.com/tea2parametervalue/1_0"));
                return ((esw.torronix.com.tea2parametervalue.Item1_0.Axis)(element));
            }
            set {
                SetElement(XName.Get("Axis", "http://esw.torronix.com/tea2parametervalue/1_0"), value);
            }
        }
        
        /// <summary>
        /// Gets or sets the Matrix element.
        /// </summary>
        public esw.torronix.com.tea2parametervalue.Item1_0.Matrix Matrix {
            get {
                XElement element = GetElement(XName.Get("Matrix", "http://esw.torronix.com/tea2parametervalue/1_0"));
                return ((esw.torronix.com.tea2parametervalue.Item1_0.Matrix)(element));
            }
            set {
                SetElement(XName.Get("Matrix", "http://esw.torronix.com/tea2parametervalue/1_0"), value);
            }
        }
        
        /// <summary>
        /// Gets or sets the value of the language attribute. (Optional)
        /// </summary>
        public string language {
            get {
                XAttribute attribute = Attribute(XName.Get("language", ""));
                // language is an attribute, not a child element, so it is read with Attribute and
                // parsed with the XSD language datatype, for example en-US.
                return XTypedServices.ParseValue<System.String>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Language).Datatype);
            }
            set {
                // The XSD language datatype is passed along with the value when the attribute is
                // written.
                SetAttribute(XName.Get("language", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Language).Datatype);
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
                return XName.Get("Value", "http://esw.torronix.com/tea2parametervalue/1_0");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin IXMetaData.TypeOrigin {
            get {
                // Element marks Value as a top-level schema element, which goes with the Load,
                // Parse and Save entry points below.
                return SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Save to file
        /// </summary>
        public void Save(string xmlFile) {
            // Writes the underlying untyped XElement, so the output is the plain XML the wrapper
            // sits on.
            XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        /// Save to TextWriter
        /// </summary>
        public void Save(System.IO.TextWriter tw) {
            // Same as the file overload, but writes to an already open TextWriter.
            XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        /// Save to XmlWriter
        /// </summary>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        /// Load from file
        /// </summary>
        public static Value Load(string xmlFile) {
            // Reads a file and returns its root bound as a Value through the generic helper.
            return XTypedServices.Load<Value>(xmlFile);
        }
        
        /// <summary>
        /// Load from TextReader
        /// </summary>
        public static Value Load(System.IO.TextReader xmlFile) {
            return XTypedServices.Load<Value>(xmlFile);
        }
        
        /// <summary>
        /// Parse from string
        /// </summary>
        public static Value Parse(string xml) {
            // Parses an XML string holding a Value element into a typed instance.
            return XTypedServices.Parse<Value>(xml);
        }
        
        /// <summary>
        /// Clone this instance
        /// </summary>
        public override XTypedElement Clone() {
            // The copy is typed as XTypedElement; cast to Value to use its properties.
            return XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Build the static dictionary containing the children elements
        /// </summary>
        private static void BuildElementDictionary() {
            // Each child name maps to its generated class; the six keys mirror the names in the
            // choice model, and Add throws if one is repeated.
            localElementDictionary.Add(XName.Get("Scalar", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.Scalar));
            localElementDictionary.Add(XName.Get("Array", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.Array));
            localElementDictionary.Add(XName.Get("String", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.String));
            localElementDictionary.Add(XName.Get("Enum", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.Enum));
            localElementDictionary.Add(XName.Get("Axis", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.Axis));
            localElementDictionary.Add(XName.Get("Matrix", "http://esw.torronix.com/tea2parametervalue/1_0"), typeof(esw.torronix.com.tea2parametervalue.Item1_0.Matrix));
        }
        
        Xml.Schema.Linq.ContentModelEntity IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// type validator
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class CaptionRefType {
        
        /// <summary>
        /// Private constructor to protect the enumeration
        /// </summary>
        private CaptionRefType() {
        }
        
        /// <summary>
        /// Plain nonNegativeInteger with no facets (the null argument), used by both CaptionRef
        /// setters: 0 and 7 pass, -1 fails.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NonNegativeInteger), null);
    }
    
    /// <summary>
    /// type validator
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class CaptionTextType {
        
        /// <summary>
        /// Private constructor to protect the enumeration
        /// </summary>
        private CaptionTextType() {
        }
        
        /// <summary>
        /// normalizedString without facets, used by the Caption setters of CaptionType and
        /// DataIdentifierType.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NormalizedString), null);
    }
    
    /// <summary>
    /// type validator
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class DiagnosticObjectIdType {
        
        /// <summary>
        /// Private constructor to protect the enumeration
        /// </summary>
        private DiagnosticObjectIdType() {
        }
        
        /// <summary>
        /// A token whose whole value must match [A-Z0-9]{2,5} after whitespace collapse: "AB12"
        /// passes, while "a1" (lower case) and "ABCDEF" (six characters) fail. The zero and null
        /// arguments fill facet slots that RestrictionFlags.Pattern does not name.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Token), new RestrictionFacets(RestrictionFlags.Pattern, null, 0, 0, null, null, 0, null, null, 0, new string[] {
                            "[A-Z0-9]{2,5}"}, 0, XmlSchemaWhiteSpace.Collapse));
    }
    
    /// <summary>
    /// type validator
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class NodeFamilyType {
        
        /// <summary>
        /// Private constructor to protect the enumeration
        /// </summary>
        private NodeFamilyType() {
        }
        
        /// <summary>
        /// Integer bounded by MinInclusive and MaxInclusive. In the argument list, 65535 sits in
        /// the maxInclusive slot and 1 in the minInclusive slot, so 1 and 65535 pass while 0 and
        /// 65536 fail.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer), new RestrictionFacets(RestrictionFlags.MinInclusive | RestrictionFlags.MaxInclusive, null, 0, 0, null, new decimal(65535), 0, null, new decimal(1), 0, null, 0, XmlSchemaWhiteSpace.Collapse));
    }
    
    /// <summary>
    /// type validator
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class NodePositionType {
        
        /// <summary>
        /// Private constructor to protect the enumeration
        /// </summary>
        private NodePositionType() {
        }
        
        /// <summary>
        /// Same facet layout as NodeFamilyType, but the minInclusive slot holds 0, so a position of
        /// 0 passes and 65536 still fails.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer), new RestrictionFacets(RestrictionFlags.MinInclusive | RestrictionFlags.MaxInclusive, null, 0, 0, null, new decimal(65535), 0, null, new decimal(0), 0, null, 0, XmlSchemaWhiteSpace.Collapse));
    }
    
    /// <summary>
    /// type validator
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class NodeTypeType {
        
        /// <summary>
        /// Private constructor to protect the enumeration
        /// </summary>
        private NodeTypeType() {
        }
        
        /// <summary>
        /// Same 1 to 65535 inclusive range and argument layout as NodeFamilyType.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer), new RestrictionFacets(RestrictionFlags.MinInclusive | RestrictionFlags.MaxInclusive, null, 0, 0, null, new decimal(65535), 0, null, new decimal(1), 0, null, 0, XmlSchemaWhiteSpace.Collapse));
    }
    
    /// <summary>
    /// type validator
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class VersionType {
        
        /// <summary>
        /// Private constructor to protect the enumeration
        /// </summary>
        private VersionType() {
        }
        
        /// <summary>
        /// String with whitespace preserved, so the whole text must be digits, a dot and digits:
        /// "1.0" and "12.34" pass, while "1" and " 1.0" fail.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String), new RestrictionFacets(RestrictionFlags.Pattern, null, 0, 0, null, null, 0, null, null, 0, new string[] {
                            "\\d+\\.\\d+"}, 0, XmlSchemaWhiteSpace.Preserve));
    }
    
    /// <summary>
    /// type validator
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class TorronixPartNumberType {
        
        /// <summary>
        /// Private constructor to protect the enumeration
        /// </summary>
        private TorronixPartNumberType() {
        }
        
        /// <summary>
        /// Three facets apply together after whitespace replacement: a length of 7 to 8, with 8 in
        /// the maxLength slot and 7 in minLength, and digits only by the pattern. "1234567" passes,
        /// while "123456" and "12345A7" fail.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NormalizedString), new RestrictionFacets(RestrictionFlags.MinLength | RestrictionFlags.MaxLength | RestrictionFlags.Pattern, null, 0, 0, null, null, 8, null, null, 7, new string[] {
                            "\\d{7,8}"}, 0, XmlSchemaWhiteSpace.Replace));
    }
    
    /// <summary>
    /// type validator
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class IdentifierType {
        
        /// <summary>
        /// Private constructor to protect the enumeration
        /// </summary>
        private IdentifierType() {
        }
        
        /// <summary>
        /// A token of 1 to 100 characters that starts with a letter or underscore and continues
        /// with letters, digits or underscores. This validator backs DataIdentifierType.Identifier,
        /// so "_x1" passes and "9x" fails.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Token), new RestrictionFacets(RestrictionFlags.MinLength | RestrictionFlags.MaxLength | RestrictionFlags.Pattern, null, 0, 0, null, null, 100, null, null, 1, new string[] {
                            "[a-zA-Z_][a-zA-Z0-9_]*"}, 0, XmlSchemaWhiteSpace.Collapse));
    }
}
