/*
 * Defines schema-checked value types and typed element wrappers for the dtcvalue 1_2 XML
 * namespace, built on LinqToXsd. The sealed classes with private constructors cannot be
 * instantiated; each one only exposes a static TypeDefinition validator that pairs an XSD built-in
 * type with optional restriction facets. DataIdentifierType maps its Identifier, CaptionRef and
 * Caption child elements to properties. It reads them through XTypedServices.ParseValue and writes
 * them through SetElementWithValidation, checking each value against one of those validators.
 * MetaDataIdentifierType derives from it under its own schema name, and both resolve types through
 * the LinqToXsdTypeManager instance of the value Item1_0 namespace.
 */
namespace esw.torronix.com.dtcvalue.Item1_2
{
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Collections.Generic;
    using Xml.Schema.Linq;

    /// <summary>
    /// The refrence to the caption number.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class CaptionRefType
    {
        /// <summary>
        /// The constructor is private, so no instance can be created; callers use only the static
        /// TypeDefinition validator, and the same holds for the other value-type classes below.
        /// </summary>
        private CaptionRefType()
        {
        }
        
        /// <summary>
        /// Accepts any XSD nonNegativeInteger with no added facets, so 0 and 42 pass while -1
        /// fails; DataIdentifierType.CaptionRef validates assignments against it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new 
            AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NonNegativeInteger), 
            null);
    }
    
    /// <summary>
    /// The caption on diagtool.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class CaptionTextType
    {
        private CaptionTextType()
        {
        }
        
        /// <summary>
        /// A normalizedString with no facets, checked by DataIdentifierType.Caption; under XSD
        /// rules such a value holds no carriage return, line feed or tab.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new 
            AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NormalizedString), 
            null);
    }
    
    /// <summary>
    /// Diagnostic object identification, on wire proof is unique.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class DiagnosticObjectIdType
    {
        private DiagnosticObjectIdType()
        {
        }
        
        /// <summary>
        /// A token that must match [A-Z0-9]{2,5}. XSD patterns match the whole value, so after
        /// whitespace collapse "AB12" passes, while "ab" (lowercase) and "ABCDEF" (six characters)
        /// fail. Only the Pattern flag is set, so the zero and null slots for the other facets have
        /// no effect.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new 
            AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Token), 
            new RestrictionFacets(RestrictionFlags.Pattern, null, 
                0, 
                0, 
                null, 
                null, 
                0, 
                null, 
                null, 
                0, 
                new string[] {
                        "[A-Z0-9]{2,5}"}, 
                0, 
                XmlSchemaWhiteSpace.Collapse));
    }
    
    /// <summary>
    /// Diagtool interface.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class NodeFamilyType
    {
        private NodeFamilyType()
        {
        }
        
        /// <summary>
        /// Accepts integers from 1 through 65535 inclusive. The flags enable only MaxInclusive,
        /// filled with 65535m, and MinInclusive, filled with decimal.One, so 0 and 65536 both fail.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new 
            AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer), 
            new RestrictionFacets(RestrictionFlags.MaxInclusive | 
                    RestrictionFlags.MinInclusive, null, 
                0, 
                0, 
                null, 
                65535m, 
                0, 
                null, 
                decimal.One, 
                0, 
                null, 
                0, 
                XmlSchemaWhiteSpace.Collapse));
    }
    
    /// <summary>
    /// The offset in the node for logged data.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class NodePositionType
    {
        private NodePositionType()
        {
        }
        
        /// <summary>
        /// Has the same 65535 upper bound as NodeFamilyType, but the lower bound is decimal.Zero,
        /// so an offset of 0 is accepted while -1 and 65536 are not.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new 
            AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer), 
            new RestrictionFacets(RestrictionFlags.MaxInclusive | 
                    RestrictionFlags.MinInclusive, null, 
                0, 
                0, 
                null, 
                65535m, 
                0, 
                null, 
                decimal.Zero, 
                0, 
                null, 
                0, 
                XmlSchemaWhiteSpace.Collapse));
    }
    
    /// <summary>
    /// Diagtool node.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class NodeTypeType
    {
        private NodeTypeType()
        {
        }
        
        /// <summary>
        /// Uses the same facets as NodeFamilyType, so only integers from 1 through 65535 pass.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new 
            AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Integer), 
            new RestrictionFacets(RestrictionFlags.MaxInclusive | 
                    RestrictionFlags.MinInclusive, null, 
                0, 
                0, 
                null, 
                65535m, 
                0, 
                null, 
                decimal.One, 
                0, 
                null, 
                0, 
                XmlSchemaWhiteSpace.Collapse));
    }
    
    /// <summary>
    /// Type for the file version, macthes \d+\.\d+
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class VersionType
    {
        private VersionType()
        {
        }
        
        /// <summary>
        /// The whole string must match \d+\.\d+ and whitespace is preserved. So "1.2" and "10.15"
        /// pass, while "1", "1.2.3" and " 1.2" fail, the last because its leading space is kept.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new 
            AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String), 
            new RestrictionFacets(RestrictionFlags.Pattern, null, 
                0, 
                0, 
                null, 
                null, 
                0, 
                null, 
                null, 
                0, 
                new string[] {
                        "\\d+\\.\\d+"}, 
                0, 
                XmlSchemaWhiteSpace.Preserve));
    }
    
    /// <summary>
    /// Type for a part number, a valid Torronix part number is seven digits, eight digits are also allowed.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class TorronixPartNumberType
    {
        private TorronixPartNumberType()
        {
        }
        
        /// <summary>
        /// Whitespace Replace turns tabs and line breaks into spaces without trimming them. The
        /// length must then be between 7 (the MinLength slot) and 8 (the MaxLength slot), and the
        /// text must match \d{7,8}. "1234567" passes, "123456" fails both checks, and a value
        /// containing a space fails the pattern.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new 
            AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NormalizedString), 
            new RestrictionFacets(
                RestrictionFlags.MinLength | 
                RestrictionFlags.MaxLength | 
                RestrictionFlags.Pattern, 
                null, 
                0, 
                0, 
                null, 
                null, 
                8, 
                null, 
                null, 
                7, 
                new string[] {
                        "\\d{7,8}"}, 
                0, 
                XmlSchemaWhiteSpace.Replace));
    }
    
    /// <summary>
    /// XML identifier.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public sealed class IdentifierType
    {
        private IdentifierType()
        {
        }
        
        /// <summary>
        /// A token of 1 to 100 characters that starts with a letter or underscore, followed by
        /// letters, digits or underscores. "_x1" and "Node2" pass, while "1x" and "a-b" fail.
        /// DataIdentifierType.Identifier checks assignments against it.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new 
            AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Token), 
            new RestrictionFacets(
                RestrictionFlags.MinLength | 
                RestrictionFlags.MaxLength | 
                RestrictionFlags.Pattern, 
                null, 
                0, 
                0, 
                null, 
                null, 
                100, 
                null, 
                null, 
                1, 
                new string[] {
                        "[a-zA-Z_][a-zA-Z0-9_]*"}, 
                0, 
                XmlSchemaWhiteSpace.Collapse));
    }
    
    /// <summary>
    /// A typed element under the MetaDataIdentifierType schema name, with the Identifier,
    /// CaptionRef and Caption properties inherited from DataIdentifierType. Because it re-declares
    /// IXMetaData, its own SchemaName, TypeOrigin, TypeManager and GetContentModel answer for that
    /// interface. LocalElementsDictionary still comes from the base class implementation.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class MetaDataIdentifierType : DataIdentifierType, IXMetaData
    {
        public static explicit operator MetaDataIdentifierType(XElement xe)
        {
            // Wraps an existing XElement as this type through the shared type manager of the value
            // Item1_0 namespace.
            return XTypedServices.ToXTypedElement<MetaDataIdentifierType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }
        
        public MetaDataIdentifierType()
        {
        }

        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("MetaDataIdentifierType", "http://esw.torronix.com/dtcvalue/1_2");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Fragment;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Overridden so that the copy is created as a MetaDataIdentifierType rather than as the
        /// base type.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<MetaDataIdentifierType>(this);
        }
        
        /// <summary>
        /// Gets the content model for the current type.
        /// </summary>
        /// <returns>Returns the content model for the current type.</returns>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Returns the default content model rather than the Identifier, CaptionRef, Caption
            // sequence that the base type reports.
            return ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Within diagnostic objects there can be sub-objects to, making this more a package like structure
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class DataIdentifierType : XTypedElement, IXMetaData
    {
        /// <summary>
        /// This static map is shared by all instances. It gives each child element name its CLR
        /// type: Identifier and Caption map to string, and CaptionRef maps to decimal. It is
        /// exposed through IXMetaData.LocalElementsDictionary.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Holds the expected child order, which GetContentModel returns through IXMetaData.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        public static explicit operator DataIdentifierType(XElement xe)
        {
            return XTypedServices.ToXTypedElement<DataIdentifierType>(xe, esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Runs once, before first use. The dictionary must exist before BuildElementDictionary
        /// calls Add on it, or that call would hit a null field. The sequence then lists
        /// Identifier, CaptionRef and Caption in schema order.
        /// </summary>
        static DataIdentifierType()
        {
            localElementDictionary = new System.Collections.Generic.Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("Identifier", "http://esw.torronix.com/dtcvalue/1_2")),
                        new NamedContentModelEntity(XName.Get("CaptionRef", "http://esw.torronix.com/dtcvalue/1_2")),
                        new NamedContentModelEntity(XName.Get("Caption", "http://esw.torronix.com/dtcvalue/1_2"))});
        }
        
        public DataIdentifierType()
        {
        }
        
        public string Identifier
        {
            get
            {
                // The getter parses the text with the plain token datatype. The setter is stricter
                // and also enforces IdentifierType's length and pattern.
                XElement xe = GetElement(XName.Get("Identifier", "http://esw.torronix.com/dtcvalue/1_2"));
        		return XTypedServices.ParseValue<string>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Token).Datatype);
            }
            set
            {
                // SetElementWithValidation checks the value against IdentifierType.TypeDefinition
                // before writing the Identifier child.
                SetElementWithValidation(XName.Get("Identifier", "http://esw.torronix.com/dtcvalue/1_2"), value, "Identifier", IdentifierType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Returns null when no CaptionRef child exists. Otherwise the text is parsed as a
        /// nonNegativeInteger into a decimal, so "12" gives 12m.
        /// </summary>
        public System.Nullable<decimal> CaptionRef
        {
            get
            {
                XElement xe = GetElement(XName.Get("CaptionRef", "http://esw.torronix.com/dtcvalue/1_2"));
        		if(xe == null){
        			return null;
        		}
        		return XTypedServices.ParseValue<decimal>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NonNegativeInteger).Datatype);
            }
            set
            {
                // Validates against CaptionRefType, so an assignment of -1 is rejected.
                SetElementWithValidation(XName.Get("CaptionRef", "http://esw.torronix.com/dtcvalue/1_2"), value, "CaptionRef", CaptionRefType.TypeDefinition);
            }
        }
        
        /// <summary>
        /// Read as an XSD normalizedString; writes are checked against
        /// CaptionTextType.TypeDefinition.
        /// </summary>
        public string Caption
        {
            get
            {
                XElement xe = GetElement(XName.Get("Caption", "http://esw.torronix.com/dtcvalue/1_2"));
        		return XTypedServices.ParseValue<string>(xe, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NormalizedString).Datatype);
            }
            set
            {
                SetElementWithValidation(XName.Get("Caption", "http://esw.torronix.com/dtcvalue/1_2"), value, "Caption", CaptionTextType.TypeDefinition);
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("DataIdentifierType", "http://esw.torronix.com/dtcvalue/1_2");
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Fragment;
            }
        }
        
        [global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return esw.torronix.com.value.Item1_0.LinqToXsdTypeManager.Instance;
            }
        }

        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<DataIdentifierType>(this);
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so each name can be registered only once. The
        /// static constructor calls this method a single time.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("Identifier", "http://esw.torronix.com/dtcvalue/1_2"), typeof(string));
            localElementDictionary.Add(XName.Get("CaptionRef", "http://esw.torronix.com/dtcvalue/1_2"), typeof(decimal));
            localElementDictionary.Add(XName.Get("Caption", "http://esw.torronix.com/dtcvalue/1_2"), typeof(string));
        }
        
        /// <summary>
        /// Returns the sequence built in the static constructor, which is shared by every instance.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
