/*
 * Defines XML Schema simple and complex types for LINQ to XSD. The sealed classes each expose one
 * static TypeDefinition validator, made of a built-in base type plus facets. The XTypedElement
 * classes wrap an XElement: reading a property finds a child element, attribute or the element's
 * own text by qualified name and parses it with a built-in datatype. Writing calls
 * SetElementWithValidation or SetValueWithValidation, which checks the value against one of those
 * TypeDefinition validators before storing it. DataIdentifierType and CaptionType build a static
 * name-to-CLR-type dictionary and a content model once, in their static constructors, and return
 * them through explicit IXMetaData members along with a schema name and the shared type manager.
 */
namespace esw.torronix.com.commontypes.Item1_2 {
    
    
    /// <summary>
    /// Validator for CaptionRef values: the built-in nonNegativeInteger with no extra facets, so 0,
    /// 1 and 42 pass while -1 or 3.5 fail. Both CaptionRef setters in this file check writes
    /// against it, and both getters read the same base type back as decimal, because the type has
    /// no upper bound that a fixed-size integer could hold.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class CaptionRefType {
        
        /// <summary>
        /// The constructor is private and nothing in the class calls it, so the class is only a
        /// holder for its static TypeDefinition field.
        /// </summary>
        private CaptionRefType() {
        }
        
        /// <summary>
        /// Set by the static field initialiser before the type is first used; the null second
        /// argument means no facets beyond those of the built-in type.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NonNegativeInteger), null);
    }
    
    /// <summary>
    /// Validator for caption text: the built-in normalizedString with no facets. Both Caption
    /// setters check against it, and both Caption getters parse with the same normalizedString
    /// datatype, so reading and writing agree.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class CaptionTextType {
        
        private CaptionTextType() {
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NormalizedString), null);
    }
    
    /// <summary>
    /// Represents the following XML Schema fragment:
    ///   &lt;xs:simpleType name="CT_ComplexDataDefinitionRefType">
    ///        &lt;xs:restriction base="xs:string">
    ///          &lt;xs:pattern value="[A-Z0-9]{2,5}((\[\d+\]|\.[a-zA-Z_][a-zA-Z0-9_]*)*(\[\d+\]|(\.|:)[a-zA-Z_][a-zA-Z0-9_]*))?"/>
    ///        &lt;/xs:restriction>
    ///      &lt;/xs:simpleType>
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class CT_ComplexDataDefinitionRefType {
        
        /// <summary>
        /// TypeDefinition below accepts a whole string, since XSD patterns are anchored. The string
        /// is 2 to 5 uppercase letters or digits, optionally followed by a path: any number of [n]
        /// indexes or .name steps, then a final [n], .name or :name. So AB12, AB12.speed[3] and
        /// AB12:mode pass. AB12:mode.x fails because a colon step may only come last, and A or ab12
        /// fail the prefix. Preserve means a leading or trailing space is kept and makes the value
        /// fail.
        /// </summary>
        private CT_ComplexDataDefinitionRefType() {
        }
        
        /// <summary>
        /// Gets a SimpleTypeValidator object for this type.
        ///                        </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.Pattern, null, 0, 0, null, null, 0, null, null, 0, new global::System.String[] {
                    "[A-Z0-9]{2,5}((\\[\\d+\\]|\\.[a-zA-Z_][a-zA-Z0-9_]*)*(\\[\\d+\\]|(\\.|:)[a-zA-Z_][a-zA-Z0-9_]*))?"}, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
    }
    
    /// <summary>
    /// Represents the following XML Schema fragment:
    ///   &lt;xs:simpleType name="CT_GlobalIdType">
    ///        &lt;xs:restriction base="xs:Name">
    ///          &lt;xs:maxLength value="20"/>
    ///          &lt;xs:whiteSpace value="collapse"/>
    ///        &lt;/xs:restriction>
    ///      &lt;/xs:simpleType>
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class CT_GlobalIdType {
        
        /// <summary>
        /// TypeDefinition below uses the built-in Name type capped at 20 characters, with
        /// whitespace collapse: outer spaces are dropped and inner runs shrink to one space before
        /// checking. Name cannot start with a digit or contain a space, so Node_1 passes while
        /// 1Node and a b fail.
        /// </summary>
        private CT_GlobalIdType() {
        }
        
        /// <summary>
        /// Gets a SimpleTypeValidator object for this type.
        ///                        </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Name), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.MaxLength, null, 0, 0, null, null, 20, null, null, 0, null, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Collapse));
    }
    
    /// <summary>
    /// Validator for a string of exactly 2 to 5 uppercase letters or digits, such as AB or X12Z9;
    /// ab1 and ABCDEF fail. Whitespace is preserved here, so ' AB' fails. The same-named type in
    /// the parametervalue namespace is based on token with collapse, which strips those spaces
    /// first.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class DiagnosticObjectIdType {
        
        private DiagnosticObjectIdType() {
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.Pattern, null, 0, 0, null, null, 0, null, null, 0, new global::System.String[] {
                    "[A-Z0-9]{2,5}"}, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
    }
    
    /// <summary>
    /// Validator for an integer from 1 to 65535 inclusive. The decimal(int[]) arguments are the lo,
    /// mid, hi and flags words, so {65535,0,0,0} is 65535 and {1,0,0,0} is 1. The earlier one fills
    /// maxInclusive and the later one minInclusive, the same slot order that puts maxLength before
    /// minLength in the length validators below. Both 0 and 65536 fail.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class NodeFamilyType {
        
        private NodeFamilyType() {
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Integer), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.MinInclusive | global::Xml.Schema.Linq.RestrictionFlags.MaxInclusive, null, 0, 0, null, new decimal(new int[] {
                            65535,
                            0,
                            0,
                            0}), 0, null, new decimal(new int[] {
                            1,
                            0,
                            0,
                            0}), 0, null, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Collapse));
    }
    
    /// <summary>
    /// Same 65535 upper bound as NodeFamilyType, but the lower bound decodes to 0, so a position of
    /// 0 is valid here while it fails NodeFamilyType and NodeTypeType.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class NodePositionType {
        
        private NodePositionType() {
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Integer), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.MinInclusive | global::Xml.Schema.Linq.RestrictionFlags.MaxInclusive, null, 0, 0, null, new decimal(new int[] {
                            65535,
                            0,
                            0,
                            0}), 0, null, new decimal(new int[] {
                            0,
                            0,
                            0,
                            0}), 0, null, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Collapse));
    }
    
    /// <summary>
    /// Range 1 to 65535 with the same facets as NodeFamilyType. Integer values use collapse, so ' 7
    /// ' is read as 7 before the range check.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class NodeTypeType {
        
        private NodeTypeType() {
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Integer), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.MinInclusive | global::Xml.Schema.Linq.RestrictionFlags.MaxInclusive, null, 0, 0, null, new decimal(new int[] {
                            65535,
                            0,
                            0,
                            0}), 0, null, new decimal(new int[] {
                            1,
                            0,
                            0,
                            0}), 0, null, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Collapse));
    }
    
    /// <summary>
    /// Validator for one or more digits, a dot, then one or more digits, with whitespace preserved:
    /// 1.2 and 10.15 pass, while 1, 1.2.3 and v1.2 fail. The VersionType in the parametervalue
    /// namespace allows only one digit on each side, so 10.15 passes here and fails there.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class VersionType {
        
        private VersionType() {
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), new global::Xml.Schema.Linq.RestrictionFacets(global::Xml.Schema.Linq.RestrictionFlags.Pattern, null, 0, 0, null, null, 0, null, null, 0, new global::System.String[] {
                    "\\d+\\.\\d+"}, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
    }
    
    /// <summary>
    /// Represents the following XML Schema fragment:
    ///   &lt;xs:simpleType name="TorronixPartNumberType">
    ///        &lt;xs:restriction base="xs:normalizedString">
    ///          &lt;xs:minLength value="7"/>
    ///          &lt;xs:maxLength value="8"/>
    ///          &lt;xs:whiteSpace value="replace"/>
    ///        &lt;/xs:restriction>
    ///      &lt;/xs:simpleType>
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class TorronixPartNumberType {
        
        /// <summary>
        /// TypeDefinition below checks a normalizedString 7 or 8 characters long. Replace turns
        /// each tab, carriage return or line feed into one space without shortening the value, so
        /// the length stays the same after that swap. 1234567 and AB-1234X pass; 123456 and
        /// 123456789 fail. SSCPartNumberType.TypedValue validates its setter against it.
        /// </summary>
        private TorronixPartNumberType() {
        }
        
        /// <summary>
        /// Gets a SimpleTypeValidator object for this type.
        ///                        </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NormalizedString), new global::Xml.Schema.Linq.RestrictionFacets((global::Xml.Schema.Linq.RestrictionFlags.MinLength | global::Xml.Schema.Linq.RestrictionFlags.MaxLength), null, 0, 0, null, null, 8, null, null, 7, null, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Replace));
    }
    
    /// <summary>
    /// Represents the following XML Schema fragment:
    ///   &lt;xs:simpleType name="IdentifierType">
    ///        &lt;xs:restriction base="xs:string">
    ///          &lt;xs:minLength value="1"/>
    ///          &lt;xs:maxLength value="100"/>
    ///          &lt;xs:pattern value="[a-zA-Z_][a-zA-Z0-9_]*"/>
    ///        &lt;/xs:restriction>
    ///      &lt;/xs:simpleType>
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class IdentifierType {
        
        /// <summary>
        /// TypeDefinition below requires 1 to 100 characters that start with a letter or underscore
        /// and continue with letters, digits or underscores. So _id and Speed2 pass, while 2speed,
        /// my-id and the empty string fail. DataIdentifierType.Identifier validates writes against
        /// it.
        /// </summary>
        private IdentifierType() {
        }
        
        /// <summary>
        /// Gets a SimpleTypeValidator object for this type.
        ///                        </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static global::Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new global::Xml.Schema.Linq.AtomicSimpleTypeValidator(global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String), new global::Xml.Schema.Linq.RestrictionFacets((global::Xml.Schema.Linq.RestrictionFlags.MinLength | (global::Xml.Schema.Linq.RestrictionFlags.Pattern | global::Xml.Schema.Linq.RestrictionFlags.MaxLength)), null, 0, 0, null, null, 100, null, null, 1, new global::System.String[] {
                    "[a-zA-Z_][a-zA-Z0-9_]*"}, 0, global::Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
    }
    
    /// <summary>
    /// Element wrapper that inherits the Identifier, CaptionRef and Caption properties from
    /// DataIdentifierType but re-implements IXMetaData with its own schema name. GetContentModel
    /// here returns ContentModelEntity.Default instead of the base's three-name sequence.
    /// LocalElementsDictionary is not redeclared here, so under C# interface re-implementation it
    /// still maps to the base class's explicit implementation.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class MetaDataIdentifierType : global::esw.torronix.com.commontypes.Item1_2.DataIdentifierType, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Wraps an existing XElement as this type through XTypedServices.ToXTypedElement with the
        /// shared type manager; it is explicit, so callers must write a cast.
        /// </summary>
        public static explicit operator MetaDataIdentifierType(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<MetaDataIdentifierType>(xe, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Initializes a new instance of the MetaDataIdentifierType class.
        /// </summary>
        public MetaDataIdentifierType() {
        }
        
        /// <summary>
        /// Reports MetaDataIdentifierType through IXMetaData in place of the DataIdentifierType
        /// name the base returns.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("MetaDataIdentifierType", @"http://esw.torronix.com/commontypes/1_2");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        /// <summary>
        /// All four complex types in this file return this same type manager instance, and all four
        /// explicit operators pass it to ToXTypedElement.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }
        
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return global::Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Wraps an element whose children are Identifier, CaptionRef and Caption in the commontypes
    /// namespace. Each property reads a child by qualified name and parses its text. Each setter
    /// writes through SetElementWithValidation with one of the validators above, so a bad value is
    /// checked when it is assigned, not when the document is later checked.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class DataIdentifierType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Shared by all instances: maps each child element name to the CLR type its value is read
        /// as, string or decimal, and is exposed through IXMetaData.LocalElementsDictionary.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        /// <summary>
        /// Sequence model listing the children in schema order; the static constructor builds it
        /// and GetContentModel returns it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        public static explicit operator DataIdentifierType(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<DataIdentifierType>(xe, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Runs once, before the type is first used. The dictionary must exist before
        /// BuildElementDictionary adds to it, or Add would hit a null field. Any exception here,
        /// such as a duplicate key from Add, surfaces as TypeInitializationException and leaves the
        /// type unusable.
        /// </summary>
        static DataIdentifierType() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            // Order matters: Identifier, then CaptionRef, then Caption follows the schema
            // sequence. CaptionType keeps the same relative order for its two children.
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Identifier", @"http://esw.torronix.com/commontypes/1_2")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("CaptionRef", @"http://esw.torronix.com/commontypes/1_2")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Caption", @"http://esw.torronix.com/commontypes/1_2"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the DataIdentifierType class.
        /// </summary>
        public DataIdentifierType() {
        }
        
        /// <summary>
        /// The getter parses the child text as plain xs:string, while the setter checks the
        /// stricter IdentifierType rules. So text such as 2speed in a loaded document can be read
        /// back, but the same text cannot be assigned.
        /// </summary>
        public System.String Identifier {
            get {
                global::System.Xml.Linq.XElement element = base.GetElement(global::System.Xml.Linq.XName.Get("Identifier", @"http://esw.torronix.com/commontypes/1_2"));
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<System.String>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                base.SetElementWithValidation(global::System.Xml.Linq.XName.Get("Identifier", @"http://esw.torronix.com/commontypes/1_2"), value, "Identifier", global::esw.torronix.com.commontypes.Item1_2.IdentifierType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Optional in this type: a missing CaptionRef child yields null instead of being parsed,
        /// whereas CaptionType.CaptionRef is a non-nullable decimal. A present value is parsed as
        /// nonNegativeInteger, so the text 12 becomes 12m.
        /// </summary>
        public System.Nullable<decimal> CaptionRef {
            get {
                global::System.Xml.Linq.XElement element = base.GetElement(global::System.Xml.Linq.XName.Get("CaptionRef", @"http://esw.torronix.com/commontypes/1_2"));
                if ((element == null)) {
                    return default(System.Nullable<decimal>);
                }
                else {
                    return new System.Nullable<decimal>(global::Xml.Schema.Linq.XTypedServices.ParseValue<decimal>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype));
                }
            }
            // Takes a decimal? here. Non-null values must be whole and at least 0 under
            // CaptionRefType, so 3 passes while 2.5 or -1 fail.
            set {
                base.SetElementWithValidation(global::System.Xml.Linq.XName.Get("CaptionRef", @"http://esw.torronix.com/commontypes/1_2"), value, "CaptionRef", global::esw.torronix.com.commontypes.Item1_2.CaptionRefType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Read and written as normalizedString, with CaptionTextType on the write side. Unlike
        /// CaptionRef, the getter has no explicit null check: the result of GetElement goes
        /// straight to ParseValue.
        /// </summary>
        public System.String Caption {
            get {
                global::System.Xml.Linq.XElement element = base.GetElement(global::System.Xml.Linq.XName.Get("Caption", @"http://esw.torronix.com/commontypes/1_2"));
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<System.String>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NormalizedString).Datatype);
            }
            set {
                base.SetElementWithValidation(global::System.Xml.Linq.XName.Get("Caption", @"http://esw.torronix.com/commontypes/1_2"), value, "Caption", global::esw.torronix.com.commontypes.Item1_2.CaptionTextType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Hands the library the static dictionary, so every instance shares one map, and a change
        /// to the returned dictionary is seen by all of them.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("DataIdentifierType", @"http://esw.torronix.com/commontypes/1_2");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        /// Delegates copying to XTypedServices.CloneXTypedElement; each wrapper class in this file
        /// overrides Clone in the same way.
        /// </summary>
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Registers one entry per child property. CaptionRef maps to decimal to match the decimal
        /// its properties expose. Adding a name twice would throw from Dictionary.Add during static
        /// initialisation, so each name appears once.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Identifier", @"http://esw.torronix.com/commontypes/1_2"), typeof(string));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("CaptionRef", @"http://esw.torronix.com/commontypes/1_2"), typeof(decimal));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Caption", @"http://esw.torronix.com/commontypes/1_2"), typeof(string));
        }
        
        /// <summary>
        /// Returns the shared sequence built in the static constructor; MetaDataIdentifierType
        /// returns ContentModelEntity.Default in its place.
        /// </summary>
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Wraps a CaptionRef number and Caption text pair: the same two children DataIdentifierType
    /// carries after Identifier, validated by the same CaptionRefType and CaptionTextType
    /// validators.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class CaptionType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary;
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static global::Xml.Schema.Linq.ContentModelEntity contentModel;
        
        public static explicit operator CaptionType(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<CaptionType>(xe, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Same once-only setup as DataIdentifierType: create the dictionary, fill it, then build a
        /// two-entry sequence with CaptionRef before Caption.
        /// </summary>
        static CaptionType() {
            localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();
            BuildElementDictionary();
            contentModel = new global::Xml.Schema.Linq.SequenceContentModelEntity(new global::Xml.Schema.Linq.ContentModelEntity[] {
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("CaptionRef", @"http://esw.torronix.com/commontypes/1_2")),
                        new global::Xml.Schema.Linq.NamedContentModelEntity(global::System.Xml.Linq.XName.Get("Caption", @"http://esw.torronix.com/commontypes/1_2"))});
        }
        
        /// <summary>
        /// Initializes a new instance of the CaptionType class.
        /// </summary>
        public CaptionType() {
        }
        
        /// <summary>
        /// Unlike DataIdentifierType.CaptionRef, there is no null check here. The result of
        /// GetElement goes straight to ParseValue&lt;decimal&gt;, and a plain decimal has no null
        /// value to report a missing child.
        /// </summary>
        public decimal CaptionRef {
            get {
                global::System.Xml.Linq.XElement element = base.GetElement(global::System.Xml.Linq.XName.Get("CaptionRef", @"http://esw.torronix.com/commontypes/1_2"));
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<decimal>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NonNegativeInteger).Datatype);
            }
            set {
                base.SetElementWithValidation(global::System.Xml.Linq.XName.Get("CaptionRef", @"http://esw.torronix.com/commontypes/1_2"), value, "CaptionRef", global::esw.torronix.com.commontypes.Item1_2.CaptionRefType.TypeDefinition);
            }
        }
        
        public System.String Caption {
            get {
                global::System.Xml.Linq.XElement element = base.GetElement(global::System.Xml.Linq.XName.Get("Caption", @"http://esw.torronix.com/commontypes/1_2"));
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<System.String>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NormalizedString).Datatype);
            }
            set {
                base.SetElementWithValidation(global::System.Xml.Linq.XName.Get("Caption", @"http://esw.torronix.com/commontypes/1_2"), value, "Caption", global::esw.torronix.com.commontypes.Item1_2.CaptionTextType.TypeDefinition);
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("CaptionType", @"http://esw.torronix.com/commontypes/1_2");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }
        
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Two entries matching the two properties and the two names in the content model; the
        /// types match what the getters parse to.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("CaptionRef", @"http://esw.torronix.com/commontypes/1_2"), typeof(decimal));
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Caption", @"http://esw.torronix.com/commontypes/1_2"), typeof(string));
        }
        
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
    
    /// <summary>
    /// Wraps an element whose own text is a part number and which carries two unqualified
    /// attributes, stage and issue. It has no child elements, so it defines no element dictionary
    /// and returns ContentModelEntity.Default from GetContentModel.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class SSCPartNumberType : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData {
        
        public static explicit operator SSCPartNumberType(global::System.Xml.Linq.XElement xe) {
            return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<SSCPartNumberType>(xe, global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// Initializes a new instance of the SSCPartNumberType class.
        /// </summary>
        public SSCPartNumberType() {
        }
        
        /// <summary>
        /// Reads the element's own text through Untyped, not a child element, and parses it as
        /// normalizedString. The setter uses SetValueWithValidation against the 7-to-8-character
        /// part-number validator above, so 1234567 is accepted and 123456 fails.
        /// </summary>
        public System.String TypedValue {
            get {
                global::System.Xml.Linq.XElement element = this.Untyped;
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<System.String>(element, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.NormalizedString).Datatype);
            }
            set {
                base.SetValueWithValidation(value, "TypedValue", global::esw.torronix.com.commontypes.Item1_2.TorronixPartNumberType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Attribute in the empty namespace, so it has no prefix on the element. It is parsed and
        /// set as xs:string with no facets, so any text is accepted; unlike TypedValue, no
        /// validator is applied.
        /// </summary>
        public System.String stage {
            get {
                global::System.Xml.Linq.XAttribute attribute = this.Attribute(global::System.Xml.Linq.XName.Get("stage", @""));
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<System.String>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(global::System.Xml.Linq.XName.Get("stage", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        /// <summary>
        /// Handled exactly like stage: unqualified name, plain string datatype, and no length or
        /// pattern check.
        /// </summary>
        public System.String issue {
            get {
                global::System.Xml.Linq.XAttribute attribute = this.Attribute(global::System.Xml.Linq.XName.Get("issue", @""));
                return global::Xml.Schema.Linq.XTypedServices.ParseValue<System.String>(attribute, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(global::System.Xml.Linq.XName.Get("issue", @""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return global::System.Xml.Linq.XName.Get("SSCPartNumberType", @"http://esw.torronix.com/commontypes/1_2");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return global::Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }
        
        public override global::Xml.Schema.Linq.XTypedElement Clone() {
            return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return global::Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
