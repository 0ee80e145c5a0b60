/*
 * Wraps XML elements of one schema namespace in typed objects and checks simple values against
 * schema facets, using the LINQ to XSD runtime. Value, DataIdentifierType, MetaDataIdentifierType
 * and CaptionType sit over an XElement, and their properties read and write child elements by
 * qualified name, so that element is the only place data lives. Value, DataIdentifierType and
 * CaptionType each build, in their static constructors, a map from child names to CLR types and a
 * content model, and give both to the runtime through IXMetaData. The sealed classes with private
 * constructors only hold a static TypeDefinition validator, which the DataIdentifierType and
 * CaptionType setters pass to SetElementWithValidation. Value alone offers Load, Parse and Save,
 * while every wrapper clones through XTypedServices.
 */
namespace esw.torronix.com.value.Item1_0
{

    using System;
    using System.Collections.Generic;
    using System.Xml.Schema;
    using System.Xml.Linq;
    using System.Xml;
    using System.Diagnostics;
    using Xml.Schema.Linq;
    using Diagnostic=System.Diagnostics;

    /// <summary>
    /// Typed view of the Value element, whose content is a choice among eight child elements:
    /// Scalar, Struct, Array, BitField, String, Enum, Blob and Boolean. Each child has a property
    /// of its own, and the Laguage attribute is also exposed.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Value : XTypedElement, IXMetaData
    {

        /// <summary>
        /// Maps each child element name to the CLR type the runtime wraps it in. It is static,
        /// filled once in the static constructor and shared by all instances.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;

        /// <summary>
        /// Wraps an existing XElement as a Value through the shared type manager, so the runtime
        /// can pick typed wrappers for nested children by their names.
        /// </summary>
        public static explicit operator Value(System.Xml.Linq.XElement xe)
        {
            return XTypedServices.ToXTypedElement<Value>(xe, LinqToXsdTypeManager.Instance as ILinqToXsdTypeManager);
        }

        /// <summary>
        /// Order matters here: the dictionary must exist before BuildElementDictionary adds to it,
        /// or the first Add throws a NullReferenceException.
        /// </summary>
        static Value()
        {
            localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // The choice model tells the runtime that these eight names are alternatives. It is
            // kept in a static field and handed out through IXMetaData.GetContentModel.
            contentModel = new ChoiceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Scalar", "http://esw.torronix.com/value/1_0")),
                        new NamedContentModelEntity(XName.Get("Struct", "http://esw.torronix.com/value/1_0")),
                        new NamedContentModelEntity(XName.Get("Array", "http://esw.torronix.com/value/1_0")),
                        new NamedContentModelEntity(XName.Get("BitField", "http://esw.torronix.com/value/1_0")),
                        new NamedContentModelEntity(XName.Get("String", "http://esw.torronix.com/value/1_0")),
                        new NamedContentModelEntity(XName.Get("Enum", "http://esw.torronix.com/value/1_0")),
                        new NamedContentModelEntity(XName.Get("Blob", "http://esw.torronix.com/value/1_0")),
                        new NamedContentModelEntity(XName.Get("Boolean", "http://esw.torronix.com/value/1_0"))});
        }

        public Value()
        {
        }

        /// <summary>
        /// Each one-argument constructor only assigns the matching choice property, so new
        /// Value(someStruct) starts with a single Struct child set through SetElement.
        /// </summary>
        public Value(ScalarValueType Scalar)
        {
            this.Scalar = Scalar;
        }

        public Value(StructValueType Struct)
        {
            this.Struct = Struct;
        }

        public Value(ArrayValueType Array)
        {
            this.Array = Array;
        }

        public Value(BitFieldValueType BitField)
        {
            this.BitField = BitField;
        }

        public Value(StringValueType String)
        {
            this.String = String;
        }

        public Value(EnumValueType Enum)
        {
            this.Enum = Enum;
        }

        public Value(BlobValueType Blob)
        {
            this.Blob = Blob;
        }

        public Value(BooleanValueType Boolean)
        {
            this.Boolean = Boolean;
        }

        /// <summary>
        /// Reads and writes the Scalar child by qualified name. The getter casts whatever
        /// GetElement returns to ScalarValueType, and the seven properties below follow the same
        /// pattern with their own names and types.
        /// </summary>
        public ScalarValueType Scalar
        {
            get
            {
                return ((ScalarValueType)(GetElement(XName.Get("Scalar", "http://esw.torronix.com/value/1_0"))));
            }
            set
            {
                SetElement(XName.Get("Scalar", "http://esw.torronix.com/value/1_0"), value);
            }
        }

        public StructValueType Struct
        {
            get
            {
                return ((StructValueType)(GetElement(XName.Get("Struct", "http://esw.torronix.com/value/1_0"))));
            }
            set
            {
                SetElement(XName.Get("Struct", "http://esw.torronix.com/value/1_0"), value);
            }
        }

        public ArrayValueType Array
        {
            get
            {
                return ((ArrayValueType)(GetElement(XName.Get("Array", "http://esw.torronix.com/value/1_0"))));
            }
            set
            {
                SetElement(XName.Get("Array", "http://esw.torronix.com/value/1_0"), value);
            }
        }

        public BitFieldValueType BitField
        {
            get
            {
                return ((BitFieldValueType)(GetElement(XName.Get("BitField", "http://esw.torronix.com/value/1_0"))));
            }
            set
            {
                SetElement(XName.Get("BitField", "http://esw.torronix.com/value/1_0"), value);
            }
        }

        public StringValueType String
        {
            get
            {
                return ((StringValueType)(GetElement(XName.Get("String", "http://esw.torronix.com/value/1_0"))));
            }
            set
            {
                SetElement(XName.Get("String", "http://esw.torronix.com/value/1_0"), value);
            }
        }

        public EnumValueType Enum
        {
            get
            {
                return ((EnumValueType)(GetElement(XName.Get("Enum", "http://esw.torronix.com/value/1_0"))));
            }
            set
            {
                SetElement(XName.Get("Enum", "http://esw.torronix.com/value/1_0"), value);
            }
        }

        public BlobValueType Blob
        {
            get
            {
                return ((BlobValueType)(GetElement(XName.Get("Blob", "http://esw.torronix.com/value/1_0"))));
            }
            set
            {
                SetElement(XName.Get("Blob", "http://esw.torronix.com/value/1_0"), value);
            }
        }

        public BooleanValueType Boolean
        {
            get
            {
                return ((BooleanValueType)(GetElement(XName.Get("Boolean", "http://esw.torronix.com/value/1_0"))));
            }
            set
            {
                SetElement(XName.Get("Boolean", "http://esw.torronix.com/value/1_0"), value);
            }
        }

        /// <summary>
        /// Stored as an unqualified attribute (empty namespace), unlike the child elements. It is
        /// read and written through the built-in xs:string datatype, with no extra facet check.
        /// </summary>
        public string Laguage
        {
            get
            {
                return XTypedServices.ParseValue<string>(Attribute(XName.Get("Laguage", "")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("Laguage", ""), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// The runtime reads the static name-to-type map through this explicit interface member, so
        /// every instance shares the same dictionary.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// Returns the qualified name of the element this class stands for, which the runtime uses
        /// to match it to schema content.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("Value", "http://esw.torronix.com/value/1_0");
            }
        }

        /// <summary>
        /// Element marks this class as standing for a global element, while the other wrappers
        /// below report Fragment.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// All three Save overloads write the underlying untyped XElement, so what gets written is
        /// exactly the tree the properties have changed.
        /// </summary>
        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, Untyped);
        }

        public void Save(System.IO.TextWriter tw)
        {
            XTypedServices.Save(tw, Untyped);
        }

        public void Save(System.Xml.XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, Untyped);
        }

        /// <summary>
        /// Both Load overloads and Parse read XML and return it typed as Value through
        /// XTypedServices.
        /// </summary>
        public static Value Load(string xmlFile)
        {
            return XTypedServices.Load<Value>(xmlFile);
        }

        public static Value Load(System.IO.TextReader xmlFile)
        {
            return XTypedServices.Load<Value>(xmlFile);
        }

        public static Value Parse(string xml)
        {
            return XTypedServices.Parse<Value>(xml);
        }

        /// <summary>
        /// Copies through XTypedServices and returns the result as a new Value wrapper.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<Value>(this);
        }

        /// <summary>
        /// Registers each of the eight choice children once. Dictionary.Add throws on a duplicate
        /// key, so adding a name a second time would make the static constructor fail.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Scalar", "http://esw.torronix.com/value/1_0"), typeof(ScalarValueType));
            localElementDictionary.Add(XName.Get("Struct", "http://esw.torronix.com/value/1_0"), typeof(StructValueType));
            localElementDictionary.Add(XName.Get("Array", "http://esw.torronix.com/value/1_0"), typeof(ArrayValueType));
            localElementDictionary.Add(XName.Get("BitField", "http://esw.torronix.com/value/1_0"), typeof(BitFieldValueType));
            localElementDictionary.Add(XName.Get("String", "http://esw.torronix.com/value/1_0"), typeof(StringValueType));
            localElementDictionary.Add(XName.Get("Enum", "http://esw.torronix.com/value/1_0"), typeof(EnumValueType));
            localElementDictionary.Add(XName.Get("Blob", "http://esw.torronix.com/value/1_0"), typeof(BlobValueType));
            localElementDictionary.Add(XName.Get("Boolean", "http://esw.torronix.com/value/1_0"), typeof(BooleanValueType));
        }

        /// <summary>
        /// Set once by the static constructor and returned as is by GetContentModel.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }

    /// <summary>
    /// Holds only a validator: the private constructor prevents instances, and TypeDefinition
    /// checks CaptionRef values as xs:nonNegativeInteger with no extra facets.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class CaptionRefType
    {

        private CaptionRefType()
        {
        }

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NonNegativeInteger), null);
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class CaptionTextType
    {

        private CaptionTextType()
        {
        }

        /// <summary>
        /// Validates captions as xs:normalizedString with no extra facets. DataIdentifierType and
        /// CaptionType both use it in their Caption setters.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NormalizedString), null);
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class DiagnosticObjectIdType
    {

        private DiagnosticObjectIdType()
        {
        }

        /// <summary>
        /// xs:token whose pattern flag enforces two to five uppercase ASCII letters or digits over
        /// the whole value. Collapse whitespace trims the ends first, so " AB " passes as "AB",
        /// while "ab" or "ABCDEF" fail.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new Xml.Schema.Linq.AtomicSimpleTypeValidator(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Token), new Xml.Schema.Linq.RestrictionFacets(Xml.Schema.Linq.RestrictionFlags.Pattern, null, 0, 0, null, null, 0, null, null, 0, new string[] {
                        "[A-Z0-9]{2,5}"}, 0, Xml.Schema.Linq.XmlSchemaWhiteSpace.Collapse));
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class NodeFamilyType
    {

        private NodeFamilyType()
        {
        }

        /// <summary>
        /// Only the MinInclusive and MaxInclusive flags are set, so integers from 1 to 65535 pass:
        /// 1 and 65535 are accepted, 0 and 65536 are rejected.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new Xml.Schema.Linq.AtomicSimpleTypeValidator(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Integer), new Xml.Schema.Linq.RestrictionFacets((Xml.Schema.Linq.RestrictionFlags.MinInclusive | Xml.Schema.Linq.RestrictionFlags.MaxInclusive), null, 0, 0, null, ((decimal)(65535)), 0, null, System.Decimal.One, 0, null, 0, Xml.Schema.Linq.XmlSchemaWhiteSpace.Collapse));
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class NodePositionType
    {

        private NodePositionType()
        {
        }

        /// <summary>
        /// Same integer range check as above, except the lower bound is zero, so values from 0 to
        /// 65535 pass.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new Xml.Schema.Linq.AtomicSimpleTypeValidator(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Integer), new Xml.Schema.Linq.RestrictionFacets((Xml.Schema.Linq.RestrictionFlags.MinInclusive | Xml.Schema.Linq.RestrictionFlags.MaxInclusive), null, 0, 0, null, ((decimal)(65535)), 0, null, System.Decimal.Zero, 0, null, 0, Xml.Schema.Linq.XmlSchemaWhiteSpace.Collapse));
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class NodeTypeType
    {

        private NodeTypeType()
        {
        }

        /// <summary>
        /// Integer range 1 to 65535, the same facets as the validator that takes a minimum of one
        /// above.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new Xml.Schema.Linq.AtomicSimpleTypeValidator(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Integer), new Xml.Schema.Linq.RestrictionFacets((Xml.Schema.Linq.RestrictionFlags.MinInclusive | Xml.Schema.Linq.RestrictionFlags.MaxInclusive), null, 0, 0, null, ((decimal)(65535)), 0, null, System.Decimal.One, 0, null, 0, Xml.Schema.Linq.XmlSchemaWhiteSpace.Collapse));
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class VersionType
    {

        private VersionType()
        {
        }

        /// <summary>
        /// The pattern requires digits, a dot, then digits, matched against the whole value: "1.0"
        /// and "12.34" pass, while "1" and "1.0.2" fail. Preserve whitespace means " 1.0" also
        /// fails.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new Xml.Schema.Linq.AtomicSimpleTypeValidator(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String), new Xml.Schema.Linq.RestrictionFacets(Xml.Schema.Linq.RestrictionFlags.Pattern, null, 0, 0, null, null, 0, null, null, 0, new string[] {
                        "\\d+\\.\\d+"}, 0, Xml.Schema.Linq.XmlSchemaWhiteSpace.Preserve));
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class TorronixPartNumberType
    {

        private TorronixPartNumberType()
        {
        }

        /// <summary>
        /// Checks length 7 to 8 and a pattern of seven or eight digits. With Replace, tabs and line
        /// breaks become spaces without trimming, so "1234567" passes, "123456" fails on length and
        /// "123456a" fails the pattern.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new Xml.Schema.Linq.AtomicSimpleTypeValidator(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.NormalizedString), new Xml.Schema.Linq.RestrictionFacets((Xml.Schema.Linq.RestrictionFlags.MinLength | Xml.Schema.Linq.RestrictionFlags.MaxLength | Xml.Schema.Linq.RestrictionFlags.Pattern), null, 0, 0, null, null, 8, null, null, 7, new string[] {
                        "\\d{7,8}"}, 0, Xml.Schema.Linq.XmlSchemaWhiteSpace.Replace));
    }

    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class IdentifierType
    {

        private IdentifierType()
        {
        }

        /// <summary>
        /// xs:token of 1 to 100 characters that starts with a letter or underscore and continues
        /// with letters, digits or underscores. "_a1" passes and "1a" fails, and Collapse trims
        /// surrounding spaces before the check.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new Xml.Schema.Linq.AtomicSimpleTypeValidator(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Token), new Xml.Schema.Linq.RestrictionFacets((Xml.Schema.Linq.RestrictionFlags.MinLength | Xml.Schema.Linq.RestrictionFlags.MaxLength | Xml.Schema.Linq.RestrictionFlags.Pattern), null, 0, 0, null, null, 100, null, null, 1, new string[] {
                        "[a-zA-Z_][a-zA-Z0-9_]*"}, 0, Xml.Schema.Linq.XmlSchemaWhiteSpace.Collapse));
    }

    /// <summary>
    /// Adds no members of its own to DataIdentifierType. It re-implements IXMetaData, so the
    /// members not declared here, such as LocalElementsDictionary, come from the base class
    /// implementations.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class MetaDataIdentifierType : DataIdentifierType, IXMetaData
    {

        public static explicit operator MetaDataIdentifierType(System.Xml.Linq.XElement xe)
        {
            return XTypedServices.ToXTypedElement<MetaDataIdentifierType>(xe, LinqToXsdTypeManager.Instance as ILinqToXsdTypeManager);
        }

        public MetaDataIdentifierType()
        {
        }

        /// <summary>
        /// Reports its own schema name instead of the base's, so the runtime sees this type as
        /// distinct from DataIdentifierType.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("MetaDataIdentifierType", "http://esw.torronix.com/value/1_0");
            }
        }

        /// <summary>
        /// Fragment marks the class as a schema type and not a global element.
        /// </summary>
        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Fragment;
            }
        }

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Overrides the base Clone so the copy is wrapped as MetaDataIdentifierType and not as the
        /// base type.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<MetaDataIdentifierType>(this);
        }

        /// <summary>
        /// Returns ContentModelEntity.Default, not the Identifier, CaptionRef, Caption sequence the
        /// base class returns.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
    }

    /// <summary>
    /// Typed view of a named data item with an identifier, an optional numeric caption reference
    /// and a caption text. Each setter validates against one of the validator classes above before
    /// writing the child element.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class DataIdentifierType : XTypedElement, IXMetaData
    {

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;

        public static explicit operator DataIdentifierType(System.Xml.Linq.XElement xe)
        {
            return XTypedServices.ToXTypedElement<DataIdentifierType>(xe, LinqToXsdTypeManager.Instance as ILinqToXsdTypeManager);
        }

        static DataIdentifierType()
        {
            localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // The sequence fixes the order Identifier, CaptionRef, Caption, which the runtime
            // follows when it places children set through the properties.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Identifier", "http://esw.torronix.com/value/1_0")),
                        new NamedContentModelEntity(XName.Get("CaptionRef", "http://esw.torronix.com/value/1_0")),
                        new NamedContentModelEntity(XName.Get("Caption", "http://esw.torronix.com/value/1_0"))});
        }

        public DataIdentifierType()
        {
        }

        /// <summary>
        /// The getter reads the child as xs:token. The setter validates through IdentifierType, so
        /// a value such as "9x" is rejected by the pattern.
        /// </summary>
        public string Identifier
        {
            get
            {
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("Identifier", "http://esw.torronix.com/value/1_0")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Token).Datatype);
            }
            set
            {
                SetElementWithValidation(XName.Get("Identifier", "http://esw.torronix.com/value/1_0"), value, "Identifier", IdentifierType.TypeDefinition);
            }
        }

        /// <summary>
        /// Nullable, so a missing CaptionRef child reads as null and is not parsed. A present one
        /// is parsed as xs:nonNegativeInteger into a decimal.
        /// </summary>
        public decimal? CaptionRef
        {
            get
            {
                System.Xml.Linq.XElement xelem = GetElement(XName.Get("CaptionRef", "http://esw.torronix.com/value/1_0"));
                // This check runs before ParseValue, so the parser is called only when the element
                // exists.
                if ((xelem == null))
                {
                    return null;
                }
                return XTypedServices.ParseValue<decimal>(xelem, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NonNegativeInteger).Datatype);
            }
            set
            {
                SetElementWithValidation(XName.Get("CaptionRef", "http://esw.torronix.com/value/1_0"), value, "CaptionRef", CaptionRefType.TypeDefinition);
            }
        }

        /// <summary>
        /// Read as xs:normalizedString and validated through CaptionTextType on write.
        /// </summary>
        public string Caption
        {
            get
            {
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("Caption", "http://esw.torronix.com/value/1_0")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NormalizedString).Datatype);
            }
            set
            {
                SetElementWithValidation(XName.Get("Caption", "http://esw.torronix.com/value/1_0"), value, "Caption", CaptionTextType.TypeDefinition);
            }
        }

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("DataIdentifierType", "http://esw.torronix.com/value/1_0");
            }
        }

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Fragment;
            }
        }

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<DataIdentifierType>(this);
        }

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Records the CLR type for each simple child: string for Identifier and Caption, decimal
        /// for CaptionRef. These match the property types the getters return.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Identifier", "http://esw.torronix.com/value/1_0"), typeof(string));
            localElementDictionary.Add(XName.Get("CaptionRef", "http://esw.torronix.com/value/1_0"), typeof(decimal));
            localElementDictionary.Add(XName.Get("Caption", "http://esw.torronix.com/value/1_0"), typeof(string));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }

    /// <summary>
    /// Caption pair with a required numeric reference and a text, laid out as a sequence of
    /// CaptionRef then Caption.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class CaptionType : XTypedElement, IXMetaData
    {

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;

        public static explicit operator CaptionType(System.Xml.Linq.XElement xe)
        {
            return XTypedServices.ToXTypedElement<CaptionType>(xe, LinqToXsdTypeManager.Instance as ILinqToXsdTypeManager);
        }

        static CaptionType()
        {
            localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // Two-item sequence, so CaptionRef is placed before Caption in the element.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("CaptionRef", "http://esw.torronix.com/value/1_0")),
                        new NamedContentModelEntity(XName.Get("Caption", "http://esw.torronix.com/value/1_0"))});
        }

        public CaptionType()
        {
        }

        /// <summary>
        /// Unlike the nullable CaptionRef on DataIdentifierType, this returns a plain decimal and
        /// parses the child without a null check. Writes are validated through CaptionRefType.
        /// </summary>
        public decimal CaptionRef
        {
            get
            {
                return XTypedServices.ParseValue<decimal>(GetElement(XName.Get("CaptionRef", "http://esw.torronix.com/value/1_0")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NonNegativeInteger).Datatype);
            }
            set
            {
                SetElementWithValidation(XName.Get("CaptionRef", "http://esw.torronix.com/value/1_0"), value, "CaptionRef", CaptionRefType.TypeDefinition);
            }
        }

        public string Caption
        {
            get
            {
                return XTypedServices.ParseValue<string>(GetElement(XName.Get("Caption", "http://esw.torronix.com/value/1_0")), XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NormalizedString).Datatype);
            }
            set
            {
                SetElementWithValidation(XName.Get("Caption", "http://esw.torronix.com/value/1_0"), value, "Caption", CaptionTextType.TypeDefinition);
            }
        }

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("CaptionType", "http://esw.torronix.com/value/1_0");
            }
        }

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Fragment;
            }
        }

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<CaptionType>(this);
        }

        [DebuggerBrowsableAttribute(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// Same mapping as the matching two entries in DataIdentifierType, but kept in this class's
        /// own static dictionary.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("CaptionRef", "http://esw.torronix.com/value/1_0"), typeof(decimal));
            localElementDictionary.Add(XName.Get("Caption", "http://esw.torronix.com/value/1_0"), typeof(string));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
