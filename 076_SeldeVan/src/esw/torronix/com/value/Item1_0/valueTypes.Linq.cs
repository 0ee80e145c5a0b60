/*
 * Maps a set of XML schema types from one namespace onto LINQ to XSD wrapper classes, so callers
 * read and write XML through typed properties instead of raw XElement calls. Element classes
 * derive from XTypedElement and describe themselves to the library through IXMetaData: schema
 * name, origin, type manager and content model. Every explicit cast and child list passes the
 * shared LinqToXsdTypeManager.Instance. The validator-holder classes here expose only a static
 * validator, built from a built-in XSD type plus optional pattern facets. Classes with child
 * elements fill a static name-to-type dictionary in their static constructor, and the ordered ones
 * also build a sequence content model there.
 */
namespace esw.torronix.com.value.Item1_0 {
    /// <summary>
    /// Wraps an element whose text content is a part number string and which can carry stage and
    /// issue attributes. It has no child elements, so there is no element dictionary and
    /// GetContentModel returns the default model.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    public class SSCPartNumberType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Views an existing XElement as this type through the shared type manager, so a cast such
        /// as (SSCPartNumberType)someElement wraps that element rather than building a new one.
        /// </summary>
        public static explicit operator SSCPartNumberType(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<SSCPartNumberType>(xe, LinqToXsdTypeManager.Instance);
        }
        /// <summary>
        /// Creates an empty wrapper; its content is then filled in through TypedValue and the
        /// attribute properties.
        /// </summary>
        public SSCPartNumberType() {
        }
        public string TypedValue {
            get {
                // Untyped is the underlying XElement; its text is converted through the built-in
                // xs:normalizedString datatype.
                System.Xml.Linq.XElement value = Untyped;
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NormalizedString).Datatype);
            }
            set {
                // Writing does not reuse the getter's datatype; SetValueWithValidation checks the
                // string against TorronixPartNumberType.TypeDefinition and passes the property
                // name along with the value.
                base.SetValueWithValidation(value, "TypedValue", TorronixPartNumberType.TypeDefinition);
            }
        }
        public string stage {
            get {
                // The attribute is looked up with an empty namespace, so it matches an unqualified
                // stage attribute, not one prefixed with the schema namespace.
                System.Xml.Linq.XAttribute value = base.Attribute(System.Xml.Linq.XName.Get("stage", ""));
                // Parsed through xs:token, whose whitespace rule is collapse, unlike issue below,
                // which uses xs:normalizedString.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Token).Datatype);
            }
            set {
                // The setter stores the value through the same xs:token datatype the getter reads
                // with, so both directions use one format.
                base.SetAttribute(System.Xml.Linq.XName.Get("stage", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Token).Datatype);
            }
        }
        public string issue {
            get {
                // Like stage, issue is an unqualified attribute in no namespace, but it is read
                // and written as xs:normalizedString rather than xs:token.
                System.Xml.Linq.XAttribute value = base.Attribute(System.Xml.Linq.XName.Get("issue", ""));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NormalizedString).Datatype);
            }
            set {
                base.SetAttribute(System.Xml.Linq.XName.Get("issue", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NormalizedString).Datatype);
            }
        }
        /// <summary>
        /// Reports the qualified schema type name; it is in the same namespace as every child
        /// element name used in this file.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("SSCPartNumberType", "http://esw.torronix.com/value/1_0");
            }
        }
        /// <summary>
        /// Reports that this type's metadata comes from an XSD schema.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Xsd;
            }
        }
        /// <summary>
        /// Returns the same singleton manager that the explicit cast passes, so the metadata and
        /// the conversions refer to one manager.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        /// <summary>
        /// Routes through the library's generic helper with this concrete type, so a caller holding
        /// an XTypedElement gets an SSCPartNumberType back.
        /// </summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<SSCPartNumberType>(this);
        }
        /// <summary>
        /// Default content model: the type declares text and attributes but no ordered child
        /// elements.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }

    /// <summary>
    /// Holds only a validator. With a private constructor no instances can be made, and callers use
    /// the static TypeDefinition.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    public sealed class GlobalIdType {
        
        private GlobalIdType() {
        }
        /// <summary>
        /// Validates values as the built-in xs:Name with no extra facets (null). So "a-b.c" passes,
        /// since a name may contain '-' and '.', while "1abc" fails because a name cannot start
        /// with a digit.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new Xml.Schema.Linq.AtomicSimpleTypeValidator(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Name), null);
    }

    /// <summary>
    /// Validator holder for a language code value; like GlobalIdType, it cannot be instantiated.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    public sealed class Language {
        
        private Language() {
        }
        /// <summary>
        /// Checks an xs:string against one pattern: two lowercase letters, a hyphen, then two
        /// lowercase letters. XSD patterns must match the whole value, so "en-us" passes while
        /// "en-US", "eng-us" and "en_us" fail. Whitespace is preserved, so a trailing space also
        /// fails the check.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new Xml.Schema.Linq.AtomicSimpleTypeValidator(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String), new Xml.Schema.Linq.RestrictionFacets(Xml.Schema.Linq.RestrictionFlags.Pattern, (object[])(null), 0, 0, null, null, 0, null, null, 0, new string[] { @"[a-z]{2}\-[a-z]{2}"}, 0, Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
    }

    /// <summary>
    /// Validator holder that narrows xs:Name to identifier-like strings.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    public sealed class RestrictedNameType {
        
        private RestrictedNameType() {
        }
        /// <summary>
        /// Starts from xs:Name and then requires a letter or underscore followed by letters, digits
        /// or underscores. Under the collapse rule, " a1_b " is checked as "a1_b" and passes. "a-b"
        /// is a valid xs:Name but fails the pattern, and "1ab" fails both.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new Xml.Schema.Linq.AtomicSimpleTypeValidator(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Name), new Xml.Schema.Linq.RestrictionFacets(Xml.Schema.Linq.RestrictionFlags.Pattern, (object[])(null), 0, 0, null, null, 0, null, null, 0, new string[] { "[a-zA-Z_][a-zA-Z0-9_]*" }, 0, Xml.Schema.Linq.XmlSchemaWhiteSpace.Collapse));
    }

    /// <summary>
    /// Wraps an element holding a repeated list of Element children, each read as a ValueType.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    public class ArrayValueType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached list wrapper over the Element children. It is null until Element is first read,
        /// and again after Element is set to null.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<ValueType> ElementField;
        
        /// <summary>
        /// Shared by all instances, this maps each child element name to the .NET type it is read
        /// as. The static constructor fills it once.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        public static explicit operator ArrayValueType(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<ArrayValueType>(xe, LinqToXsdTypeManager.Instance);
        }
        /// <summary>
        /// The dictionary must exist before BuildElementDictionary runs, because that method adds
        /// to it directly. Swapping these two lines would cause a NullReferenceException, surfacing
        /// as a TypeInitializationException on first use of the class.
        /// </summary>
        static ArrayValueType() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }
        public ArrayValueType() {
        }
        public System.Collections.Generic.IList<ValueType> Element {
            get {
                // The list is created lazily and bound to this element and the child name Element
                // in the schema namespace, so edits through it go to those XML children.
                if ((ElementField == null)) {
                    ElementField = new Xml.Schema.Linq.XTypedList<ValueType>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Element", "http://esw.torronix.com/value/1_0"));
                }
                return ElementField;
            }
            set {
                // Assigning null only drops the cached wrapper here. The next read builds a fresh
                // one over whatever Element children the XML then holds.
                if ((value == null)) {
                    ElementField = null;
                }
                else {
                    // With no cached wrapper, Initialize builds one from the given items.
                    // Otherwise SetList replaces the contents of the existing wrapper, so the
                    // cached object stays the same.
                    if ((ElementField == null)) {
                        ElementField = Xml.Schema.Linq.XTypedList<ValueType>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Element", "http://esw.torronix.com/value/1_0"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(ElementField, value);
                    }
                }
            }
        }
        /// <summary>
        /// Exposes the static name-to-type map to the library through IXMetaData.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("ArrayValueType", "http://esw.torronix.com/value/1_0");
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Xsd;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<ArrayValueType>(this);
        }
        /// <summary>
        /// Registers the single child name Element as ValueType. Dictionary.Add throws on a
        /// duplicate key, so this must run only once, which the static constructor ensures.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Element", "http://esw.torronix.com/value/1_0"), typeof(ValueType));
        }
        /// <summary>
        /// Uses the default content model, unlike the classes below that build an explicit
        /// sequence.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }

    /// <summary>
    /// Wraps an element holding a repeated list of BitFieldElement children. Each child is read as
    /// the nested local type, which pairs a Name with an EnumValue.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    public class BitFieldValueType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached list wrapper over the BitFieldElement children; it follows the same lazy and null
        /// rules as ArrayValueType's Element list.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<BitFieldValueType.BitFieldElementLocalType> BitFieldElementField;
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        public static explicit operator BitFieldValueType(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<BitFieldValueType>(xe, LinqToXsdTypeManager.Instance);
        }
        /// <summary>
        /// The dictionary is created before BuildElementDictionary, which adds to it and would
        /// otherwise hit a null reference.
        /// </summary>
        static BitFieldValueType() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
        }
        public BitFieldValueType() {
        }
        public System.Collections.Generic.IList<BitFieldValueType.BitFieldElementLocalType> BitFieldElement {
            get {
                // The list is created lazily on first read, bound to this element and the
                // BitFieldElement child name.
                if ((BitFieldElementField == null)) {
                    BitFieldElementField = new Xml.Schema.Linq.XTypedList<BitFieldValueType.BitFieldElementLocalType>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("BitFieldElement", "http://esw.torronix.com/value/1_0"));
                }
                return BitFieldElementField;
            }
            set {
                // Setting null clears only the cached wrapper; a later read wraps the current XML
                // children again.
                if ((value == null)) {
                    BitFieldElementField = null;
                }
                else {
                    // A first assignment builds the wrapper from the given items. Later
                    // assignments replace the contents of the existing wrapper through SetList.
                    if ((BitFieldElementField == null)) {
                        BitFieldElementField = Xml.Schema.Linq.XTypedList<BitFieldValueType.BitFieldElementLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("BitFieldElement", "http://esw.torronix.com/value/1_0"));
                    }
                    else {
                        Xml.Schema.Linq.XTypedServices.SetList(BitFieldElementField, value);
                    }
                }
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("BitFieldValueType", "http://esw.torronix.com/value/1_0");
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Xsd;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<BitFieldValueType>(this);
        }
        /// <summary>
        /// Maps BitFieldElement children to the nested local type, so each one is wrapped as a
        /// BitFieldElementLocalType rather than a generic element.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("BitFieldElement", "http://esw.torronix.com/value/1_0"), typeof(BitFieldValueType.BitFieldElementLocalType));
        }
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }

        /// <summary>
        /// The nested type for one BitFieldElement entry: a sequence of a Name child followed by an
        /// EnumValue child.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode()]
        public class BitFieldElementLocalType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
            
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
            
            /// <summary>
            /// Sequence model built once in the static constructor and returned by GetContentModel
            /// for every instance.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static Xml.Schema.Linq.ContentModelEntity contentModel;
            
            public static explicit operator BitFieldValueType.BitFieldElementLocalType(System.Xml.Linq.XElement xe) {
                return Xml.Schema.Linq.XTypedServices.ToXTypedElement<BitFieldValueType.BitFieldElementLocalType>(xe, LinqToXsdTypeManager.Instance);
            }
            /// <summary>
            /// Order matters here: the dictionary is created, then filled, then the sequence is
            /// built. The sequence lists Name before EnumValue, matching the order the schema
            /// expects for these children.
            /// </summary>
            static BitFieldElementLocalType() {
                localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
                BuildElementDictionary();
                contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Name", "http://esw.torronix.com/value/1_0")),
                            new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("EnumValue", "http://esw.torronix.com/value/1_0"))});
            }
            public BitFieldElementLocalType() {
            }
            /// <summary>
            /// Reads the Name child in the schema namespace and casts it to DataIdentifierType
            /// through that type's XElement conversion.
            /// </summary>
            public DataIdentifierType Name {
                get {
                    System.Xml.Linq.XElement value = GetElement(System.Xml.Linq.XName.Get("Name", "http://esw.torronix.com/value/1_0"));
                    return ((DataIdentifierType)(value));
                }
                set {
                    // Writes or replaces the Name child; the content model built above gives the
                    // library the order of Name relative to EnumValue.
                    SetElement(System.Xml.Linq.XName.Get("Name", "http://esw.torronix.com/value/1_0"), value);
                }
            }
            /// <summary>
            /// Reads the EnumValue child and casts it through EnumValueType's explicit operator,
            /// which wraps the element via the shared type manager.
            /// </summary>
            public EnumValueType EnumValue {
                get {
                    System.Xml.Linq.XElement value = GetElement(System.Xml.Linq.XName.Get("EnumValue", "http://esw.torronix.com/value/1_0"));
                    return ((EnumValueType)(value));
                }
                set {
                    SetElement(System.Xml.Linq.XName.Get("EnumValue", "http://esw.torronix.com/value/1_0"), value);
                }
            }
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                get {
                    return localElementDictionary;
                }
            }
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
                get {
                    // Unlike the top-level classes, this reports the element name BitFieldElement
                    // rather than a type name, because the type is declared locally inside that
                    // element.
                    return System.Xml.Linq.XName.Get("BitFieldElement", "http://esw.torronix.com/value/1_0");
                }
            }
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
                get {
                    return Xml.Schema.Linq.SchemaOrigin.Xsd;
                }
            }
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }
            public override Xml.Schema.Linq.XTypedElement Clone() {
                return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<BitFieldValueType.BitFieldElementLocalType>(this);
            }
            /// <summary>
            /// Registers both children, Name as DataIdentifierType and EnumValue as EnumValueType.
            /// A second Add of either name would throw, so this runs only from the static
            /// constructor.
            /// </summary>
            private static void BuildElementDictionary() {
                localElementDictionary.Add(System.Xml.Linq.XName.Get("Name", "http://esw.torronix.com/value/1_0"), typeof(DataIdentifierType));
                localElementDictionary.Add(System.Xml.Linq.XName.Get("EnumValue", "http://esw.torronix.com/value/1_0"), typeof(EnumValueType));
            }
            /// <summary>
            /// Returns the Name-then-EnumValue sequence instead of the default model.
            /// </summary>
            Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
                return contentModel;
            }
        }
    }

    /// <summary>
    /// Wraps an element whose text content is binary data written as base64.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    public class BlobValueType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        public static explicit operator BlobValueType(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<BlobValueType>(xe, LinqToXsdTypeManager.Instance);
        }
        public BlobValueType() {
        }
        /// <summary>
        /// Binary content round-trips as base64 text. For example, bytes {1, 2, 3} are written as
        /// "AQID" and read back as the same three bytes.
        /// </summary>
        public byte[] TypedValue {
            get {
                System.Xml.Linq.XElement value = Untyped;
                return Xml.Schema.Linq.XTypedServices.ParseValue<byte[]>(value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
            }
            set {
                // The setter uses SetValue with the base64Binary datatype and no separate
                // validator, unlike SSCPartNumberType's validated setter.
                base.SetValue(value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary).Datatype);
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("BlobValueType", "http://esw.torronix.com/value/1_0");
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Xsd;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<BlobValueType>(this);
        }
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }

    /// <summary>
    /// Wraps an element whose text content is an XSD boolean.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    public class BooleanValueType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        public static explicit operator BooleanValueType(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<BooleanValueType>(xe, LinqToXsdTypeManager.Instance);
        }
        public BooleanValueType() {
        }
        /// <summary>
        /// xs:boolean text can be true, false, 1 or 0, so an element containing 1 reads back as
        /// true.
        /// </summary>
        public bool TypedValue {
            get {
                System.Xml.Linq.XElement value = Untyped;
                return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
            set {
                // The bool is written back through the same xs:boolean datatype the getter parses
                // with.
                base.SetValue(value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("BooleanValueType", "http://esw.torronix.com/value/1_0");
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Xsd;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<BooleanValueType>(this);
        }
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }

    /// <summary>
    /// Wraps an enumeration entry made of a numeric Value child followed by a Name child.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode()]
    public class EnumValueType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Sequence model shared by all instances and built once in the static constructor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        public static explicit operator EnumValueType(System.Xml.Linq.XElement xe) {
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<EnumValueType>(xe, LinqToXsdTypeManager.Instance);
        }
        /// <summary>
        /// The dictionary is created before it is filled. The sequence puts Value before Name, the
        /// reverse of BitFieldElement's Name-then-EnumValue order.
        /// </summary>
        static EnumValueType() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Value", "http://esw.torronix.com/value/1_0")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Name", "http://esw.torronix.com/value/1_0"))});
        }
        public EnumValueType() {
        }
        /// <summary>
        /// Value is a decimal because xs:nonNegativeInteger has no upper bound. The XSD type admits
        /// 0, 5 or 12345678901234567890, all of which fit in a decimal, but not -1 or 2.5.
        /// </summary>
        public decimal Value {
            get {
                System.Xml.Linq.XElement value = GetElement(System.Xml.Linq.XName.Get("Value", "http://esw.torronix.com/value/1_0"));
                return Xml.Schema.Linq.XTypedServices.ParseValue<decimal>(value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
            set {
                // Writes or replaces the Value child using the same nonNegativeInteger datatype
                // the getter parses with.
                SetElement(System.Xml.Linq.XName.Get("Value", "http://esw.torronix.com/value/1_0"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
        }
        /// <summary>
        /// Shares the Name child name with BitFieldElementLocalType, but here Name comes second in
        /// the sequence, after Value.
        /// </summary>
        public DataIdentifierType Name {
            get {
                System.Xml.Linq.XElement value = GetElement(System.Xml.Linq.XName.Get("Name", "http://esw.torronix.com/value/1_0"));
                return ((DataIdentifierType)(value));
            }
            set {
                SetElement(System.Xml.Linq.XName.Get("Name", "http://esw.torronix.com/value/1_0"), value);
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("EnumValueType", "http://esw.torronix.com/value/1_0");
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Xsd;
            }
        }
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<EnumValueType>(this);
        }
        /// <summary>
        /// Value is registered as decimal, the CLR type of its simple content, while Name maps to
        /// DataIdentifierType. Both keys are in the schema namespace.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Value", "http://esw.torronix.com/value/1_0"), typeof(decimal));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Name", "http://esw.torronix.com/value/1_0"), typeof(DataIdentifierType));
        }
        /// <summary>
        /// Returns the Value-then-Name sequence, so the library knows the expected order of these
        /// two children.
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
